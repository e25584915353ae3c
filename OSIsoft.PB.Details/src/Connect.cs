using Extensibility;
using Microsoft.Win32;
using PBObjLib; // For the Process Book object model.
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Events;
using System;
using System.Runtime.InteropServices;
using PB.Details.Composite;
using System.Resources;

namespace PB.Details
{
    // The guid attribute sets the CLSID for this object.
    [GuidAttribute("2462FA45-D624-4B0F-9E3C-A8D0F3D6026C"),
    ProgId("PB.Details.Connect")]
    public class Connect : OSIsoft.PB.Utilities.DockWindowSupport.AddInDockWindowConnect,
        ECommandBarButtonEvents
    {
        private System.Resources.ResourceManager resources;
        private PBCommandBarButton m_contextMenuButton;
        private PBCommandBarButton m_detailsButtonDisplay;
        private OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpCommandBarButtonContext;
        private OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpCommandBarButtonMenu;
        private OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpApplication;
        /// <summary>
        /// Set before the add-in itself shows or hides the pane, so the Show event that follows
        /// does not count as the user's choice.
        /// </summary>
        private bool m_nextShowEventWasInvokedByMe;

        protected override string DockTitle
        {
            get { return resources.GetString("STR_DA_DOCK_WND"); }
        }

        protected override string ViewName
        {
            get { return resources.GetString("STR_DA_DOCK_VIEW"); }
        }

        public override string AppSettingSection
        {
            // The settings for this add-in are kept under this section name.
            get { return "OSIsoft.PB.Details.dll"; }
        }

        protected override int DefPosition
        {
            get { return 2; }
        }

        protected override int DefWidth
        {
            get { return 310; }
        }

        protected override int DefHeight
        {
            get { return 400; }
        }

        protected override int DefTop
        {
            get { return 0; }
        }

        protected override int DefLeft
        {
            get { return 0; }
        }

        protected override int DefVisible
        {
            // In AC view the panel starts visible and unpinned. Elsewhere it starts hidden and
            // pinned.
            get { return IsACView ? 1 : 0; }
        }

        protected override int DefPinned
        {
            get { return IsACView ? 0 : 1; }
        }

        protected override string DockWindowControlClass
        {
            get { return "PB.Details.Composite"; }
        }

        protected override string AddInRegistrySection
        {
            // Registry values for this add-in are kept under this section name.
            get { return "DetailsAddin"; }
        }

        /// <summary>
        /// A dock window is created for a display only while the application is in run mode.
        /// </summary>
        protected override bool ShouldCreateDockWindowForDisplay(Display display)
        {
            return Application.RunMode;
        }

        /// <summary>
        /// This can't be saved since it doesn't work properly when we load it.
        /// </summary>
        public override bool SaveVisibility
        {
            // Visibility is not saved. It is worked out again from PreferVisible and the mode each
            // time a display is activated.
            get { return false; }
        }

        // Constructor
        public Connect()
        {
            // The base name must match the resources embedded in the assembly that holds
            // DetailsComposite, and every STR_ key is looked up there.
            resources = new System.Resources.ResourceManager("PB.Details.Resources", typeof(DetailsComposite).Assembly);
            if (resources == null)
                throw new System.Exception("Failed to get resources from PB.Details.Resources");
        }

        #region Process Book Events

        public override void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
        {
            try
            {
                base.OnConnection(application, connectMode, addInInst, ref custom);

                if (Application != null)
                {
                    if (IsACView == false)
                    {
                        PBCommandBars commandBars = Application.CommandBars;
                        // The bar is looked up by its localized name, so the same resource string
                        // must be used for lookup and creation.
                        PBCommandBar commandBar = commandBars.Item(resources.GetString("STR_DA_COMMAND"));

                        // The command bar is created only when no bar with that name exists yet.
                        if (commandBar == null)
                            commandBar = commandBars.Add(resources.GetString("STR_DA_COMMAND"), 1,
                                                         null, null);

                        PBCommandBarControls oldControls = commandBar.Controls;

                        //---------------------------------------------
                        // Delete all existing controls.
                        //---------------------------------------------
                        foreach (PBCommandBarControl oldControl in oldControls)
                        {
                            // Only the first control with this caption is deleted. The loop stops
                            // right after Delete so it does not go on walking a collection that
                            // just changed.
                            if (oldControl.Caption == resources.GetString("STR_DA_COMMAND"))
                            {
                                oldControl.Delete();
                                break;
                            }
                        }

                        //---------------------------------------------
                        // Create a context menu button for the PI Tag Details dialog.
                        // We do this for objects on a display, but the toolbar button is created in OnConnection
                        //---------------------------------------------
                        m_contextMenuButton = (PBCommandBarButton)oldControls.Add(pbControlType.pbControlButton,
                                                                                    1, null, 0, true);

                        // Without the button there is nothing to attach events to, so setup stops.
                        // The outer catch keeps this silent for the user.
                        if (m_contextMenuButton == null)
                            throw new System.Exception(resources.GetString("STR_ERROR_NOCONTEXTMENU"));

                        m_contextMenuButton.Caption = resources.GetString("STR_DA_SHOW_DETAILS");
                        // The action names the add-in by its ProgId, so that is where clicks are
                        // sent. This string must stay equal to the ProgId attribute on the class.
                        m_contextMenuButton.OnAction = "!<PB.Details.Connect>";

                        //---------------------------------------------
                        // Cast the Process Book events as a source of events.
                        //---------------------------------------------
                        m_cpCommandBarButtonContext = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_contextMenuButton, this,
                                                                          typeof(ECommandBarButtonEvents));
                    }

                    //---------------------------------------------
                    // Cast the application as a source of events.
                    //---------------------------------------------
                    m_cpApplication = new OSIsoft.PB.Utilities.Events.ConnectionPoint(Application, this, typeof(EApplication));

                    // This sets the first button state. Buttons show only when a display is
                    // already open, and then that display is handled as if it had just become
                    // active.
                    if (!IsACView)
                    {
                        Display display = ActiveDisplay;

                        if (display != null)
                        {
                            if (menuButton != null)
                                menuButton.Visible = true;

                            if (m_contextMenuButton != null)
                                m_contextMenuButton.Visible = true;

                            // This makes an already open display get the same button and panel
                            // setup as one that becomes active later.
                            DisplayActivate(display);
                        }
                        else
                        {
                            if (menuButton != null)
                                menuButton.Visible = false;

                            if (m_contextMenuButton != null)
                                m_contextMenuButton.Visible = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Don't show a message here; we don't want to disturb the user.
            }
        }

        public override void OnDisconnection(ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
            try
            {
                base.OnDisconnection(disconnectMode, ref custom);

                // The add-in's own objects are released after the base class has disconnected.
                Dispose();
            }
            catch (Exception)
            {
                // Don't show a message here; we don't want to disturb the user.
            }
        }
        #endregion

        #region ECommandBarButtonEvents Members

        /// <summary>
        /// Only the context menu button changes PreferVisible here. Other buttons wired to this
        /// sink reach this method but change nothing. Ctrl is released in finally on every path,
        /// the early return included.
        /// </summary>
        void ECommandBarButtonEvents.Click(PBCommandBarButton Ctrl, ref bool CancelDefault)
        {
            // Remove all references to COM objects when leaving (in root level COM objects.
            // Do not COM objects accessed using a dot (like obj.SubObj) as these take care of themselves)

            try
            {
                if (Application == null)
                    throw new System.Exception(resources.GetString("STR_ERROR_NOAPPLICATION"));

                // Clicks in edit mode are ignored, because the panel only has content in run mode.
                if (!Application.RunMode)
                    return;

                DockWindowInfo di = GetInfoForDisplay(ActiveDisplay, false);

                // GetInfoForDisplay is called with false, so a display without a dock window leads
                // here and the click does nothing.
                if (di.dockWindow == null)
                    throw new System.Exception(resources.GetString("STR_ERROR_NODOCKWINDOW"));

                if (di.dockWindow.Visible == true)
                {
                    if (m_contextMenuButton != null && m_contextMenuButton.Id == Ctrl.Id)
                    {
                        (di.userControl as DetailsComposite).PreferVisible = false;
                    }
                }
                else
                {
                    if (m_contextMenuButton != null && m_contextMenuButton.Id == Ctrl.Id)
                    {
                        // The control may not exist yet while the window is hidden. It is created
                        // first so that setting the preference has an object to act on.
                        CreateUserControlIfNecessary(di);
                        (di.userControl as DetailsComposite).PreferVisible = true;
                    }
                }
            }
            catch (System.Exception)
            {
                // Don't show a message box; we don't want to disturb the user.
            }
            finally
            {
                Interop.ReleaseCOM(Ctrl);
            }
        }

        /// <summary>
        /// A newly created control is enabled only in run mode, which matches what AfterModeChange
        /// does later.
        /// </summary>
        protected override bool CreateUserControlIfNecessary(DockWindowInfo di)
        {
            if (base.CreateUserControlIfNecessary(di))
            {
                if(Application.RunMode)
                    di.userControl.Enabled = true;
                else
                    di.userControl.Enabled = false;
                // The return value tells whether a control was created by this call.
                return true;
            }
            return false;
        }
        #endregion

        #region Process Book Events

        // see IDockWindowEvents Members
        // Called from the dockwindow itself when the user closes the dockwindow (pus the X ir select Windows menu and unselect us) myself. 
        public override void Show(bool Show, bool Pinned)
        {
            base.Show(Show, Pinned);

            DetailsComposite dc = ActiveDockWindowControl as DetailsComposite;

            // A pinned show or hide comes from the user, so it records their preference unless the
            // add-in raised it. An unpinned show only starts data flow in run mode and leaves the
            // preference alone.
            if (Pinned)
            {
                if (Show)
                {
                    // If this show event was invoked by me; don'thave to seup the PreferVisible setting
                    if (!m_nextShowEventWasInvokedByMe && dc != null)
                        dc.PreferVisible = true;

                    // Data is only fed to the panel in run mode, and SelectionChange fills it at
                    // once from what is currently picked.
                    if (dc != null && Application.RunMode)
                    {
                        dc.DataActive = true;
                        dc.SelectionChange();
                    }
                }
                else
                {
                    // If this show event was invoked by me; don'thave to seup the PreferVisible setting
                    if (!m_nextShowEventWasInvokedByMe && dc != null)
                        dc.PreferVisible = false;

                    // A hidden panel stops taking data whatever the mode.
                    if (dc != null)
                        dc.DataActive = false;
                }
            }
            else // show duyring run mode
            {
                if (dc != null && Application.RunMode)
                {
                    dc.DataActive = true;
                    dc.SelectionChange();
                }
            }

            // The flag is cleared after every Show call, so it covers only the one event the
            // add-in caused.
            m_nextShowEventWasInvokedByMe = false;
        }

        /// <summary>
        /// The preference is read from the live control when there is one. Otherwise the stored
        /// visible setting is used.
        /// </summary>
        protected bool PreferVisible(DockWindowInfo di)
        {
            bool setting;
            if (di.userControl != null)
            {
                setting = (di.userControl as DetailsComposite).PreferVisible;
            }
            else
            {
                setting = GetVisibleSetting();
            }
            return setting;
        }

        public override void DisplayActivate(Display aDisplay)
        {
            base.DisplayActivate(aDisplay);

            //---------------------------------------------
            // When the display becomes active, get the "Show PI Tag Details" menu item.
            // The Id is initialized using the value from the registry.
            //---------------------------------------------
            if (!IsACView)
            {
                // The menu button is fetched again on each activation and gets a new event
                // connection. DisplayDeactivate disposes that connection.
                m_detailsButtonDisplay = GetDetailsMenuButton();

                m_cpCommandBarButtonMenu = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_detailsButtonDisplay, this, typeof(ECommandBarButtonEvents));
            }

            //---------------------------------------------
            // When the display becomes active, set whether options are visible.
            //---------------------------------------------
            if (m_contextMenuButton != null)
                m_contextMenuButton.Visible = Application.RunMode;

            if (m_detailsButtonDisplay != null)
                m_detailsButtonDisplay.Visible = Application.RunMode;

            //---------------------------------------------
            // Set the value of the check on the menu item depending on the user's key preference.
            //---------------------------------------------
            DockWindowInfo di = GetInfoForDisplay(aDisplay, false);

            // The panel is moved to match the mode only when the user wants it shown and it is
            // pinned. Pinned panels appear in run mode and hide in edit mode. The flag makes the
            // next Show() leave the user's PreferVisible choice unchanged.
            if (di.dockWindow != null && PreferVisible(di) && di.dockWindow.Pinned && di.dockWindow.Visible != Application.RunMode)
            {
                // This setting was invoked by me, so we don't have to setup the PreferVisible setting in Show()
                m_nextShowEventWasInvokedByMe = true;
                di.dockWindow.Visible = Application.RunMode;
            }
        }

        public override void DisplayDeactivate(Display aDisplay)
        {
            try
            {
                base.DisplayDeactivate(aDisplay);

                //---------------------------------------------
                // Dispose the handle to the DetailsMenu Item.
                //---------------------------------------------
                if (m_detailsButtonDisplay != null)
                    m_cpCommandBarButtonMenu.Dispose();

                // A count of 1 means the display being deactivated is the last one open. With no
                // display left, the buttons and the pinned panel are hidden.
                if (Application.Displays.Count == 1)
                {
                    if (menuButton != null)
                        menuButton.Visible = false;

                    if (m_contextMenuButton != null)
                        m_contextMenuButton.Visible = false;

                    DockWindowInfo di = GetInfoForDisplay(aDisplay, false);
                    if (di.dockWindow != null && di.dockWindow.Pinned && di.dockWindow.Visible)
                    {
                        // This setting was invoked by me, so we don't have to setup the PreferVisible setting in Show()
                        m_nextShowEventWasInvokedByMe = true;
                        // The flag is set first so the Show(false) this causes does not clear the
                        // user's preference.
                        di.dockWindow.Visible = false;
                    }
                }

            }
            finally
            {
                // This runs even if deactivation throws, so that released COM wrappers are
                // collected promptly.
                GC.Collect();
            }
        }

        public override void AfterModeChange(bool bRunMode)
        {
            try
            {
                base.AfterModeChange(bRunMode);

                if (ActiveDisplay != null)
                {
                    DockWindowInfo di = GetInfoForDisplay(ActiveDisplay, false);

                    // Outside AC view, with no menu button this throws. The catch below then skips
                    // every later update for this mode change.
                    if (m_detailsButtonDisplay != null)
                        m_detailsButtonDisplay.Visible = bRunMode;
                    else if (!IsACView)
                        throw new System.Exception(resources.GetString("STR_ERROR_NOMENU"));

                    // Outside AC view the context button must exist, and this stops the update if
                    // it is missing.
                    if (!IsACView && m_contextMenuButton == null)
                        throw new System.Exception(resources.GetString("STR_ERROR_NOCONTEXTMENU"));

                    if (m_contextMenuButton != null)
                        m_contextMenuButton.Visible = bRunMode;

                    // The panel takes input only in run mode.
                    if (di.userControl != null)
                        di.userControl.Enabled = bRunMode;

                    // This is the same rule as on display activation: a pinned, wanted panel
                    // follows the new mode. The flag keeps the Show() it causes from rewriting
                    // PreferVisible.
                    if (PreferVisible(di) && di.dockWindow.Pinned && di.dockWindow.Visible != bRunMode)
                    {
                        // This setting was invoked by me, so we don't have to setup the PreferVisible setting in Show()
                        m_nextShowEventWasInvokedByMe = true;
                        di.dockWindow.Visible = bRunMode;
                    }
                }
            }
            catch (System.Exception)
            {
                // Don't show a message box; we don't want to disturb the user.
            }
        }

        public override void ProcbookActivate(ProcBook aProcbook)
        {
            base.ProcbookActivate(aProcbook);

            // DONT REMOVE THIS. I need to disable the button when switching from run mode to another procbook
            if (!IsACView)
            {
                // The button is hidden when the procbook changes. The next DisplayActivate shows
                // it again according to the mode.
                PBCommandBarButton detailsButton = GetDetailsMenuButton();

                if (detailsButton != null)
                    detailsButton.Visible = false;
            }
        }
        #endregion

        #region Utility Functions

        /// <summary>
        /// This opens the PI Tag Details dialog box when the item is clicked on the Toolbar.
        /// IMPORTANT: The "Show Details"  dock window must be selected for this to work.
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        /// <summary>
        /// The View-menu item captioned STR_DA_VIEW_MENU, found as the shared library finds the
        /// pane's own entry; null when there is none.
        /// </summary>
        private PBCommandBarButton GetDetailsMenuButton()
        {
            try
            {
                string view = new System.Resources.ResourceManager("OSIsoft.PB.Utilities.Resources", typeof(Interop).Assembly).GetString("IDS_PB_VIEW_MENU");
                PBCommandBarPopup viewMenu = Application.CommandBars.ActiveMenuBar.Controls.Item(view) as PBCommandBarPopup;
                if (viewMenu == null)
                    return null;
                return viewMenu.Controls.Item(resources.GetString("STR_DA_VIEW_MENU")) as PBCommandBarButton;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        private void CommandBarButtonClick(PBCommandBarButton Ctrl, ref bool CancelDefault)
        {
            // Remove all references to COM objects when leaving (in root level COM objects.
            // Do not COM objects accessed using a dot (like obj.SubObj) as these take care of themselves)
            try
            {
                if (Application == null)
                    throw new System.Exception(resources.GetString("STR_ERROR_NOAPPLICATION"));

                if (!Application.RunMode)
                    return;

                DockWindowInfo di = GetInfoForDisplay(ActiveDisplay, false);

                if (di.dockWindow == null)
                    throw new System.Exception(resources.GetString("STR_ERROR_NODOCKWINDOW"));

                if (di.dockWindow.Visible == true)
                {
                    // This setting was invoked by me, so we don't have to setup the PreferVisible setting in Show()
                    m_nextShowEventWasInvokedByMe = true;
                    (di.userControl as DetailsComposite).PreferVisible = false;
                }
                else
                {
                    // This setting was invoked by me, so we don't have to setup the PreferVisible setting in Show()
                    m_nextShowEventWasInvokedByMe = true;
                    (di.userControl as DetailsComposite).PreferVisible = true;
                }
            }
            catch (System.Exception)
            {
                // Don't show a message box; we don't want to disturb the user.
            }
            finally
            {
                Interop.ReleaseCOM(Ctrl);
            }
        }


        /// <summary>
        /// Clean up all (native) objects allocated by this add-in.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            // Dispose only once.
            if (IsDisposed == false)
            {
                //-----------------------------------------------
                // De-reference the event holder for the application.
                //-----------------------------------------------
                if (m_cpApplication != null)
                    m_cpApplication.Dispose();

                //-----------------------------------------------
                // De-reference the event holder for the menu item.
                //-----------------------------------------------
                if (m_cpCommandBarButtonMenu != null)
                    m_cpCommandBarButtonMenu.Dispose();

                // Deleting the button can fail with a COM error, and that error is swallowed here
                // so the objects below are still released.
                try
                {
                    //-----------------------------------------------
                    // Clean up the context menu button.
                    //-----------------------------------------------
                    if (!IsACView && m_contextMenuButton == null)
                        throw new System.Exception(resources.GetString("STR_ERROR_NOCONTEXTMENU"));

                    // The event connection is disposed before the button it listens to is deleted.
                    if (m_cpCommandBarButtonContext != null)
                        m_cpCommandBarButtonContext.Dispose();
                    if (m_contextMenuButton != null)
                        m_contextMenuButton.Delete();
                }
                catch (COMException) { }

                //-----------------------------------------------
                // Release these Process Book objects.
                //-----------------------------------------------
                if (m_detailsButtonDisplay != null)
                    Interop.ReleaseCOM(m_detailsButtonDisplay);
                // The wrappers are released once, after their last use above.
                if (m_contextMenuButton != null)
                    Interop.ReleaseCOM(m_contextMenuButton);

                // Collection is forced so the released wrappers are finalized before the host
                // unloads the add-in.
                GC.Collect();
            }
            // The base dispose always runs, including on later calls after IsDisposed is set.
            return base.Dispose(disposing);
        }
        #endregion Utility Functions
    }
}
