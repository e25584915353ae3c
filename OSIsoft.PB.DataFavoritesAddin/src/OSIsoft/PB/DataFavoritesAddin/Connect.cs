/*
 * Adds a dockable Data Favorites view to the host application as an add-in. On connection it
 * creates a dock window from saved settings and subscribes to application and dock-window events.
 * It then builds the favorites control either at once or the first time the window is shown. Event
 * handlers keep the menu items and the control's visibility in step with design and run mode,
 * using the shared fields m_bInit, m_compositeCtrl and m_dockWindow. OnDisconnection undoes this
 * in order: it releases the menu items, ends the subscriptions, saves the control's settings,
 * removes the view and window, and releases the remaining COM references.
 */
using Extensibility;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OSIsoft.PB.DataFavoritesAddin.Properties;
using PBObjLib;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Events;
using ConnectionPoint = OSIsoft.PB.Utilities.Events.ConnectionPoint;

namespace OSIsoft.PB.DataFavoritesAddin
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class="IDTExtensibility2" />
    [GuidAttribute("1F3FA6B9-4D1C-4083-B20A-3E000E759D12"), ProgId("OSIsoft.PB.DataFavoritesAddin.Connect")]
    public partial class Connect : Extensibility.IDTExtensibility2, IDisposable, EApplication, EPBDockWindow
    {
        /// <summary>
        /// Clears the reference fields; m_bInit and both connection points keep their defaults
        /// until OnConnection sets them.
        /// </summary>
        public Connect()
        {
            m_bIsDisposed = false;
            m_application = null;
            m_dockWindow = null;
            m_compositeCtrl = null;
            m_menuButton = null;
            m_menuButtonDisplay = null;
            m_menuButtonProcbook = null;
        }

        #region IDisposable Members

        ~Connect()
        {
            // The finalizer passes false, so only the disposed flag is set.
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);

            // After an explicit Dispose the finalizer is not needed, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the object disposed; OnConnection and OnDisconnection check m_bIsDisposed and
        /// do nothing once it is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_bIsDisposed)
            {

            }

            m_bIsDisposed = true;
        }

        #endregion

        /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
        /// <param term='application'>Root object of the host application.</param>
        /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='addInInst'>Object representing this Add-in.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            if (!m_bIsDisposed)
            {
                try
                {
                    // The as cast gives null when the host is not a PBObjLib.Application, and the
                    // check below then skips all setup.
                    m_application = (Application as PBObjLib.Application);

                    // This caption serves as the dock window title, the view name and the key for
                    // the menu item lookup, so the Add, Remove and Item calls all rely on the same
                    // string.
                    m_sDataFavorites = Resources.IDS_DATA_FAVORITES;

                    // Upper-casing both sides makes the name match in any letter case.
                    if ((m_application != null) && m_application.Name.ToUpper().CompareTo("PROCBOOK") == 0)
                    {
                        // Subscribes this object to application events so that DisplayActivate,
                        // ProcbookActivate and AfterModeChange reach the handlers below.
                        m_cpApplication = new ConnectionPoint(m_application, this, typeof(EApplication));

                        // User customizations
                        AppSettings appSettings = new AppSettings("OSIsoft.PB.DataFavoritesAddin.dll");

                        int iValue = 0;

                        pbDockPosition dockPosition = pbDockPosition.pbDockLeft;

                        // The saved integer is cast to pbDockPosition without a range check; if
                        // the setting does not parse, the position stays pbDockLeft.
                        if (int.TryParse(appSettings.GetSetting("DOCKED_POSITION", "0"), out iValue))
                        {
                            dockPosition = (pbDockPosition)iValue;
                        }

                        PBDockWindows dockWindows = m_application.DockWindows;

                        m_dockWindow = dockWindows.Add(pbDockWindowType.pbDockWindowView, m_sDataFavorites, dockPosition, false);

                        // Width applies to left, right and floating windows; a floating window
                        // also gets a height below.
                        if ((dockPosition == pbDockPosition.pbDockLeft) ||
                            (dockPosition == pbDockPosition.pbDockRight) ||
                            (dockPosition == pbDockPosition.pbDockFloat))
                        {
                            // For example, "250" sets width 250; "0" or "-5" parse but are
                            // ignored, which keeps the host's width; "abc" fails to parse and
                            // falls back to 300.
                            if (int.TryParse(appSettings.GetSetting("DOCKED_WIDTH", "300"), out iValue))
                            {
                                if (iValue > 0)
                                {
                                    m_dockWindow.Width = iValue;
                                }
                            }
                            else
                            {
                                m_dockWindow.Width = 300;
                            }
                        }

                        if ((dockPosition == pbDockPosition.pbDockTop) ||
                            (dockPosition == pbDockPosition.pbDockBottom) ||
                            (dockPosition == pbDockPosition.pbDockFloat))
                        {
                            // Height has no fallback: a non-positive or unparsable value keeps the
                            // host's height.
                            if (int.TryParse(appSettings.GetSetting("DOCKED_HEIGHT", "0"), out iValue))
                            {
                                if (iValue > 0)
                                {
                                    m_dockWindow.Height = iValue;
                                }
                            }
                        }
 
                        // Event wiring, control creation and the menu lookup run only when the
                        // host returned a dock window.
                        if (m_dockWindow != null)
                        {
                            // False means the favorites control has not been built yet;
                            // EPBDockWindow.Show builds it later.
                            m_bInit = false;

                            m_cpDockWindow = new ConnectionPoint(m_dockWindow, this, typeof(EPBDockWindow));

                            // Only the value 1 builds the control now; "0" or an unparsable value
                            // defers it until the window reports being shown.
                            if (int.TryParse(appSettings.GetSetting("DOCKED_VISIBLE", "1"), out iValue))
                            {
                                if (iValue == 1)
                                {
                                    CreateDFControl();
                                }
                            }

                            AddMenuButton(ref m_menuButton);
                        }
                    }
                }
                catch (Exception exc)
                {
                }
            }
        }


        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='disconnectMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            if (!m_bIsDisposed)
            {
                try
                {
                    // Each menu reference is released and nulled, so a later AddMenuButton call
                    // does not release it a second time.
                    if (m_menuButtonDisplay != null)
                    {
                        Interop.ReleaseCOM(m_menuButtonDisplay);
                        m_menuButtonDisplay = null;
                    }

                    if (m_menuButton != null)
                    {
                        Interop.ReleaseCOM(m_menuButton);
                        m_menuButton = null;
                    }

                    if (m_menuButtonProcbook != null)
                    {
                        Interop.ReleaseCOM(m_menuButtonProcbook);
                        m_menuButtonProcbook = null;
                    }

                    // Ends the dock-window event subscription made in OnConnection.
                    if ((m_dockWindow != null) && (m_cpDockWindow != null))
                    {
                        m_cpDockWindow.Dispose();
                    }

                    if ((m_application != null) && (m_cpApplication != null))
                    {
                        m_cpApplication.Dispose();
                    }

                    if (m_compositeCtrl != null)
                    {
                        // Settings are saved while the control is still alive, before its view is
                        // removed and the control is disposed.
                        m_compositeCtrl.SaveSettings();
                    }

                    if ((m_dockWindow != null) && (m_application != null))
                    {
                        if (m_dockWindow.Pinned)
                        {
                            m_dockWindow.Visible = false;
                        }

                        PBViews dockViews = m_dockWindow.Views;

                        // The view is removed by the caption it was added under in
                        // CreateDFControl, and the window by its own Title.
                        dockViews.Remove(m_sDataFavorites);

                        PBDockWindows dockWindows = m_application.DockWindows;

                        dockWindows.Remove(m_dockWindow.Title);

                        // Releases the collection objects fetched just above for the removals.
                        Interop.ReleaseCOM(dockViews);
                        Interop.ReleaseCOM(dockWindows);
                    }

                    if (m_compositeCtrl != null)
                    {
                        m_compositeCtrl.Dispose();
                    }

                    if (m_dockWindow != null)
                    {
                        Interop.ReleaseCOM(m_dockWindow);
                    }

                    if (m_application != null)
                    {
                        Interop.ReleaseCOM(m_application);
                    }

                    // Forces a garbage collection after all references have been released.
                    GC.Collect();
                }
                catch (Exception exc)
                {
                }
            }
        }

        /// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />		
        public void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>Implements the onBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being unloaded.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref Array custom)
        {
        }

        /// <summary>Implements the onStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />	
        public void OnStartupComplete(ref Array custom)
        {
        }

        #region EPBDockWindow

        /// <summary>
        /// The first Show after a deferred start builds the control. If unpinned, the preference is
        /// forced true; if pinned in design mode, it follows Show; if pinned in run mode, it is
        /// left as is.
        /// </summary>
        void EPBDockWindow.Show(bool Show, bool Pinned)
        {
            if (!m_bInit && Show)
            {
                CreateDFControl();
            }

            if (m_bInit && (m_application != null) && (m_compositeCtrl != null))
            {
                if (!Pinned)
                {
                    m_compositeCtrl.VisibilityPreference = true;
                }
                else if (m_application.RunMode == false)
                {
                    m_compositeCtrl.VisibilityPreference = Show;
                }
            }
        }

        #endregion

        #region EApplication
        /// <summary>
        /// Looks the menu item up again into its own field; AddMenuButton first releases the
        /// previous reference.
        /// </summary>
        void EApplication.DisplayActivate(Display aDisplay)
        {
            AddMenuButton(ref m_menuButtonDisplay);
        }

        /// <summary>
        /// Same as DisplayActivate, but it keeps its result in a separate field.
        /// </summary>
        void EApplication.ProcbookActivate(ProcBook aProcbook)
        {
            AddMenuButton(ref m_menuButtonProcbook);
        }

        /// <summary>
        /// Menu items show only in design mode. The control's visibility preference records whether
        /// the user wants the pinned window shown outside run mode.
        /// </summary>
        void EApplication.AfterModeChange(bool bRunMode)
        {
            if (m_dockWindow != null)
            {
                if (m_menuButton != null)
                {
                    m_menuButton.Visible = !bRunMode;
                }

                if (m_menuButtonDisplay != null)
                {
                    m_menuButtonDisplay.Visible = !bRunMode;
                }

                if (m_menuButtonProcbook != null)
                {
                    m_menuButtonProcbook.Visible = !bRunMode;
                }

                if (m_compositeCtrl != null)
                {
                    // In design mode, a visible window means the user wants it shown.
                    if (!bRunMode && m_dockWindow.Visible)
                    {
                        m_compositeCtrl.VisibilityPreference = true;
                    }

                    // Entering run mode with the window already hidden clears the preference, so
                    // it stays hidden when design mode returns.
                    if (bRunMode && (!m_dockWindow.Visible) && m_compositeCtrl.VisibilityPreference)
                    {
                        m_compositeCtrl.VisibilityPreference = false;
                    }

                    // Example, pinned in design mode with preference true: Visible = false ||
                    // (true && true) = true. If pinned in run mode, Visible = false. If unpinned,
                    // Visible is always true.
                    m_dockWindow.Visible = (!m_dockWindow.Pinned || (!bRunMode && m_compositeCtrl.VisibilityPreference));

                    // Example, unpinned in run mode: Enabled = false || (false && pref) = false. A
                    // pinned window is always enabled.
                    m_compositeCtrl.Enabled = (m_dockWindow.Pinned || (!bRunMode && m_compositeCtrl.VisibilityPreference));
                }
            }
        }

        /// <summary>
        /// This and the remaining empty handlers are only there to complete the EApplication
        /// interface.
        /// </summary>
        void EApplication.BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        void EApplication.BeforeConvert(ConvertOption pOption, Display aDisplay)
        {
        }


        void EApplication.BeforeModeChange(ref bool bCancel)
        {
        }

        void EApplication.BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
        {
        }

        void EApplication.ConnectionFailed(string Server, ref string UserName, ref string Password,
                                                    ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }

        void EApplication.DisplayDeactivate(Display aDisplay)
        {
        }

        void EApplication.NewDisplay(Display aNewDisplay)
        {
        }

        void EApplication.NewProcbook(ProcBook aNewProcbook)
        {
        }

        void EApplication.OnIdle()
        {
        }

        void EApplication.OpenDisplay(Display aDisplay)
        {
        }

        void EApplication.OpenProcbook(ProcBook aProcbook)
        {
        }

        void EApplication.ProcbookDeactivate(ProcBook aProcbook)
        {
        }

        void EApplication.TabWindowToolTipText(ref string ToolTip, PBTabWindow TabWindow, int TabIndex)
        {
        }

        void EApplication.TerminateDisplay(Display aDisplay)
        {
        }

        #endregion
        
        /// <summary>Create the Data Favorites user control reference.</summary>
        private void CreateDFControl()
        {
            try
            {
                // Set before the attempt, so a failed creation is not retried on later Show
                // events.
                m_bInit = true;

                // The as cast gives null if the host returns a view that is not a control view.
                PBControlView dockView = m_dockWindow.Views.Add(pbViewType.pbControlView, m_sDataFavorites) as PBControlView;

                if (dockView != null)
                {
                    // The control is created by its ProgID inside the view; the as cast gives null
                    // if the created object is not a DFControl.
                    m_compositeCtrl = dockView.CreateControl("OSIsoft.PB.DataFavoritesAddin.DFControl") as DFControl;

                    if (m_compositeCtrl != null)
                    {
                        // Gives the control the application and dock window it works with.
                        m_compositeCtrl.BindControl(m_application, m_dockWindow);
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Finds the menu item the host keeps for the dock window, captioned with its title, and
        /// shows it in design mode only, as AfterModeChange does. The popup that holds it is the
        /// one searched, as its caption is the host's own.
        /// </summary>
        private void AddMenuButton(ref PBCommandBarButton menuButton)
        {
            // These intermediates are declared outside the try block so that the finally block can
            // release them on every path.
            PBCommandBars CommandBars = null;
            PBCommandBar MenuBar = null;
            PBCommandBarControls MenuControls = null;
            try
            {
                if (m_application != null)
                {
                    // Releases the reference passed in by ref, so the same field can be filled
                    // again on each activation.
                    if (menuButton != null)
                    {
                        Interop.ReleaseCOM(menuButton);
                        menuButton = null;
                    }

                    CommandBars = m_application.CommandBars;
                    MenuBar = CommandBars.ActiveMenuBar;
                    if (MenuBar == null)
                    {
                        // Thrown and then caught below, which leaves menuButton null.
                        throw new Exception(Resources.IDS_ERROR_NO_ACTIVEMENU);
                    }
                    MenuControls = MenuBar.Controls;
                    // Searches every top-level popup and keeps the first item found under the
                    // caption; an item that is not a button gives null, and the search continues.
                    foreach (PBCommandBarControl control in MenuControls)
                    {
                        PBCommandBarPopup popup = control as PBCommandBarPopup;
                        if (popup != null)
                        {
                            menuButton = popup.Controls.Item(m_sDataFavorites) as PBCommandBarButton;
                            if (menuButton != null)
                            {
                                menuButton.Visible = !m_application.RunMode;
                                return;
                            }
                        }
                    }
                    // Reached only when no popup holds a matching button, so menuButton stays
                    // null.
                    throw new Exception(Resources.IDS_ERROR_CREATING_MENU);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on the found, thrown and not-found paths alike.
                Interop.ReleaseCOM(MenuControls);
                Interop.ReleaseCOM(MenuBar);
                Interop.ReleaseCOM(CommandBars);
            }
        }

        /// <summary>
        /// The host's root object, or null when the host is not the expected application.
        /// </summary>
        private Application m_application;

        /// <summary>
        /// The dock window created in OnConnection, which holds the favorites view.
        /// </summary>
        private PBDockWindow m_dockWindow;

        /// <summary>
        /// The caption loaded from resources and used as the shared key described in OnConnection.
        /// </summary>
        private string m_sDataFavorites;

        /// <summary>
        /// Set by Dispose; once set, connection and disconnection do nothing.
        /// </summary>
        private bool m_bIsDisposed;

        /// <summary>
        /// True once control creation has been attempted, whether or not it succeeded.
        /// </summary>
        private bool m_bInit;

        /// <summary>
        /// Null until the control is created, and also when creation failed.
        /// </summary>
        private DFControl m_compositeCtrl;

        /// <summary>
        /// Three separate references to the menu item are kept: one from connection, one from
        /// display activation and one from procbook activation. Each is released in
        /// OnDisconnection.
        /// </summary>
        private PBCommandBarButton m_menuButton;

        private PBCommandBarButton m_menuButtonDisplay;

        private PBCommandBarButton m_menuButtonProcbook;

        /// <summary>
        /// Subscriptions to dock-window and application events, ended in OnDisconnection.
        /// </summary>
        private ConnectionPoint m_cpDockWindow;

        private ConnectionPoint m_cpApplication;
    }
}
