/*
 * Holds the state for line and fill handling in a COM-registered class whose eight VB collections
 * are created together in the constructor.
 */
namespace SvgConverter {
    using Collection = Microsoft.VisualBasic.Collection;

    [System.Runtime.InteropServices.GuidAttribute("1C682298-0260-46C0-98C2-C9990C5C49B1")]
    [System.Runtime.InteropServices.ProgIdAttribute("SvgConverter.LineAndFill")]
    public partial class LineAndFill {
        private Microsoft.VisualBasic.Collection collStrokeColor;
        /// <summary>
        /// Fill strings gathered by AddFillColor and voted on by SelectStyle in SetPBDisplayStyle.
        /// </summary>
        private Microsoft.VisualBasic.Collection collFillColor;
        private Microsoft.VisualBasic.Collection collLineStyle;
        private Microsoft.VisualBasic.Collection collWidth;
        private Microsoft.VisualBasic.Collection collMarkers;
        private Microsoft.VisualBasic.Collection collFontName;
        private Microsoft.VisualBasic.Collection collFontSize;
        private Microsoft.VisualBasic.Collection collFontStyle;

        /// <summary>
        /// Every collection is allocated here, so methods in the other partial file can add to and
        /// count them without null checks.
        /// </summary>
        public LineAndFill() {
            this.collStrokeColor = new Microsoft.VisualBasic.Collection();
            this.collFillColor = new Microsoft.VisualBasic.Collection();
            this.collLineStyle = new Microsoft.VisualBasic.Collection();
            this.collWidth = new Microsoft.VisualBasic.Collection();
            this.collMarkers = new Microsoft.VisualBasic.Collection();
            this.collFontName = new Microsoft.VisualBasic.Collection();
            this.collFontSize = new Microsoft.VisualBasic.Collection();
            this.collFontStyle = new Microsoft.VisualBasic.Collection();
        }
    }
}
