using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using OSIsoft.PB.ToolBars.Browser.Properties;
using PBObjLib;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// This class is there to create a folder out of an item in the Bookmark organizer
    /// </summary>
    public class FolderBrowseItem : BrowseItem
    {
        #region Constructors
        /// <summary>
        /// Constructor of FolderBrowseItem
        /// </summary>
        /// <param name="name">Name of the folder</param>
        /// <param name="procBookApp">reference to the PB Application</param>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "NEEDS REVISION. Needs further Testing")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "NEEDS REVISION. Needs further Testing")]
        [CLSCompliant(false)]
        public FolderBrowseItem(string name, Application procBookApp)
            : base(name, BrowseItemType.Folder, BrowseItemsImageIndex.FolderNormal, BrowseItemsImageIndex.FolderHighlighted, procBookApp, false)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the icon for a normal Image
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "NEEDS REVISION. Needs further Testing")]
        public override Bitmap IconNormal
        {
            get { return Resources.FolderNormal; }
        }

        /// <summary>
        /// Gets the icon for Highlighted Image
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "NEEDS REVISION. Needs further Testing")]
        public override Bitmap IconHighlighted
        {
            get { return Resources.FolderHighLighted; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Always return false
        /// </summary>
        /// <returns>always false</returns>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "NEEDS REVISION. Needs further Testing")]
        public override bool BrowseTo()
        {
            // A folder has no target, so browsing to it never succeeds.
            return false;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Always return false
        /// </summary>
        /// <returns>always false</returns>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "NEEDS REVISION. Needs further Testing")]
        protected override bool IsActive()
        {
            // A folder is never shown in the host, so it is never active.
            return false;
        }
        #endregion
    }
}
