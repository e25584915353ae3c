/*
 * A Windows Forms tool strip, exposed to COM, gives the host application browser-style navigation:
 * Back and Next buttons, an address combo box, a Home split button and two bookmark buttons.
 * Setting Application creates a HistoryMgr and a BookmarkMgr bound to the strip's controls and
 * hooks the host's display and book events. Setting it to null, or disposing the control, unhooks
 * those events, tears down the organizer and drops the managers, so Application must be set before
 * any button or event handler runs. Open and activation events feed paths into both managers
 * through AlertManagers, while button and address actions navigate through BrowseTo into
 * HistoryMgr. An ExtendedErrorProvider over the address area reports failures, warnings and
 * information, and most user actions end by returning focus to the address box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using OSIsoft.PB.Utilities.Controls;
using System.Globalization;
using OSIsoft.PB.ToolBars.Browser.Properties;
using PBObjLib;
using OSIsoft.PB.Utilities;

namespace OSIsoft.PB.ToolBars.Browser
{

    /// <summary>
    /// COM compliant UserControl used as ProcessBook's Browser ToolBar.
    /// </summary>
    [ProgId("OSIsoft.PB.Toolbars.Browser.ToolbarControl")]
    [ComVisible(true)]
    [Guid("BAACA033-A7C4-4a22-8A83-BBD1218EC86D")]
    public partial class BrowserToolBar : UserControl
    {
        /// <summary>
        /// Host application object; null until the Application property is set, and the source of
        /// every event hooked in InitializePBAppDependentData.
        /// </summary>
        private PBObjLib.Application procBookApp;
        /// <summary>
        /// Created in InitializePBAppDependentData and set back to null by
        /// CleanupPBAppDependentData; the handlers below use it without a null check.
        /// </summary>
        private HistoryMgr historyManager;
        /// <summary>
        /// Same lifetime as historyManager: created on attach, disposed and cleared on cleanup.
        /// </summary>
        private BookmarkMgr bookmarkManager;
        /// <summary>
        /// Shows the error, warning or information icon against browserToolStrip, placed by the
        /// negative padding set in the constructor.
        /// </summary>
        private ExtendedErrorProvider addressErrorProvider;
        /// <summary>
        /// One-shot flag set when the Next drop-down opens; the next Click on the split button is
        /// consumed and resets it instead of navigating.
        /// </summary>
        private bool nextDropDownOpening;
        /// <summary>
        /// Same one-shot flag for the Home split button.
        /// </summary>
        private bool homeDropDownOpening;        
        /// <summary>
        /// Written only by DockWindow_Show.
        /// </summary>
        private bool organizerShowing;
        /// <summary>
        /// True once the organizer dock window exists, so ShowOrganizer builds it only once; reset
        /// by CleanupPBAppDependentData.
        /// </summary>
        private bool organizerCreated;
        private PBDockWindow organizerDockWindow;
        private Organizer organizerControl;
        /// <summary>
        /// Edit-box text captured when the address list opens; a closing selection equal to it is
        /// not browsed to.
        /// </summary>
        private string selectedItemOnDropingDown;
        /// <summary>
        /// Only stored and returned through PBAXButton in this class.
        /// </summary>
        private PBCommandBarActiveX pbAXButton;
        private IContainer components;
        private ToolStripButton toolStripButtonBack;
        private ToolStripSplitButton toolStripSplitButtonNext;
        private ToolStripComboBox toolStripComboBoxAddress;
        private ToolStripSplitButton toolStripSplitButtonHome;
        private ToolStripButton toolStripButtonAddBookmark;
        private ToolStripMenuItem toolStripMenuItemCurrent;
        private ToolStripMenuItem toolStripMenuItemClear;
        private ToolStripButton toolStripButtonBookmark;
        private ToolStrip browserToolStrip;
        /// <summary>
        /// Disables Next on its first tick after an activation that leaves no next item.
        /// </summary>
        private Timer timerNextButtonDisable = new Timer();
        /// <summary>
        /// Delays the bookmark load warning; started only when BookmarkMgr reports a load error.
        /// </summary>
        private Timer timerBookmarkLoadingDelayShow = new Timer();

        /// <summary>
        /// Constructor for the browser toolbar.
        /// </summary>
        public BrowserToolBar()
        {            
            InitializeComponent();         

            addressErrorProvider = new ExtendedErrorProvider(false);
            // The icon offset adds 17 pixels to the widths of the three buttons right of the
            // address box and of the icon itself; for example, buttons of 23, 23 and 32 pixels
            // with a 16-pixel icon give 111.
            int padding = 17;
            padding += toolStripButtonBookmark.Width + toolStripButtonAddBookmark.Width + toolStripSplitButtonHome.Width + addressErrorProvider.Icon.Width;
            // The padding is passed as a negative number, so the icon is offset back across those
            // right-hand buttons toward the address box rather than out past the strip.
            addressErrorProvider.SetIconPadding(browserToolStrip, -padding);
            // Return in the address box browses to the typed text; see
            // ToolStripComboBoxAddress_KeyUp.
            toolStripComboBoxAddress.KeyUp += new KeyEventHandler(ToolStripComboBoxAddress_KeyUp);            
            // Opening the list refills it and turns AutoComplete off; closing browses to a newly
            // chosen entry and restores AutoComplete.
            toolStripComboBoxAddress.DropDown += new EventHandler(ToolStripComboBoxAddress_DropDown);
            toolStripComboBoxAddress.DropDownClosed += new EventHandler(ToolStripComboBoxAddress_DropDownClosed);

            toolStripButtonBack.Click += new EventHandler(ToolStripButtonBack_Click);

            toolStripSplitButtonNext.Click += new EventHandler(ToolStripSplitButtonNext_Click);
            // Clicking an entry in the Next list browses to that address or opens the organizer on
            // History.
            toolStripSplitButtonNext.DropDownItemClicked += new ToolStripItemClickedEventHandler(ToolStripSplitButtonNext_DropDownItemClicked);
            // Opening the Next list fills it and arms the one-shot flag.
            toolStripSplitButtonNext.DropDownOpening += new EventHandler(ToolStripSplitButtonNext_DropDownOpening);

            toolStripSplitButtonHome.Click += new EventHandler(ToolStripSplitButtonHome_Click);            
            toolStripSplitButtonHome.DropDownItemClicked += new ToolStripItemClickedEventHandler(ToolStripSplitButtonHome_DropDownItemClicked);
            toolStripSplitButtonHome.DropDownOpening += new EventHandler(ToolStripSplitButtonHome_DropDownOpening);

            toolStripButtonBookmark.Click += new EventHandler(ToolStriptButtonBookmark_Click);
            
            toolStripButtonAddBookmark.Click += new EventHandler(ToolStripButtonAddBookmark_Click);

            // Each start leads to a single disable of Next, because the handler stops the timer
            // first.
            timerNextButtonDisable.Tick += new EventHandler(TimerNextButtonDisableEventProcessor);
            timerNextButtonDisable.Interval = 50;

            browserToolStrip.Renderer = new ToolStripProcessBookRenderer();
        }

        #region properties

        /// <summary>
        /// Sets/Returns reference to the ProcessBook Application COM object.
        /// </summary>
        [ComVisible(false)]
        public object Application
        {
            get
            {
                return procBookApp;
            }
            set
            {
              
                // Null detaches from the current object first, so cleanup can still unhook events
                // from it before the reference is dropped.
                if (value == null)
                {
                    CleanupPBAppDependentData();
                    procBookApp = null;
                    return;
                }
                procBookApp = value as PBObjLib.Application;
                // Creates new managers and hooks the events for the object just stored.
                InitializePBAppDependentData();
            }
        }


        /// <summary>
        /// Sets/Returns reference to the PBCreateCmdBarActiveX object that created this BrowserToolBar instance.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public PBCommandBarActiveX PBAXButton
        {
            get
            {
                return pbAXButton;
            }
            set
            {
                pbAXButton = value;
            }
        }

        /// <summary>
        /// Get the underlying ToolStrip of this BrowserToolBar
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public ToolStrip BrowserToolStrip
        {
            get
            {
                return browserToolStrip;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer items; the two timers are created outside it and are
            // stopped by the cleanup call below.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true; when no managers exist it only stops the
            // bookmark timer.
            CleanupPBAppDependentData();
            base.Dispose(disposing);
        }
        #endregion

        #region Helpers

        private void ClearAddressError()
        {
            // An empty message removes the icon.
            addressErrorProvider.SetError(browserToolStrip, string.Empty);
        }

        private void SetAddressError(string error)
        {
            addressErrorProvider.SetError(browserToolStrip, error, ExtendedErrorProvider.ErrorLevel.Error);
        }

        private void SetAddressInformation(string info)
        {
            addressErrorProvider.SetError(browserToolStrip, info, ExtendedErrorProvider.ErrorLevel.Information);
        }

        private void SetAddressWarning(string warning)
        {
            addressErrorProvider.SetError(browserToolStrip, warning, ExtendedErrorProvider.ErrorLevel.Warning);
        }

        private void FillUpAddressDropDown()
        {
            // The list is rebuilt from HistoryMgr on each call, which also replaces paths the open
            // handlers added directly.
            toolStripComboBoxAddress.Items.Clear();
            System.Collections.ArrayList completeHistory = historyManager.GetCompleteHistoryWithPreviousIncluded();
            for (int i = 0; i < completeHistory.Count; i++)
            {
                toolStripComboBoxAddress.Items.Add(completeHistory[i]);
            }
            // The browse sentinel always goes last; the close and Return handlers recognise it by
            // comparing text with Resources.BrowseToEntry.
            toolStripComboBoxAddress.Items.Add(Resources.BrowseToEntry);
        }

        private void FillUpNextDropDown()
        {
            toolStripSplitButtonNext.DropDownItems.Clear();
            // Requests the history around the current item from HistoryMgr, passing
            // ItemsAroundCurrent (11) as the count.
            System.Collections.ObjectModel.ReadOnlyCollection<BrowseItem> nextItems = historyManager.GetPartialHistoryAround(historyManager.CurrentItemDisplayed, PBConstants.ItemsAroundCurrent);
            for (int i = 0; i < nextItems.Count; i++)
            {
                // Each entry's text is the item's address, which the click handler passes straight
                // to BrowseTo.
                ToolStripItem item = toolStripSplitButtonNext.DropDownItems.Add(nextItems[i].Address, nextItems[i].IconNormal);
                // HACK: Fix flashing on drop down.
                item.ImageTransparentColor = System.Drawing.Color.White;
                // The entry whose item equals the Value of CurrentItemDisplayed is shown in bold;
                // with no current item, no entry is bold.
                if (historyManager.CurrentItemDisplayed != null && nextItems[i] == historyManager.CurrentItemDisplayed.Value)
                {
                    item.Font = new Font(item.Font, FontStyle.Bold);
                }
            }
            // The history sentinel, recognised by text in
            // ToolStripSplitButtonNext_DropDownItemClicked, opens the organizer instead of
            // browsing.
            toolStripSplitButtonNext.DropDownItems.Add(Resources.HistoryEntry);
        }

        private bool BrowseTo(string address)
        {
            // HistoryMgr performs the navigation; focus returns to the address box only on
            // success, and the caller decides what to report on failure.
            bool returnValue = historyManager.BrowseTo(address);
            if (returnValue)
            {
                ReFocus();
            }
            return returnValue;
        }

        /// <summary>
        /// Creates the managers for the application and hooks its document events.
        /// </summary>
        private void InitializePBAppDependentData()
        {
            // HistoryMgr receives the address box, Back and Next controls to drive their state;
            // BookmarkMgr receives the add-bookmark button and the address box.
            historyManager = new HistoryMgr(procBookApp, toolStripComboBoxAddress, toolStripButtonBack, toolStripSplitButtonNext);
            bookmarkManager = new BookmarkMgr(procBookApp, toolStripButtonAddBookmark, toolStripComboBoxAddress);
            // A load error is not shown at once; the delay timer's first tick turns it into a
            // warning.
            if (!string.IsNullOrEmpty(bookmarkManager.ErrorLoading))
            {
                timerBookmarkLoadingDelayShow.Tick += new EventHandler(TimerBookmarkLoadingDelayShowHandler);
                timerBookmarkLoadingDelayShow.Start();
            }
            // These eight subscriptions are matched by the eight removals in
            // CleanupPBAppDependentData.
            procBookApp.OpenDisplay += new EApplication_OpenDisplayEventHandler(ProcBookApp_OpenDisplay);
            procBookApp.NewDisplay += new EApplication_NewDisplayEventHandler(ProcBookApp_NewDisplay);
            procBookApp.OpenProcbook += new EApplication_OpenProcbookEventHandler(ProcBookApp_OpenProcbook);
            procBookApp.NewProcbook += new EApplication_NewProcbookEventHandler(ProcBookApp_NewProcbook);
            procBookApp.DisplayActivate += new EApplication_DisplayActivateEventHandler(ProcBookApp_DisplayActivate);
            procBookApp.DisplayDeactivate += new EApplication_DisplayDeactivateEventHandler(ProcBookApp_DisplayDeactivate);
            procBookApp.ProcbookActivate += new EApplication_ProcbookActivateEventHandler(ProcBookApp_ProcbookActivate);
            procBookApp.ProcbookDeactivate += new EApplication_ProcbookDeactivateEventHandler(ProcBookApp_ProcbookDeactivate);
        }

        /// <summary>
        /// Unhooks the events, removes the organizer and saves and drops the managers; a second
        /// call finds no managers and does nothing.
        /// </summary>
        private void CleanupPBAppDependentData()
        {
            // The timer is stopped and its handler removed before the null check, so a control
            // that never had managers ends with no pending warning either; removing a handler that
            // is not attached has no effect.
            timerBookmarkLoadingDelayShow.Stop();
            timerBookmarkLoadingDelayShow.Tick -= new EventHandler(TimerBookmarkLoadingDelayShowHandler);
            // No managers means no events were hooked, so a second call, such as Dispose after
            // Application was set to null, stops here.
            if (historyManager == null)
            {
                return;
            }
            procBookApp.OpenDisplay -= new EApplication_OpenDisplayEventHandler(ProcBookApp_OpenDisplay);
            procBookApp.NewDisplay -= new EApplication_NewDisplayEventHandler(ProcBookApp_NewDisplay);
            procBookApp.OpenProcbook -= new EApplication_OpenProcbookEventHandler(ProcBookApp_OpenProcbook);
            procBookApp.NewProcbook -= new EApplication_NewProcbookEventHandler(ProcBookApp_NewProcbook);
            procBookApp.DisplayActivate -= new EApplication_DisplayActivateEventHandler(ProcBookApp_DisplayActivate);
            procBookApp.DisplayDeactivate -= new EApplication_DisplayDeactivateEventHandler(ProcBookApp_DisplayDeactivate);
            procBookApp.ProcbookActivate -= new EApplication_ProcbookActivateEventHandler(ProcBookApp_ProcbookActivate);
            procBookApp.ProcbookDeactivate -= new EApplication_ProcbookDeactivateEventHandler(ProcBookApp_ProcbookDeactivate);
            // The organizer is torn down before the managers are disposed, because ShowOrganizer
            // handed both managers to it.
            if (organizerDockWindow != null)
            {
                organizerDockWindow.Show -= new EPBDockWindow_ShowEventHandler(DockWindow_Show);
                // The dock window is removed from the host by its title.
                procBookApp.DockWindows.Remove(organizerDockWindow.Title);
                organizerDockWindow = null;
            }
            if (organizerControl != null)
            {
                organizerControl.Dispose();
                organizerControl = null;
            }
            // Reset so the next ShowOrganizer builds a fresh window and control.
            organizerCreated = false;
            historyManager.Dispose();
            historyManager = null;
            bookmarkManager.Dispose();
            bookmarkManager = null;
        }

        /// <summary>
        /// Shows the organizer dock window, creating it on first use, on the History or the
        /// Bookmarks tab.
        /// </summary>
        private void ShowOrganizer(bool history)
        {
            // The window, its control view and the Organizer control are built once; later calls
            // only show the window and pick a tab.
            if (!organizerCreated)
            {
                organizerDockWindow = procBookApp.DockWindows.Add(pbDockWindowType.pbTypeSingleViewWindow, Resources.OrganizerTitle, pbDockPosition.pbDockLeft, false);
                organizerDockWindow.Show += new EPBDockWindow_ShowEventHandler(DockWindow_Show);
                PBControlView view = organizerDockWindow.Views.Add(pbViewType.pbControlViewType, Resources.OrganizerTitle) as PBControlView;
                // The Organizer is created inside the view by ProgID and receives the same manager
                // instances the toolbar uses.
                organizerControl = view.CreateControl("OSIsoft.PB.ToolBars.Browser.Organizer") as Organizer;
                organizerControl.SetManagers(bookmarkManager, historyManager);
                organizerCreated = true;
            }
            // Visible is set on every call, so a window the user has closed comes back.
            organizerDockWindow.Visible = true;
            // The Bookmark button passes false and the Next list's history entry passes true.
            if (history)
            {
                organizerControl.SetFocusOnHistory();
            }
            else
            {
                organizerControl.SetFocusOnBookmarks();
            }
        }
        #endregion

        #region PB events handling Helpers methods

        /// <summary>
        /// Event processor for display open notification
        /// </summary>
        /// <param name="display">The opened display</param>
        private void ProcBookApp_OpenDisplay(PBObjLib.Display display)
        {
            // Opened displays share ProcessOpenDisplay with new displays that already have a path.
            ProcessOpenDisplay(display);
        }

        private void ProcessOpenDisplay(PBObjLib.Display display)
        {
            ClearAddressError();
            // Book displays are recorded as embedded displays; PDI and SVG files as displays.
            if (display.IsPDI || IsSVGFile(display.Path))
            {
                historyManager.AddItem(display.Path, BrowseItemType.Display);
            }
            else
            {
                historyManager.AddItem(display.Path, BrowseItemType.EmbeddedDisplay);
            }
            // The path also goes into the address list at once; the next drop-down rebuilds that
            // list from history.
            toolStripComboBoxAddress.Items.Add(display.Path);

            // Only SVG files are made current here; other displays become current when a matching
            // activation event arrives.
            if (IsSVGFile(display.Path))
            {
                this.ClearAddressError();
                AlertManagers(display.Path);
            }
        }

        private bool IsSVGFile(string fileName)
        {
            // Ordinal, case-sensitive match anywhere in the path: plant.svg matches, PLANT.SVG
            // does not.
            return fileName.Contains(PBConstants.SVGDisplayIdentifier);
        }

        /// <summary>
        /// Event processor for process book open notification
        /// </summary>
        /// <param name="procbook">The opened process book</param>
        private void ProcBookApp_OpenProcbook(PBObjLib.ProcBook procbook)
        {
            ClearAddressError();
            // Books are recorded as ProcessBook items and added to the address list, but, unlike
            // SVG displays, not made current here.
            historyManager.AddItem(procbook.Path, BrowseItemType.ProcessBook);
            toolStripComboBoxAddress.Items.Add(procbook.Path);
        }

        /// <summary>
        /// Event processor for display activation notification 
        /// </summary>
        /// <param name="display">The activated display</param>
        private void ProcBookApp_DisplayActivate(PBObjLib.Display display)
        {
            // Events for a display that is not the active one are ignored, so only the item
            // actually shown updates the managers.
            if (BrowseItem.IsActiveDisplay(display.Path, this.procBookApp))
            {
                ClearAddressError();
                AlertManagers(display.Path);
                // With no next item, Next is disabled on the timer's tick rather than immediately.
                if(historyManager.NextCurrentBrowseItem == null)
                    timerNextButtonDisable.Start();
            }
        }
        
        /// <summary>
        /// Event processor for process book deactivation notification
        /// </summary>
        /// <param name="procbook">The deactivated process book</param>
        private void ProcBookApp_ProcbookDeactivate(PBObjLib.ProcBook procbook)
        {
            // The error is cleared only when the address box is empty, so a message about typed
            // text stays while that text remains.
            if (string.IsNullOrEmpty(toolStripComboBoxAddress.Text))
                ClearAddressError();
        }

        /// <summary>
        /// Event processor for display deactivation notification
        /// </summary>
        /// <param name="display">The deactivated display</param>
        private void ProcBookApp_DisplayDeactivate(PBObjLib.Display display)
        {
            if (string.IsNullOrEmpty(toolStripComboBoxAddress.Text))
                ClearAddressError();
        }
        
        /// <summary>
        /// Perform proper actions to all the managers in the browser
        /// </summary>
        /// <param name="newCurrentPath">The path of the new current process book or displayed display</param>
        private void AlertManagers(string newCurrentPath)
        {
            // Both managers always receive the same current path.
            historyManager.SetCurrentItemDisplayed(newCurrentPath);
            bookmarkManager.SetCurrentItemDisplayed(newCurrentPath);
            // An empty path stands for an unsaved page or a new book: an information message
            // replaces any error and the address selection is cleared.
            if (string.IsNullOrEmpty(newCurrentPath))
            {
                SetAddressInformation(Resources.NewDisplayBrowsingInfo);
                toolStripComboBoxAddress.SelectedItem = null;                    
                return;
            }
            ClearAddressError();
        }

        /// <summary>
        /// Event processor for procbook activation notification 
        /// </summary>
        /// <param name="procbook">The activated procbook</param>
        private void ProcBookApp_ProcbookActivate(PBObjLib.ProcBook procbook)
        {
            // Same rule as for displays: only the active book updates the managers and may
            // schedule disabling Next.
            if (BrowseItem.IsActiveBook(procbook.Path, this.procBookApp))
            {
                ClearAddressError();
                AlertManagers(procbook.Path);
                if (historyManager.NextCurrentBrowseItem == null)
                    timerNextButtonDisable.Start();
            }
        }
                
        /// <summary>
        /// Event processor for new display activation notification
        /// </summary>
        /// <param name="display">The new display</param>
        private void ProcBookApp_NewDisplay(PBObjLib.Display display)
        {
            // This is the case of PB Page...
            if (string.IsNullOrEmpty(display.Path))
            {
                // A new display without a path is announced as an empty path and is not recorded
                // in history.
                AlertManagers(string.Empty);
                return;
            }

            // A new display that already has a path is recorded like an opened one.
            ProcessOpenDisplay(display);
        }
        
        /// <summary>
        /// Event processor for new process book activation notification
        /// </summary>
        /// <param name="procbook">The new procbook</param>        
        private void ProcBookApp_NewProcbook(PBObjLib.ProcBook procbook)
        {
            // If is new process book, browse to new empty item
            AlertManagers(string.Empty);
        }

        /// <summary>
        /// Any Show event marks the organizer as created; only a hide while pinned records it as
        /// not showing, and every other combination of the two flags counts as showing.
        /// </summary>
        private void DockWindow_Show(bool show, bool pinned)
        {
            organizerCreated = true;
            if (!show && pinned)
            {
                organizerShowing = false;
                return;
            }
            organizerShowing = true;
        }
        #endregion

        #region Event Processors

        private void ToolStriptButtonBookmark_Click(object sender, EventArgs e)
        {
            // Opens the organizer on the Bookmarks tab.
            ShowOrganizer(false);
            ReFocus();
        }

        private void ToolStripSplitButtonHome_DropDownOpening(object sender, EventArgs e)
        {
            // The sender check limits each handler to the control it was attached to.
            if (sender == toolStripSplitButtonHome)
                homeDropDownOpening = true;
        }

        private void ToolStripSplitButtonHome_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (sender == toolStripSplitButtonHome)
            {
                // Current saves the displayed address as the Home target; Clear saves an empty
                // string.
                if (e.ClickedItem == toolStripMenuItemCurrent)
                {
                    historyManager.StartBrowseItem = historyManager.CurrentItemDisplayedAddress;
                }
                else if (e.ClickedItem == toolStripMenuItemClear)
                {
                    historyManager.StartBrowseItem = string.Empty;
                }
                ReFocus();
                return;
            }
            ReFocus();
        }

        private void ToolStripSplitButtonHome_Click(object sender, EventArgs e)
        {
            // A Click arriving while the flag is set is consumed and resets the flag, so opening
            // the drop-down does not also navigate Home.
            if (homeDropDownOpening)
            {
                homeDropDownOpening = false;
                return;
            }

            // Navigates to the saved start item, which is empty after Clear; focus returns whether
            // or not browsing succeeds.
            BrowseTo(historyManager.StartBrowseItem);
            ReFocus();
        }

        private void ToolStripSplitButtonNext_DropDownOpening(object sender, EventArgs e)
        {
            if (sender == toolStripSplitButtonNext)
            {
                nextDropDownOpening = true;
                // The list is filled just before it shows, so it reflects the history at that
                // moment.
                FillUpNextDropDown();
            }
        }

        private void ToolStripSplitButtonNext_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (sender == toolStripSplitButtonNext)
            {
                // Entries are matched by text: the history sentinel opens the organizer on
                // History, and any other text is treated as an address.
                string item = e.ClickedItem.Text;
                if (item == Resources.HistoryEntry)
                {
                    ShowOrganizer(true);
                }
                else
                {
                    BrowseTo(item);
                }
            }
            ReFocus();
        }

        private void ToolStripSplitButtonNext_Click(object sender, EventArgs e)
        {
            if (sender == toolStripSplitButtonNext)
            {
                // The same one-shot pattern as Home: a Click right after opening the list does not
                // navigate.
                if (nextDropDownOpening)
                {
                    nextDropDownOpening = false;
                    return;
                }

                // With no next item, the click does nothing but refocus.
                BrowseItem nextCurrentItem = historyManager.NextCurrentBrowseItem;
                if (nextCurrentItem != null)
                {
                    BrowseTo(nextCurrentItem.Address);
                }
            }
            ReFocus();
        }

        private void TimerBookmarkLoadingDelayShowHandler(object sender, EventArgs e)
        {
            // Stopping first makes the warning appear only once.
            timerBookmarkLoadingDelayShow.Stop();
            // Shows the bookmark load error after a delay; InitializePBAppDependentData attaches
            // this handler.
            SetAddressWarning(string.Format(Resources.LoadError, BookmarkMgr.ConfigFileName, bookmarkManager.ErrorLoading));
        }

        private void TimerNextButtonDisableEventProcessor(object sender, EventArgs e)
        {
            timerNextButtonDisable.Stop();
            // Single-shot: the timer has already stopped when Next is disabled.
            toolStripSplitButtonNext.Enabled = false;
        }

        private void ToolStripButtonBack_Click(object sender, EventArgs e)
        {
            if (sender == toolStripButtonBack)
            {
                // With no previous item, the click only refocuses.
                BrowseItem previousCurrentItem = historyManager.PreviousCurrentBrowseItem;
                if (previousCurrentItem != null)
                {
                    BrowseTo(previousCurrentItem.Address);
                }
            }
            ReFocus();
        }

        private void ToolStripComboBoxAddress_DropDown(object sender, EventArgs e)
        {
            if (sender == toolStripComboBoxAddress)
            {
                // SelectedText is the highlighted part of the edit text, not the selected list
                // item.
                selectedItemOnDropingDown = toolStripComboBoxAddress.SelectedText;
                // AutoComplete stays off while the list is open and is set back to Suggest when it
                // closes.
                toolStripComboBoxAddress.AutoCompleteMode = AutoCompleteMode.None;
                FillUpAddressDropDown();
            }
        }

        private void ToolStripComboBoxAddress_DropDownClosed(object sender, EventArgs e)
        {
            if (sender == toolStripComboBoxAddress)
            {
                // Browsing happens only for a non-empty selection that differs from the text
                // captured on opening; otherwise the list is just rebuilt.
                if (toolStripComboBoxAddress.SelectedItem != null && !string.IsNullOrEmpty(toolStripComboBoxAddress.SelectedItem.ToString())
                    && toolStripComboBoxAddress.SelectedItem.ToString() != selectedItemOnDropingDown)
                {
                    string selectedItem = toolStripComboBoxAddress.SelectedItem.ToString();
                    // The browse sentinel asks for a file through a dialog filtered by
                    // Resources.BrowseFileFilter.
                    if (selectedItem == Resources.BrowseToEntry)
                    {
                        OpenFileDialog openFileDialog = new OpenFileDialog();
                        openFileDialog.Filter = Resources.BrowseFileFilter; 
                        if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                        {
                            // Cancelling sends the current address to both managers again,
                            // restoring either the information message or a cleared state, and
                            // ends the handler here.
                            this.AlertManagers(historyManager.CurrentItemDisplayedAddress);
                            return;
                        }
                        selectedItem = openFileDialog.FileName;
                    }

                    // Either the chosen entry or the dialog's file name is browsed to; on failure
                    // the error message includes that path.
                    if (BrowseTo(selectedItem))
                    {
                        ClearAddressError();
                    }
                    else
                    {
                        SetAddressError(string.Format(CultureInfo.CurrentUICulture, Resources.ErrorFileCannotBeOpened, selectedItem));
                    }                        
                }
                // The list is rebuilt and AutoComplete is restored with the list items as the
                // suggestion source.
                FillUpAddressDropDown();
                toolStripComboBoxAddress.AutoCompleteMode = AutoCompleteMode.Suggest;
                toolStripComboBoxAddress.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
            ReFocus();
        }

        private void ToolStripComboBoxAddress_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender == toolStripComboBoxAddress)
            {
                // KeyData must equal Return exactly, so Enter pressed with a modifier is ignored.
                if (e.KeyData == Keys.Return)
                {
                    string selectedItem = toolStripComboBoxAddress.Text;
                    // Blank or whitespace-only text is ignored, although focus is still reset.
                    if (!string.IsNullOrEmpty(selectedItem.Trim()))
                    {
                        if (selectedItem == Resources.BrowseToEntry)
                        {
                            // Typing the sentinel text runs the close handler, which acts on
                            // SelectedItem rather than on the typed text.
                            ToolStripComboBoxAddress_DropDownClosed(sender, e);
                        }
                        else if (!BrowseTo(selectedItem))
                        {
                            SetAddressError(string.Format(CultureInfo.CurrentUICulture, Resources.ErrorFileCannotBeOpened, selectedItem));
                        }
                        else
                        {
                            // Success refills the list so that it includes the new path.
                            FillUpAddressDropDown();
                            ClearAddressError();
                        }
                    }
                    ReFocus();
                }
            }
        }

        private void ToolStripButtonAddBookmark_Click(object sender, EventArgs e)
        {
            // BookmarkMgr decides how to handle the current item's bookmark.
            bookmarkManager.ProcessCurrentBrowseItemBookmark();
            ReFocus();
        }
        #endregion

        /// <summary>
        /// Returns keyboard focus to the address box; called after most button, menu and address
        /// actions.
        /// </summary>
        private void ReFocus()
        {
            toolStripComboBoxAddress.Focus();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserToolBar));
            this.browserToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonNext = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripComboBoxAddress = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSplitButtonHome = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonBookmark = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddBookmark = new System.Windows.Forms.ToolStripButton();
            this.browserToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // browserToolStrip
            // 
            resources.ApplyResources(this.browserToolStrip, "browserToolStrip");
            this.browserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBack,
            this.toolStripSplitButtonNext,
            this.toolStripComboBoxAddress,
            this.toolStripSplitButtonHome,
            this.toolStripButtonBookmark,
            this.toolStripButtonAddBookmark});
            this.browserToolStrip.MinimumSize = new System.Drawing.Size(444, 25);
            this.browserToolStrip.Name = "browserToolStrip";
            // 
            // toolStripButtonBack
            // 
            this.toolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonBack, "toolStripButtonBack");
            this.toolStripButtonBack.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.toolStripButtonBack.Name = "toolStripButtonBack";
            // 
            // toolStripSplitButtonNext
            // 
            this.toolStripSplitButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripSplitButtonNext, "toolStripSplitButtonNext");
            this.toolStripSplitButtonNext.Name = "toolStripSplitButtonNext";
            // 
            // toolStripComboBoxAddress
            // 
            this.toolStripComboBoxAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.toolStripComboBoxAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.toolStripComboBoxAddress.DropDownWidth = 500;
            this.toolStripComboBoxAddress.Name = "toolStripComboBoxAddress";
            resources.ApplyResources(this.toolStripComboBoxAddress, "toolStripComboBoxAddress");
            // 
            // toolStripSplitButtonHome
            // 
            this.toolStripSplitButtonHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonHome.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCurrent,
            this.toolStripMenuItemClear});
            resources.ApplyResources(this.toolStripSplitButtonHome, "toolStripSplitButtonHome");
            this.toolStripSplitButtonHome.Name = "toolStripSplitButtonHome";
            // 
            // toolStripMenuItemCurrent
            // 
            this.toolStripMenuItemCurrent.Name = "toolStripMenuItemCurrent";
            resources.ApplyResources(this.toolStripMenuItemCurrent, "toolStripMenuItemCurrent");
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            resources.ApplyResources(this.toolStripMenuItemClear, "toolStripMenuItemClear");
            // 
            // toolStripButtonBookmark
            // 
            this.toolStripButtonBookmark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonBookmark, "toolStripButtonBookmark");
            this.toolStripButtonBookmark.Name = "toolStripButtonBookmark";
            // 
            // toolStripButtonAddBookmark
            // 
            this.toolStripButtonAddBookmark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddBookmark.Image = global::OSIsoft.PB.ToolBars.Browser.Properties.Resources.StarPlus;
            resources.ApplyResources(this.toolStripButtonAddBookmark, "toolStripButtonAddBookmark");
            this.toolStripButtonAddBookmark.Name = "toolStripButtonAddBookmark";
            // 
            // BrowserToolBar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.browserToolStrip);
            this.Name = "BrowserToolBar";
            this.browserToolStrip.ResumeLayout(false);
            this.browserToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
