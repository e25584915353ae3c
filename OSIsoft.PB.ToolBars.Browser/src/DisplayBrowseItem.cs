using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using OSIsoft.PB.ToolBars.Browser.Properties;
using PBObjLib;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// A class representing a Display (File) in the History or Bookmark Organizer control
    /// </summary>
    public class DisplayBrowseItem : BrowseItem
    {
        #region Constructors are for search only
        /// <summary>
        /// Constructor of DispalyBrowseitems
        /// </summary>
        /// <param name="address">Path of the display</param>
        /// <param name="procBookApp">reference to the PB Application</param>
        [CLSCompliant(false)]
        public DisplayBrowseItem(string address, Application procBookApp)
            : base(address, BrowseItemType.Display, BrowseItemsImageIndex.DisplayNormal, BrowseItemsImageIndex.DisplayHighlighted, procBookApp, true)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the icon for a normal Image
        /// </summary>
        public override Bitmap IconNormal
        {
            get { return Resources.DisplayNormal; }
        }

        /// <summary>
        /// Gets the icon for Highlighted Image
        /// </summary>
        public override Bitmap IconHighlighted
        {
            get { return Resources.DisplayHighlighted; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens the display. If the display is already opened
        /// No new instance of that display is opened, but rather
        /// given focus.
        /// </summary>
        /// <returns>True if given focus, false otherwise</returns>
        public override bool BrowseTo()
        {
            try
            {
                for (int i = 1; i <= PBApplication.Displays.Count; i++)
                {
                    // Host collections are 1-based, so the loop runs from 1 to Count inclusive.
                    IDualDisplay dispIDual = PBApplication.Displays.Item(i);

                    // compare the given path with the existing displays if any of them is opened
                    // using this application. If so, browse to it
                    if (ArePathsSame(Address, dispIDual.Path))
                    {
                        // A display that is already open is activated instead of opened again.
                        dispIDual.Activate();
                        return IsActive();
                    }
                }
                // no match was found, open a new display
                PBApplication.Displays.Open(Address, true);
                return IsActive();
            }
            catch (COMException)
            {
            }
            // If a COM error occurs, the result still reports whether the display ended up active.
            return IsActive();
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Determines if this DisplayBrowseItem is currently Active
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
