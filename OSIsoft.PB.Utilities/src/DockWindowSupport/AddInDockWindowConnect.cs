/*
 * Provides the base for a COM-visible add-in that shows one user control inside a host dock
 * window, or on a host command bar when IsToolBar is true. OnConnection stores the host
 * Application and sets isACView by comparing the host name with PROCBOOK_APP_NAME. It then builds
 * AppSettings and connects this object as the EApplication event sink through a ConnectionPoint.
 * When isACView is false, a single DockWindowInfo (pbDisplayInfo) is built at connection; when it
 * is true, OpenDisplay or DisplayActivate builds one DockWindowInfo per display, kept in
 * AVDisplayInfos until TerminateDisplay. Layout comes from the Def* properties, then the registry
 * when AppSettings.WasCreated, then app settings, and CreateUserControlIfNecessary creates the
 * user control lazily. OnDisconnection saves the active control's settings, disposes every window
 * and releases the host.
 */
using Extensibility;
using Microsoft.Win32;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.DockWindowSupport;
using OSIsoft.PB.Utilities.Events;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OSIsoft.PB.Utilities.DockWindowSupport
{
    [ComVisible(true)]
    public abstract class AddInDockWindowConnect : IDisposable, IDTExtensibility2, PBObjLib.EPBDockWindow, PBObjLib.EApplication
    {
        /// <summary>
        /// Per-display state: the host dock window or toolbar control, its event connection, the
        /// bound user control, and the flags that gate lazy control creation.
        /// </summary>
        public class DockWindowInfo
        {
            public PBObjLib.PBDockWindow dockWindow;
            public PBObjLib.PBCommandBarActiveX toolBarButton;
            public OSIsoft.PB.Utilities.Events.ConnectionPoint cpDockWindow;
            public AddInDockWindowControl userControl;
            public bool initting;            // True if we are in the process of getting an instance of our User control.
            public bool initted;             // True if we have attempted to get our user control instance.
            /// <summary>
            /// Set when DockWindows.Add or the layout setters threw a COMException;
            /// CreateUserControlIfNecessary then never tries to build the control for this entry.
            /// </summary>
            public bool dockingWindowCreateFailed;
            public PBObjLib.Display display; // Used for non-dockable control to store the associated display.
        }

        /// <summary>
        /// Used only when isACView is false; it starts as an empty entry so GetInfoForDisplay never
        /// returns null in that mode, and OnConnection replaces it.
        /// </summary>
        private DockWindowInfo pbDisplayInfo = new DockWindowInfo();
        /// <summary>
        /// Used only when isACView is true, keyed by the host Display object;
        /// GetInfoForDisplay(display, true) adds entries and RemoveInfoForDisplay removes them.
        /// </summary>
        private Dictionary<PBObjLib.Display, DockWindowInfo> AVDisplayInfos = new Dictionary<PBObjLib.Display, DockWindowInfo>();

        private bool isDisposed = false;   // True if dispose has been called
        /// <summary>
        /// Host application object, set in OnConnection and released in OnDisconnection;
        /// DisposeDockWindow skips host-side removal while it is null.
        /// </summary>
        private PBObjLib.Application application = null;
        /// <summary>
        /// View-menu button found by AddMenuButton; it is only set when isACView is false and is
        /// released in Dispose.
        /// </summary>
        protected PBObjLib.PBCommandBarButton menuButton = null;
        /// <summary>
        /// Connection created in OnConnection with this object as the EApplication event sink;
        /// disposed in Dispose.
        /// </summary>
        private ConnectionPoint cpApplication = null;

        /// <summary>
        /// True when the host name differs from PROCBOOK_APP_NAME, ignoring case; it switches the
        /// class to per-display state and prefixes settings keys with AVAPPSETTINGPREFIX.
        /// </summary>
        private bool isACView;

        /// <summary>
        /// Subclasses supply the view and bar name, the title, the class string passed to
        /// CreateControl, the registry subkey and default layout; the Def* integers are used when
        /// neither registry nor settings hold a value.
        /// </summary>
        protected abstract string ViewName { get; }
        public abstract string AppSettingSection { get; }
        protected abstract string DockTitle { get; }
        protected abstract int DefPosition { get; }
        protected abstract int DefWidth { get; }
        protected abstract int DefHeight { get; }
        protected abstract int DefTop { get; }
        protected abstract int DefLeft { get; }
        /// <summary>
        /// DefVisible and DefPinned are read as flags: 0 means false, any other value true.
        /// </summary>
        protected abstract int DefVisible { get; }
        protected abstract int DefPinned { get; }
        protected abstract string DockWindowControlClass { get; }
        protected abstract string AddInRegistrySection { get; }

        /// <summary>
        /// Override to skip some displays; only DisplayActivate and OpenDisplay consult it.
        /// </summary>
        protected virtual bool ShouldCreateDockWindowForDisplay(PBObjLib.Display display)
        {
            return true;
        }

        /// <summary>
        /// When true, and only when not in AC view mode, OnConnection builds a command-bar control
        /// through CreateToolBar instead of a dock window.
        /// </summary>
        protected virtual bool IsToolBar
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// When false, visibility is neither read from the registry or settings in
        /// CreateDockWindow/CreateToolBar nor written by SaveSettings, so the window starts from
        /// DefVisible.
        /// </summary>
        public virtual bool SaveVisibility
        {
            get { return true; }
        }

        /// <summary>
        /// In AC view mode a null display gives null, and an unknown display gives null unless
        /// create is true, in which case CreateDockWindow builds a new entry that is tagged with
        /// the display and stored. Otherwise the single pbDisplayInfo is returned whatever display
        /// or create flag is passed.
        /// </summary>
        public DockWindowInfo GetInfoForDisplay(PBObjLib.Display display, bool create)
        {
            DockWindowInfo di = null;
            if (isACView)
            {
                if (display == null)
                {
                    return null;
                }

                // The indexer throws for a missing key; swallowing KeyNotFoundException leaves di
                // null so the create branch can run.
                try
                {
                    di = AVDisplayInfos[display];
                }
                catch (KeyNotFoundException) { }

                if (di == null && create)
                {
                    // In AC view mode the entry is always a dock window, even when IsToolBar is
                    // true.
                    di = CreateDockWindow();
                    di.display = display;
                    AVDisplayInfos.Add(display, di);
                }
            }
            else
            {
                di = pbDisplayInfo;
            }
            return di;
        }

        /// <summary>
        /// Acts only in AC view mode: it tears down the display's dock window and control, then
        /// drops the dictionary entry; unknown displays are ignored.
        /// </summary>
        public void RemoveInfoForDisplay(PBObjLib.Display display)
        {
            if (isACView)
            {
                DockWindowInfo di = GetInfoForDisplay(display, false);
                if (di != null)
                {
                    DisposeDockWindow(di);
                    di = null;
                    AVDisplayInfos.Remove(display);
                    display = null;

                }
            }
        }

        #region Destructor

        /// <summary>
        /// Finalize an instance of the AddInDockWindowConnect class. 
        /// </summary>
        ~AddInDockWindowConnect()
        {
            // Do not re-create Dispose clean-up code here.
            // Dispose(false) is optimal in terms of
            // readability and maintainability
            Dispose(false);
        }

        #endregion


        public bool IsACView
        {
            get
            {
                return isACView;
            }
        }

        /// <summary>
        /// Property: Returns true if the class has been disposed
        /// </summary>
        protected bool IsDisposed { get { return isDisposed; } }

        public PBObjLib.Application Application { get { return application; } }

        public DockWindowInfo PBDisplayInfo
        {
            get
            {
                return pbDisplayInfo;
            }
        }

        /// <summary>
        /// Created in OnConnection; it is null before that, so GetVisibleSetting,
        /// SaveVisibleSetting and the create methods must not run earlier.
        /// </summary>
        protected AppSettings appSettings;
        public AppSettings AppSettings
        {
            get
            {
                return appSettings;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose resources used by this class. This method is called by the finalizer method, 
        /// or by the user implicitly by calling the Dispose method.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the unmanaged resources held by this class
            Dispose(true);
            // Tell the GC there is no need to call the finalizer method
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose resources used by this class. This method is called by the finalizer method, 
        /// or by the user implicitly by calling the Dispose method.
        /// </summary>
        /// <param name="disposing">true if it is not being called from the finalizer</param>
        /// <returns>true if resources have not been previously disposed</returns>
        protected virtual bool Dispose(bool disposing)
        {   
            // Second and later calls do nothing and return false.
            if (!isDisposed)
            {
                // COM objects and the control are only touched on explicit disposal, never from
                // the finalizer.
                if (disposing)
                {
                    // Settings are saved while the control and its dock window still exist; only
                    // the active display's control is saved here.
                    if (ActiveDockWindowControl != null)
                    {
                        ActiveDockWindowControl.SaveSettings();
                    }

                    if (!IsACView)
                    { 
                        DisposeDockWindow(pbDisplayInfo);
                    }
                    else
                    {
                        // DisposeDockWindow does not change AVDisplayInfos, so iterating the
                        // dictionary while disposing is allowed; the entries themselves stay in
                        // it.
                        foreach (KeyValuePair<PBObjLib.Display, DockWindowInfo> pair in AVDisplayInfos)
                        {
                            DisposeDockWindow(pair.Value);
                        }
                    }

                    if (menuButton != null)
                    {
                        Interop.ReleaseCOM(menuButton);
                        menuButton = null;
                    }

                    if (cpApplication != null)
                    {
                        cpApplication.Dispose();
                        cpApplication = null;
                    }
                }
                // Set the disposed flag to true
                isDisposed = true;

                // Return true if resources were released, false if the resources had previously been released
                return true;
            }
            return false;
        }
        #endregion






        /// <summary>
        /// Resolves visibility in layers: DefVisible, then the registry value if the key exists,
        /// then the app setting, which receives the current value as its default. Example:
        /// DefVisible 0, registry value 1 and no app setting give 1, so the result is true.
        /// </summary>
        public bool GetVisibleSetting()
        {
            int iDefVisible = DefVisible;

            RegistryKey key = Registry.CurrentUser.OpenSubKey(NonTranslatableResources.REGISTRY_SECTION + AddInRegistrySection);
            if (key != null)
            {
                // The cast requires a DWORD value; the fallback is used only when the value is
                // absent.
                iDefVisible = (int)key.GetValue(NonTranslatableResources.REGISTRY_DOCKEDVISIBLE, iDefVisible);
                key.Close();
            }
            // A stored non-numeric setting makes TryParse write 0, so the result is then false.
            int.TryParse(appSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDVISIBLE, iDefVisible.ToString()), out iDefVisible);
            return (iDefVisible != 0);
        }

        public void SaveVisibleSetting(bool val)
        {
            // Stores "1" or "0" under the mode prefix and writes the settings file at once.
            appSettings.SetSettingValue("", AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDVISIBLE, (val == true) ? "1" : "0");

            appSettings.Save();
        }

        /// <summary>
        /// This is protected virtual and can be overridden without having to invoke the base implementation.
        /// However, if overriden, make sure to implement BindControl on your control.
        /// </summary>
        protected virtual DockWindowInfo CreateDockWindow()
        {
            // Each layout value passes through three layers (Def* property, registry when
            // WasCreated, app setting), and each layer uses the previous value as its fallback.
            DockWindowInfo di = new DockWindowInfo();

            PBObjLib.PBDockWindows DockWindows = null;
            int nPosition = this.DefPosition;
            int nWidth = this.DefWidth;
            int nHeight = this.DefHeight;
            int nLeft = DefLeft;
            int nTop = this.DefTop;
            int nVisible = this.DefVisible;
            int nPinned = this.DefPinned;
            // Registry values are read only when AppSettings.WasCreated; app settings read further
            // down still override them.
            if (AppSettings.WasCreated)
            {
                // Do legacy settings if we preloaded with legacy settings.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(NonTranslatableResources.REGISTRY_SECTION + AddInRegistrySection);
                if (key != null)
                {
                    nPosition = (int)key.GetValue(NonTranslatableResources.REGISTRY_DOCKEDPOSITION, nPosition);
                    nWidth = (int)key.GetValue(NonTranslatableResources.REGISTRY_DOCKEDWIDTH, nWidth);
                    nHeight = (int)key.GetValue(NonTranslatableResources.REGISTRY_DOCKEDHEIGHT, nHeight);
                    nLeft = (int)key.GetValue(NonTranslatableResources.REGISTRY_DOCKEDLEFT, nLeft);
                    nTop = (int)key.GetValue(NonTranslatableResources.REGISTRY_DOCKEDTOP, nTop);
                    if (this.SaveVisibility)
                    { 
                        nVisible = (int) key.GetValue(NonTranslatableResources.REGISTRY_DOCKEDVISIBLE, nVisible);
                    }
                    nPinned = (int)key.GetValue(NonTranslatableResources.REGISTRY_DOCKEDPINNED, nPinned);
                    key.Close();
                }
            }

            DockWindows = application.DockWindows;
            try
            {
                // In AC view mode each new display re-reads the config file, so its dock window
                // starts from the layout most recently saved, not from what was loaded at
                // connection.
                if (IsACView)
                {
                    // We must reload the config file so all changes reloaded
                    this.AppSettings.LoadConfigFile();
                }

                // Each TryParse uses the current value as the setting default, but a stored
                // non-numeric string makes TryParse produce 0.
                int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDPOSITION, nPosition.ToString()), out nPosition);
                int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDWIDTH, nWidth.ToString()), out nWidth);
                int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDHEIGHT, nHeight.ToString()), out nHeight);
                int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDTOP, nTop.ToString()), out nTop);
                int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDLEFT, nLeft.ToString()), out nLeft);
                if (this.SaveVisibility)
                {
                    int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDVISIBLE, nVisible.ToString()), out nVisible);
                }
                int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDPINNED, nPinned.ToString()), out nPinned);



                // An unpinned window is forced visible regardless of saved visibility; for
                // example, pinned 0 and visible 0 give Visible true and Pinned false.
                if (nPinned == 0)
                {
                    nVisible = 1;
                }
                // The window is added with the integer position, and Position is then set again
                // from the enum cast.
                di.dockWindow = DockWindows.Add(PBObjLib.pbDockWindowType.pbTypeSingleViewWindow, DockTitle, nPosition, false);
                di.dockWindow.Position = (PBObjLib.pbDockPosition)nPosition;
                // Width applies only to left, right or floating windows and height only to top,
                // bottom or floating ones; zero or negative values keep the host's size. Example:
                // floating, width 300, height 0 sets only Width.
                switch (nPosition)
                {
                    case (int)PBObjLib.pbDockPosition.pbDockLeft:
                    case (int)PBObjLib.pbDockPosition.pbDockRight:
                    case (int)PBObjLib.pbDockPosition.pbDockFloating:
                        if (nWidth > 0) di.dockWindow.Width = nWidth;
                        break;
                }
                switch (nPosition)
                { 
                    case (int)PBObjLib.pbDockPosition.pbDockTop:
                    case (int)PBObjLib.pbDockPosition.pbDockBottom:
                    case (int)PBObjLib.pbDockPosition.pbDockFloating:
                        if (nHeight > 0) di.dockWindow.Height = nHeight;
                        break;
                }
                // Top and Left are applied only when floating and only if positive, so a stored 0
                // leaves the host's placement.
                if (nPosition == (int)PBObjLib.pbDockPosition.pbDockFloating)
                {
                    if (nTop > 0) di.dockWindow.Top = nTop;
                    if (nLeft > 0) di.dockWindow.Left = nLeft;
                }
                di.dockWindow.Visible = (nVisible != 0);
                di.dockWindow.Pinned = (nPinned != 0);
            }
            catch (COMException)
            {
                // Note: This is typically because Draft mode is running.
                // It appears that any control just can't be added at this time.
                di.dockingWindowCreateFailed = true;
            }
            // After a COMException dockWindow is null, so no event connection or menu button is
            // set up and the entry carries only the failure flag.
            if (di.dockWindow != null)
            {
                di.cpDockWindow = new ConnectionPoint(di.dockWindow, this, typeof(PBObjLib.EPBDockWindow));
                // AddMenuButton returns at once in AC view mode, so only the single-window mode
                // gets a View-menu button.
                AddMenuButton(ref menuButton);
            }
            return di;
        }

        /// <summary>
        /// Builds the command-bar variant: layout comes from Def* and app settings only, with no
        /// registry layer; an existing bar named ViewName is reused or a new one added, and one
        /// ActiveX control is added and bound at once.
        /// </summary>
        private DockWindowInfo CreateToolBar()
        {
            DockWindowInfo di = new DockWindowInfo();

            // DefPosition is used only when a new bar has to be added; the saved nPosition is
            // applied to the bar afterwards.
            PBObjLib.pbBarPosition barPosition = (PBObjLib.pbBarPosition)DefPosition;
            int nPosition = this.DefPosition;
            int nWidth = this.DefWidth;
            int nHeight = this.DefHeight;
            int nLeft = DefLeft;
            int nTop = this.DefTop;
            int nVisible = this.DefVisible;
            int nPinned = this.DefPinned;

            int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDPOSITION, nPosition.ToString()), out nPosition);
            int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDWIDTH, nWidth.ToString()), out nWidth);
            int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDHEIGHT, nHeight.ToString()), out nHeight);
            int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDTOP, nTop.ToString()), out nTop);
            int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDLEFT, nLeft.ToString()), out nLeft);
            if (this.SaveVisibility)
            {
                int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDVISIBLE, nVisible.ToString()), out nVisible);
            }
            int.TryParse(this.AppSettings.GetSetting(AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDPINNED, nPinned.ToString()), out nPinned);


            PBObjLib.PBCommandBar commandBar = Application.CommandBars.Item(ViewName);
            if (commandBar == null)
            {
                commandBar = Application.CommandBars.Add(ViewName, barPosition, false, true);
            }

            commandBar.Position = (PBObjLib.pbBarPosition)nPosition;
            // Unlike the dock window, the bar is shown only when the value is exactly 1.
            commandBar.Visible = (nVisible == 1);
            // Width, height, top and left follow the same positive-only, position-dependent rules
            // as CreateDockWindow.
            switch (nPosition)
            {
                case (int)PBObjLib.pbDockPosition.pbDockLeft:
                case (int)PBObjLib.pbDockPosition.pbDockRight:
                case (int)PBObjLib.pbDockPosition.pbDockFloating:
                    if (nWidth > 0) commandBar.Width = nWidth;
                    break;
            }
            switch (nPosition)
            {
                case (int)PBObjLib.pbDockPosition.pbDockTop:
                case (int)PBObjLib.pbDockPosition.pbDockBottom:
                case (int)PBObjLib.pbDockPosition.pbDockFloating:
                    if (nHeight > 0) commandBar.Height = nHeight;
                    break;
            }
            if (nPosition == (int)PBObjLib.pbDockPosition.pbDockFloating)
            {
                if (nTop > 0) commandBar.Top = nTop;
                if (nLeft > 0) commandBar.Left = nLeft;
            }

            // If the host returns something other than a PBCommandBarActiveX the cast gives null,
            // and no user control is created.
            di.toolBarButton = commandBar.Controls.Add(PBObjLib.pbControlType.pbControlActiveX, (object)1, null, null, true) as PBObjLib.PBCommandBarActiveX;

            if (di.toolBarButton != null)
            {
                // The control is bound with the command bar and no dock window, so its
                // SaveSettings writes the toolbar's layout.
                di.userControl = di.toolBarButton.CreateControl(DockWindowControlClass) as AddInDockWindowControl;
                di.userControl.BindControl(this, Application, null, commandBar); 
                // The control's size comes from DefWidth and DefHeight, not from saved settings.
                di.toolBarButton.Width = DefWidth;
                di.toolBarButton.Height = DefHeight;
            }
            return di;
        }

        #region IDTExtensibility2 Members

        /// <summary>
        /// Host entry point; it does nothing once disposed, and any exception is shown in a message
        /// box titled DockTitle and not rethrown.
        /// </summary>
        public virtual void OnConnection(object Application, Extensibility.ext_ConnectMode ConnectMode, object AddInInst, ref System.Array custom)
        {
            if (isDisposed == false)
            {
                try
                {
                    application = (PBObjLib.Application)Application;

                    if (application != null)
                    {
                        // Example: a name equal to PROCBOOK_APP_NAME ignoring case gives Compare
                        // 0, so isACView is false; any other name gives true.
                        isACView = (string.Compare(application.Name, NonTranslatableResources.PROCBOOK_APP_NAME, true) != 0);

                        
                        // AppSettings must exist before CreateDockWindow or CreateToolBar, which
                        // read it.
                        appSettings = new AppSettings(AppSettingSection);

                        // The event sink is connected before any window exists; in AC view mode
                        // windows are created only later, from these events.
                        this.cpApplication = new ConnectionPoint(application, this, typeof(PBObjLib.EApplication));

                        if (!IsACView)
                        {
                            if (IsToolBar)
                            {
                                // The toolbar control is created at once, while a dock window's
                                // control waits for Show or a display event.
                                pbDisplayInfo = CreateToolBar();
                                CreateUserControlIfNecessary(pbDisplayInfo);
                            }
                            else
                            {
                                pbDisplayInfo = CreateDockWindow();
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, DockTitle);
                }
            }
        }

        /// <summary>
        /// Tears down one entry in order: user control, the host view and dock window, the toolbar
        /// control and its command bar, the event connection, and last the COM reference to the
        /// dock window.
        /// </summary>
        private void DisposeDockWindow(DockWindowInfo di)
        {

            if (di.userControl != null)
            {
                di.userControl.Dispose();
                di.userControl = null;
            }

            if (di.dockWindow != null && application != null)
            {
                // The view is removed by ViewName and the window by its Title; Title is read here,
                // before the dock window reference is released further down.
                PBObjLib.PBViews views = di.dockWindow.Views;
                views.Remove(ViewName);
                PBObjLib.PBDockWindows dockWindowCollection = application.DockWindows;
                dockWindowCollection.Remove(di.dockWindow.Title);
                Interop.ReleaseCOM(views);
                Interop.ReleaseCOM(dockWindowCollection);
            }
            if (di.toolBarButton != null && application != null)
            {
                di.toolBarButton.Delete();
                if (System.Runtime.InteropServices.Marshal.IsComObject(di.toolBarButton))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(di.toolBarButton);
                }
                // The bar is looked up again by ViewName and deleted, removing it from the host.
                PBObjLib.PBCommandBar cmdBar = application.CommandBars.Item(ViewName);
                if (cmdBar != null)
                {
                    cmdBar.Delete();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(cmdBar))
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cmdBar);        
                    }
                    cmdBar = null;
                }
            }
            // The event connection is disposed after the host objects are removed and before the
            // last dock window reference is released.
            if (di.cpDockWindow != null)
            {
                di.cpDockWindow.Dispose();
                di.cpDockWindow = null;
            }
            if (di.dockWindow != null)
            {
                Interop.ReleaseCOM(di.dockWindow);
                di.dockWindow = null;
            }
            GC.Collect();
        }


        /// <summary>
        /// Disposes all windows and the event connection, then releases the host application
        /// object; a second call does nothing because Dispose set isDisposed, and any exception is
        /// swallowed.
        /// </summary>
        public virtual void OnDisconnection(Extensibility.ext_DisconnectMode RemoveMode, ref System.Array custom)
        {

            // Call Dispose to release all resources

            try
            {
                if (isDisposed == false)
                {
                    Dispose(true);

                    if (application != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
                    }
                    GC.Collect();
                }
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// These remaining IDTExtensibility2 callbacks are required by the interface and do nothing
        /// here.
        /// </summary>
        public void OnAddInsUpdate(ref System.Array custom)
        {
        }
        
        public void OnBeginShutdown(ref System.Array custom)
        {
        }
        
        public void OnStartupComplete(ref System.Array custom)
        {
        }

        /// <summary>
        /// Find this add-in's button in the View menu and make it visible
        /// </summary>
        private void AddMenuButton(ref PBObjLib.PBCommandBarButton menuButton)
        {
            // In AC view mode no View-menu button is used.
            if (this.IsACView)
            {
                return;
            }

            PBObjLib.PBCommandBar MenuBar = null;
            PBObjLib.PBCommandBarPopup ViewMenuPopup = null;
            PBObjLib.PBCommandBars CommandBars = null;
            PBObjLib.PBCommandBarControls MenuControls = null;
            PBObjLib.PBCommandBarControls ViewControls = null;
            try
            {
                if (application != null)
                {
                    // The parameter shadows the field and is passed by ref from CreateDockWindow,
                    // so assignments here update the field; an earlier button is released before
                    // looking it up again.
                    if (menuButton != null)
                    {
                        Interop.ReleaseCOM(menuButton);
                        menuButton = null;
                    }

                    // Get the menu bar of CommandBars
                    CommandBars = application.CommandBars;
                    // With no active menu bar nothing is looked up and menuButton stays null.
                    if (CommandBars.ActiveMenuBar != null)
                    {
                        MenuBar = CommandBars.ActiveMenuBar;
                        MenuControls = MenuBar.Controls;

                        // Get the View menu
                        ViewMenuPopup = (PBObjLib.PBCommandBarPopup)MenuControls.Item(Resources.IDS_PB_VIEW_MENU);
                        // A missing View menu, a failed cast or a missing item throws; the catch
                        // below swallows it, leaving menuButton null.
                        if (ViewMenuPopup == null)
                        {
                            throw new System.Exception(Resources.IDS_ERROR_NO_VIEWMENU);
                        }

                        // Get View menu controls
                        ViewControls = ViewMenuPopup.Controls;

                        // Find the menu item named after the dock window title
                        menuButton = (PBObjLib.PBCommandBarButton)ViewControls.Item(DockTitle);
                        // The button is looked up by DockTitle, so the host's View menu must
                        // already contain an item with that caption; this code only makes it
                        // visible.
                        if (menuButton == null)
                        {
                            throw new System.Exception(Resources.IDS_ERROR_CREATING_MENU);
                        }
                        menuButton.Visible = true;
                    }
                }
            }
            catch (System.Exception)
            {
                return;
            }
            finally
            {
                // Intermediate COM wrappers are released on every path; menuButton is kept because
                // it is handed back through the ref parameter.
                Interop.ReleaseCOM(ViewMenuPopup);
                Interop.ReleaseCOM(MenuBar);
                Interop.ReleaseCOM(CommandBars);
                Interop.ReleaseCOM(MenuControls);
                Interop.ReleaseCOM(ViewControls);
            }
        }

        /// <summary>
        /// Call any time after the dock window has been created.  This brings into memory/creates the dock window and associated user control.
        /// This should be called an any time the user interacts with the view (e.g. when the View or any underlying SingleView is selected).
        /// </summary>
        protected virtual bool CreateUserControlIfNecessary(DockWindowInfo displayInfo)
        {
            // Runs at most once per entry: it is skipped while creation is in progress, after an
            // earlier completed attempt, or when the dock window could not be created. It returns
            // true only when this call completed the attempt.
            if (displayInfo.initting == false && displayInfo.initted == false && displayInfo.dockingWindowCreateFailed == false)
            {
                try
                {
                    // initting blocks re-entrant calls made while creation is in progress.
                    displayInfo.initting = true;


                    // Toolbar entries already got their control in CreateToolBar, so only
                    // dock-window entries build a view here.
                    if (displayInfo.toolBarButton == null)
                    { 
                        // Adds a control view named ViewName and asks it to create
                        // DockWindowControlClass; a result that is not an AddInDockWindowControl
                        // leaves userControl null and unbound.
                        PBObjLib.PBControlView aChartControlView = displayInfo.dockWindow.Views.Add(PBObjLib.pbViewType.pbControlViewType, this.ViewName) as PBObjLib.PBControlView;
                        if (aChartControlView != null)
                        {
                            displayInfo.userControl = aChartControlView.CreateControl(this.DockWindowControlClass) as AddInDockWindowControl;
                            if (displayInfo.userControl != null)
                            {
                                displayInfo.userControl.BindControl(this, application, displayInfo.dockWindow, null);
                            }
                        }
                        Interop.ReleaseCOM(aChartControlView);
                    }
                    // initted is set even if no control was produced, so creation is not retried;
                    // after an exception it stays false and a later call tries again.
                    displayInfo.initted = true;
                    return true;
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.DockTitle);
                }
                finally
                {
                    // Always cleared, so an exception does not block later attempts.
                    displayInfo.initting = false;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// The AddInDockWindowControl container for the active PB display
        /// </summary>
        public AddInDockWindowControl ActiveDockWindowControl
        {
            get
            {
                // Looks up without creating; it gives null in AC view mode when no display is
                // active, when the display has no entry, or when no control exists yet.
                DockWindowInfo di = GetInfoForDisplay(ActiveDisplay, false); 
                if (di == null)
                {
                    return null;
                }
                return di.userControl;
            }
        }

        public PBObjLib.Display ActiveDisplay
        {
            get
            {
                PBObjLib.Display display = null;
                try
                {
                    // A COMException from the host is swallowed and null returned.
                    display = application.ActiveDisplay;
                }
                catch (COMException)
                { }
                return display;
            }
        }

        public string AppSettingPrefix
        {
            get
            {
                // AC view mode keys get AVAPPSETTINGPREFIX, so both modes can keep separate
                // layouts in one settings file; the prefix is empty otherwise.
                if (IsACView)
                {
                    return NonTranslatableResources.AVAPPSETTINGPREFIX;
                }
                return "";
            }
        }

        #region IPBDockWindow Members

        /// <summary>
        /// Called through the EPBDockWindow connection; showing creates the control if needed. An
        /// unpinned window keeps the control visible even when hidden, while a pinned one follows
        /// Show; for example, Show false with Pinned true sets Visible false.
        /// </summary>
        public virtual void Show(bool Show, bool Pinned)
        {
            // Only the active display's entry is affected, and none is created here.
            DockWindowInfo di = GetInfoForDisplay(ActiveDisplay, false);

            if (di == null)
            {
                return;
            }

            if (Show == true)
            {
                CreateUserControlIfNecessary(di);
            }
            if (di.userControl != null && application != null)
            {
                if (Pinned == false)
                {
                    di.userControl.Visible = true;
                }
                else
                {
                    di.userControl.Visible = Show;
                }
            }
        }

        #endregion

        #region IPBApplication Members

        public virtual void AfterModeChange(bool bRunMode)
        {
        }

        public virtual void BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        public virtual void BeforeConvert(PBObjLib.ConvertOption pOption, PBObjLib.Display aDisplay)
        {
        }

        public virtual void BeforeModeChange(ref bool bCancel)
        {
        }

        public virtual void BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
        {
        }

        public virtual void ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref PBObjLib.pbConnectEnum Retry, ref object MyDataset)
        {
        }

        /// <summary>
        /// Called whenever a display is about to become active, either because it was opened,
        /// because an already open display became active in the GUI, or because the application
        /// was reactivated after being hidden.
        /// </summary>
        /// <param name="aDisplay"></param>
        public virtual void DisplayActivate(PBObjLib.Display aDisplay)
        {
            // Creates the per-display entry on first activation in AC view mode; in the
            // single-window mode it only makes sure the control exists.
            if (aDisplay != null && ShouldCreateDockWindowForDisplay(aDisplay))
            {
                DockWindowInfo di = GetInfoForDisplay(aDisplay, true);

                CreateUserControlIfNecessary(di);
            }
        }

        /// <summary>
        /// This will release the reference to the display as it is no longer in focus.
        /// </summary>
        /// <param name="aDisplay"></param>

        public virtual void DisplayDeactivate(PBObjLib.Display aDisplay)
        {
            // Releases the COM reference passed for this call; nulling the parameter has no effect
            // outside the method.
            Interop.ReleaseCOM(aDisplay);
            aDisplay = null; 
        }

        public virtual void NewDisplay(PBObjLib.Display aNewDisplay)
        {
        }

        public virtual void NewProcbook(PBObjLib.ProcBook aNewProcbook)
        {
        }

        public virtual void OnIdle()
        {
        }

        public virtual void OpenDisplay(PBObjLib.Display aDisplay)
        {
            // Same path as DisplayActivate, so whichever event comes first creates the entry and
            // control, and the other finds it already initted.
            if (aDisplay == null )
            {
                return;
            }
            if (ShouldCreateDockWindowForDisplay(aDisplay))
            {
                DockWindowInfo di = GetInfoForDisplay(aDisplay, true);

                CreateUserControlIfNecessary(di);
            }
        }

        public virtual void OpenProcbook(PBObjLib.ProcBook aProcbook)
        {
        }

        public virtual void ProcbookActivate(PBObjLib.ProcBook aProcbook)
        {
        }

        public virtual void ProcbookDeactivate(PBObjLib.ProcBook aProcbook)
        {
        }

        public virtual void TabWindowToolTipText(ref string ToolTip, PBObjLib.PBTabWindow TabWindow, int TabIndex)
        {
        }

        /// <summary>
        /// This is used to release any PB references as the display is closing.
        /// </summary>
        /// <param name="aDisplay">PB Display being terminated.</param>
        public virtual void TerminateDisplay(PBObjLib.Display aDisplay)
        {
            // The entry is removed before the display is released, because the dictionary lookup
            // needs the display object.
            RemoveInfoForDisplay(aDisplay);
            Interop.ReleaseCOM(aDisplay);
            aDisplay = null; 
            GC.Collect();
        }

        #endregion
    }
}
