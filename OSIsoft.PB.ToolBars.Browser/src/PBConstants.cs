/*
 * Shared string and count constants, including the path markers matched against file names and the
 * history sizes.
 */
namespace OSIsoft.PB.ToolBars.Browser
{
    public sealed class PBConstants
    {
        public const string RegularDisplayIdentifier = ".pdi";
        public const string SVGDisplayIdentifier = ".svg";
        /// <summary>
        /// Contains BookIdentifier, so a book address followed by an exclamation mark and an entry
        /// label matches both.
        /// </summary>
        public const string EmbeddedDisplayIdentifier = ".piw!";
        public const string BookIdentifier = ".piw";
        public const string BrowserExecutable = "OSIsoft.PB.ToolBars.Browser.dll";
        public const string BookmarksConfig = "OSIsoft.PB.ToolBars.Browser.Bookmarks.xml";
        public const int ItemsToSave = 10;
        public const string MruFilePrefix = "FILE";
        /// <summary>
        /// Count passed to GetPartialHistoryAround when the Next drop-down is filled.
        /// </summary>
        public const int ItemsAroundCurrent = 11;

        private PBConstants()
        {
        }
    }
}
