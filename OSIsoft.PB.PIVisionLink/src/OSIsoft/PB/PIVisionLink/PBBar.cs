/*
 * Adapts a Bar symbol to PBSymbol, yielding the PI or AF name of its first tag and then its
 * multistate tag, skipping either when empty.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using System.Collections.Generic;
    using PBObjLib;
    using PBSymLib;

    // Represents a Bar symbol
    public class PBBar : PBSymbol
    {
        private Bar bar;

        /// <summary>
        /// The base receives the bar's multistate object only when the bar is multistate, and null
        /// otherwise.
        /// </summary>
        public PBBar(Bar bar) : base(bar.IsMultiState ? bar.GetMultiState() as MultiState : null)
        {
            this.bar = bar;
        }

        public override IEnumerable<string> PIorAFTagNames()
        {
            var tagName = new PBTag(bar.GetTagName(1), bar.TagInfoType, bar.GetResolvedTagName(1), bar.ResolvedTagInfoType).GetPIorAFTagName();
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
        /// Releases the wrapped bar before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(bar);
            bar = null;
            base.Dispose(disposing);
        }
    }
}
