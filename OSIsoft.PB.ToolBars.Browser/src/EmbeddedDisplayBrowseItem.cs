using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using OSIsoft.PB.ToolBars.Browser.Properties;
using PBObjLib;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// A class representing an embedded display (easy view) in the History or Bookmark Organizer control
    /// </summary>
    public class EmbeddedDisplayBrowseItem : BrowseItem
    {
        #region Constructors
        /// <summary>
        /// Default Constructor. The address is made of the path of the Process Book file appended with
        /// the embedded display name.
        /// </summary>
        /// <param name="address">Path plus name</param>
        /// <param name="procBookApp">reference to the PB Application</param>
        [CLSCompliant(false)]
        public EmbeddedDisplayBrowseItem(string address, Application procBookApp)
            : base(address, BrowseItemType.EmbeddedDisplay, BrowseItemsImageIndex.EmbeddedDisplayNormal, BrowseItemsImageIndex.EmbeddedDisplayHighlighted, procBookApp, true)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the icon for a normal Image
        /// </summary>
        public override Bitmap IconNormal
        {
            get { return Resources.EmbeddedDisplayNormal; }
        }

        /// <summary>
        /// Gets the icon for Highlighted Image
        /// </summary>
        public override Bitmap IconHighlighted
        {
            get { return Resources.EmbeddedDisplayHighlighted; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens the embedded display. If it is already opened it is activated, otherwise the
        /// matching entry of an opened Process Book is executed, or the Process Book is opened.
        /// </summary>
        /// <returns>True if given focus, false otherwise</returns>
        public override bool BrowseTo()
        {
            try
            {
                // Each open book is searched first for an already-open display, then for an entry
                // whose label matches.
                for (int i = 1; i <= PBApplication.ProcBooks.Count; i++)
                {
                    ProcBook pbDisplay = PBApplication.ProcBooks.Item(i);

                    // Check to see if the embedded display is opened
                    for (int j = 1; j <= pbDisplay.Displays.Count; j++)
                    {
                        if (ArePathsSame(Address, pbDisplay.Displays.Item(j).Path))
                        {
                            pbDisplay.Displays.Item(j).Activate();
                            return IsActive();
                        }
                    }

                    // If the embedded display is not opened, compare base on the 
                    // base address and label of the entry
                    string addressProcBook = Address.Substring(0, Address.LastIndexOf('!'));
                    if (ArePathsSame(pbDisplay.Path, addressProcBook))
                    {
                        // For example, "C:\a.pdi!Main" gives the book "C:\a.pdi" and the label
                        // "Main".
                        string label = Address.Substring(Address.LastIndexOf('!') + 1);
                        for (int j = 1; j <= pbDisplay.Entries.Count; j++)
                        {
                            Entry pbEntry = pbDisplay.Entries.Item(j);
                            if (ArePathsSame(pbEntry.Label, label))
                            {
                                // Running the entry opens it as an embedded display inside the
                                // book.
                                pbEntry.Execute(true);
                                return IsActive();
                            }
                        }
                    }
                }

                // open the overall display
                PBApplication.ProcBooks.Open(Address, 0);
                return IsActive();
            }
            catch (COMException)
            {
            }
            // On a COM error this method returns false without checking whether the display is
            // active, unlike the display item.
            return false;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Determines if this EmbeddedDisplayBrowseItem is currently Active
        /// </summary>
        /// <returns>True if currently active, false otherwise</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Part of a statement for logic")]
        protected override bool IsActive()
        {
            return IsActiveDisplay(Address, PBApplication);
        }
        #endregion
    }
    
}
