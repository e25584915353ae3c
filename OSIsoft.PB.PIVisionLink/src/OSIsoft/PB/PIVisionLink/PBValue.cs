/*
 * Adapts a Value symbol to PBSymbol, yielding the PI or AF name of its first tag and then its
 * multistate tag, each only when non-empty.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using System.Collections.Generic;
    using PBObjLib;
    using PBSymLib;

    // Represents a Value symbol
    public class PBValue : PBSymbol
    {
        private Value value;

        /// <summary>
        /// Multistate values pass their multistate object to the base, which supplies
        /// MultistatePIorAFTag; other values pass null.
        /// </summary>
        public PBValue(Value value): base(value.IsMultiState ? value.GetMultiState() as MultiState : null)
        {
            this.value = value;
        }

        public override IEnumerable<string> PIorAFTagNames()
        {
            string tagName = new PBTag(
                value.GetTagName(1), 
                value.TagInfoType, 
                value.GetResolvedTagName(1), 
                value.ResolvedTagInfoType).GetPIorAFTagName();

            if (!String.IsNullOrEmpty(tagName))
            {
                yield return tagName;
            }

            tagName = this.MultistatePIorAFTag();
            if (!String.IsNullOrEmpty(tagName))
            {
                yield return tagName;
            }
        }

        /// <summary>
        /// Releases the wrapped value before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(value);
            value = null;
            base.Dispose(disposing);
        }
    }
}
