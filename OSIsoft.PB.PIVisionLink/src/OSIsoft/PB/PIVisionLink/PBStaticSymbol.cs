/*
 * Covers symbols with no concrete wrapper type, which carry no tag of their own: the only name
 * produced is the multistate tag, when the symbol is multistate and that tag is non-empty.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using System.Collections.Generic;
    using PBObjLib;

    // Represents any symbol that doesn't have a concrete type, e.g. ActX
    public class PBStaticSymbol : PBSymbol
    {
        private Symbol symbol;

        public PBStaticSymbol(Symbol symbol) : base(symbol.IsMultiState ? symbol.GetMultiState() : null)
        {
            this.symbol = symbol;
        }


        public override IEnumerable<string> PIorAFTagNames()
        {
            string tagName = this.MultistatePIorAFTag();
            if (!String.IsNullOrEmpty(tagName))
            {
                yield return tagName;
            }
        }

        /// <summary>
        /// Releases the wrapped symbol before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(symbol);
            symbol = null;
            base.Dispose(disposing);
        }
    }
}
