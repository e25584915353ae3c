namespace OSIsoft.PB.PIVisionLink
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Interop = OSIsoft.PB.Utilities.Interop;
    using XYPlot;

    /// <summary>
    /// Represents an XY plot symbol
    /// </summary>
    public class PBXYPlot : PBSymbol
    {
        /// <summary>
        /// The PB XYPlot gadget.
        /// </summary>
        private global::XYPlot.XYPlot xyPlot;

        /// <summary>
        /// Initializes a new instance of the <see cref="PBXYPlot"/> class.
        /// </summary>
        /// <param name="xyPlot">The XY Plot.</param>
        public PBXYPlot(global::XYPlot.XYPlot xyPlot)
            : base(null)
        {
            this.xyPlot = xyPlot;
        }

        #region Members of PBSymbol

        /// <summary>
        /// Returns an enumerator for the contained PI or AF tags
        /// </summary>
        /// <returns>An enumerator for the contained PI or AF tags</returns>
        public override IEnumerable<string> PIorAFTagNames()
        {
            // A plot without a definition or tag collection yields nothing.
            XYDefinition def = xyPlot.GetDefinition();
            
            XYTags xyTags = null;
            if (def != null)
            {
                xyTags = def.Tags;
            }

            if (xyTags != null)
            {
                foreach (XYTag xyTag in xyTags)
                {
                    string tagName = new PBTag(xyTag.TagName, xyTag.TagInfoType, xyTag.ResolvedTagName, xyTag.ResolvedTagInfoType).GetPIorAFTagName();

                    if (!string.IsNullOrEmpty(tagName))
                    {
                        yield return tagName;
                    }

                    // Each tag is released after its name is yielded, so this runs only when the
                    // caller asks for the next item; a stopped enumeration leaves the last tag
                    // unreleased.
                    Interop.ReleaseCOM(xyTag);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(xyPlot);
            xyPlot = null;
            base.Dispose(disposing);
        }

        #endregion

    }
}
