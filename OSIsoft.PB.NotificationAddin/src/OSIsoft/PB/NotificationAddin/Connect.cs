using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Extensibility;
using System.Runtime.InteropServices;
using System.Resources;
using System.Globalization;
using Microsoft.Win32;
using PBObjLib;
using VBIDE;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Events;
using OSIsoft.PB.Utilities.Interfaces;
using OSIsoft.PB.Utilities.Exceptions;
using OSIsoft.PB.PINotifications;
using OSIsoft.PB.PINotificationsUtils;
using ConnectionPoint = OSIsoft.PB.Utilities.Events.ConnectionPoint;

namespace OSIsoft.PB.NotificationAddin
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class='IDTExtensibility2' />
    [Guid("164945E0-752A-4eb6-935E-67A9DD20AAEF")]
    [ProgId("OSIsoft.PB.NotificationAddin.Connect")]
    public class Connect : IDTExtensibility2, IDisposable, EPBDockWindow, IContactList, EApplication
    {
        #region Private Constants

        // Minimum Support AF library version
        private const int AFMajor = 2;
        private const int AFMinor = 0;
        private const int AFBuild = 4;
        private const int AFRevision = 2025;

        #endregion

        #region Private Fields

        private PBObjLib.Application application = null;
        private PBObjLib.PBDockWindow dockWindow = null;
        private PBObjLib.PBDockWindow contactsWindow = null;
        private UserControl compositeCtrl = null;
        private ContactListCtrl contactsCtrl = null;
        private IContactList contactList = null;
        private ResourceManager resMgr = null;
        private string notifications;
        private string notificationsView;
        private IAppSettings appSettings = new AppSettings("OSIsoft.PB.NotificationAddin.dll");
        private bool isDisposed;
        private bool init;  // track control creation
        private ConnectionPoint connDockWindow = null;
        private ConnectionPoint connApplication = null;

        #endregion
        #region Contructors

        /// <summary>Implements the constructor for the Add-in object. Place your initialization code within this method.</summary>
        public Connect()
        {
        }

        ~Connect()
        {
            Dispose(false);
        }

        #endregion
        #region IContactList

        #region Methods

        /// <summary>Add a node (TreeViewElement) list to display tree(s)</summary>
        /// <param name="sip">Contact value, normally a SIP that the communicator client requires</param>
        /// <param name="groupName">Group name</param>
        /// <param name="typ">Type of the group</param>
        /// <param name="contextGroup">The Notification context group name</param>
        [CLSCompliant(false)]
        public void Add(string sip, string groupName, NotificationGroupType typ, string contextGroup)
        {
            if (contactList != null) {
                contactList.Add(sip, groupName, typ, contextGroup);
            }
        }
        /// <summary>Add a group and its parent group to tree view</summary>
        /// <param name="groupName">Child contact group</param>
        /// <param name="typ">Child group type</param>
        /// <param name="parentGroup">Parent contact group</param>
        /// <param name="parentTyp">Parent group type</param>
        /// <param name="contextGroup">The Notification context group name</param>
        [CLSCompliant(false)]
        public void AddChildGroup(string groupName, NotificationGroupType typ, string parentGroup, NotificationGroupType parentTyp, string contextGroup)
        {
            if (contactList != null) {
                contactList.AddChildGroup(groupName, typ, parentGroup, parentTyp, contextGroup);
            }
        }
        /// <summary>Add a group and with its members to tree view</summary>
        /// <param name="sips">An array of contact values, normally the SIPs that the communicator client requires</param>
        /// <param name="groupName">Child contact group name</param>
        /// <param name="typ">Type of the group</param>
        /// <param name="contextGroup">The Notification context group name</param>
        [CLSCompliant(false)]
        public void AddGroup(string[] sips, string groupName, NotificationGroupType typ, string contextGroup)
        {
            if (contactList != null) {
                contactList.AddGroup(sips, groupName, typ, contextGroup);
            }
        }
        /// <summary>Clears the notifications list tree view; removes all nodes and groups</summary>
        /// <param name="contextGroup">Context group name</param>
        public void Clear(string contextGroup)
        {
            if (contactList != null) {
                contactList.Clear(contextGroup);
            }
        }
        /// <summary>Removes the specified contact from the specified group</summary>
        /// <param name="sip">The contact value (usually a SIP) to remove</param>
        /// <param name="groupName">The context group name to remove</param>
        /// <param name="contextGroup">Context group name</param>
        public void Remove(string sip, string groupName, string contextGroup)
        {
            if (contactList != null) {
                contactList.Remove(sip, groupName, contextGroup);
            }
        }
        /// <summary>Removes the specified group from tree view</summary>
        /// <param name="groupName">The group name to be removed.</param>
        /// <param name="contextGroup">Context group name</param>
        public void RemoveGroup(string groupName, string contextGroup)
        {
            if (contactList != null) {
                contactList.RemoveGroup(groupName, contextGroup);
            }
        }
        /// <summary>Visibility control of the outer tree view node</summary>
        /// <param name="visible">True will make the root node visible; False will make all its group nodes invisible</param>
        public void Show(bool visible)
        {
            if (contactList != null) {
                contactList.Show(visible);
            }
        }

        #endregion
        #region Properties

        /// <summary>Accessor for treeview tree nodes</summary>
        /// <returns>TreeNode collection</returns>
        public TreeNodeCollection Nodes
        {
            get
            {
                if (contactList != null) {
                    return contactList.Nodes;
                }
                return null;
            }
        }

        #endregion
        #endregion
        #region Implementation of Extensibility.IDTExtensibility2

        /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
        /// <param term='Application'>Root object of the host application.</param>
        /// <param term='ConnectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='AddInInst'>Object representing this Add-in.</param>
        /// <seealso class='IDTExtensibility2' />
        [CLSCompliant(false)]
        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref System.Array custom)
        {
            if (isDisposed)
                return;

            try {
                resMgr = new ResourceManager("OSIsoft.PB.PINotifications.Properties.Resources", typeof(OSIsoft.PB.PINotifications.NotifyCtl).Assembly);
                notifications = resMgr.GetString("IDS_NOTIFICATIONS");
                notificationsView = resMgr.GetString("IDS_NOTIFICATIONS_VIEW");
                application = (PBObjLib.Application)Application;

                bool bAFVersion = false;
                bool bANSDK = false;
                AddIn vbAddInInst = AddInInst as AddIn;
                if (vbAddInInst != null) {
                    // The host raises EApplication events only to the object assigned here, so
                    // without it the application event handlers never run.
                    vbAddInInst.Object = this;  // required for EApplication events
                }
                // verify the analytics SDK is available and that this is a ProcBook host application first
                try {
                    // bAFVersion holds the minimum AF version check result; an exception leaves
                    // it false and skips the notifications panel.
                    bANSDK = CheckForANSDK();
                    bAFVersion = CheckAFVersion();
                } catch (Exception) {
                }

                pbDockPosition Position = pbDockPosition.pbDockPositionLeft;    // default position is left

                // The add-in only builds panels inside a host whose Name is "PROCBOOK", compared
                // without regard to case; any other host is left untouched.
                if (application != null && application.Name.ToUpper(CultureInfo.CurrentCulture).CompareTo("PROCBOOK") == 0) {
                    // create contacts control, if applicable
                    if (MessengerFactory.IsCommunicatorInstalled()) {
                        CreateContactsWindow();
                    }

                    PBDockWindows panels = application.DockWindows;
                    // The notifications panel and the application event connection are only
                    // created when the analytics SDK check succeeded; otherwise only the contacts
                    // panel, if any, is added.
                    if (bAFVersion && bANSDK) {
                        connApplication = new ConnectionPoint(application, this, typeof(EApplication));
                        string[] filePath = INI.GetINIFiles(application);
                        int pos = 0;
                        // The dock position is stored in the INI file as the integer value of
                        // pbDockPosition; an entry that does not parse keeps the left default, and
                        // no range check is done before the cast.
                        if (int.TryParse(INI.ReadINIFiles("NotificationViewer", "Dock", "0", filePath), out pos)) {
                            Position = (pbDockPosition)pos;
                        }

                        // add new dockable window to procbook
                        dockWindow = (PBObjLib.PBDockWindow)panels.Add(pbDockWindowType.pbDockWindowTypeStandard, notifications, Position, false);
                        if (dockWindow != null) {
                            if (Position == pbDockPosition.pbDockPositionTop || Position == pbDockPosition.pbDockPositionBottom ||
                                Position == pbDockPosition.pbDockPositionFloating) {
                                if (Int32.TryParse(INI.ReadINIFiles("NotificationViewer", "Height", "0", filePath), out pos)) {
                                    if (pos > 0) {
                                        dockWindow.Height = pos;
                                    }
                                }
                            }
                            if (Position == pbDockPosition.pbDockPositionLeft || Position == pbDockPosition.pbDockPositionRight ||
                                Position == pbDockPosition.pbDockPositionFloating) {
                                // Width applies to left, right and floating panels and defaults to
                                // 295 when the INI file has no entry; a floating panel restores
                                // both height and width.
                                if (Int32.TryParse(INI.ReadINIFiles("NotificationViewer", "Width", 295.ToString(), filePath), out pos)) {
                                    if (pos > 0) {
                                        dockWindow.Width = pos;
                                    }
                                }
                            }
                            // Stays false until CreateNotificationCtrl runs, so the first Show
                            // event from the dock window builds the control exactly once.
                            init = false;   // no doc window control yet
                            // ConnectionPoint wires this class with the dock window's events;
                            // since we need to destroy the control ourselves, we create the connection
                            connDockWindow = new ConnectionPoint(dockWindow, this, typeof(EPBDockWindow));

                            // now determine if the control is to be open initially
                            if (INI.ReadINIFiles("NotificationViewer", "Visible", 0.ToString(), filePath).CompareTo("1") == 0) {
                                // open, leave visibilty settings alone
                                CreateNotificationCtrl(false);
                            }
                        }
                    }
                    // Releases the DockWindows collection right away so the add-in holds no extra
                    // COM reference to it after startup.
                    Marshal.ReleaseComObject(panels);
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='RemoveMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />      
        [CLSCompliant(false)]
        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref System.Array custom)
        {
            if (isDisposed)
                return;
            // cleanup
            try {
                // Event connections are cut first so no dock window or application event reaches
                // this object while its windows are torn down below.
                if (connDockWindow != null) {
                    connDockWindow.Dispose();
                    connDockWindow = null;
                }
                if (connApplication != null) {
                    connApplication.Dispose();
                    connApplication = null;
                }
                // Settings are saved before the windows are removed, while the panels and their
                // position, size and visibility can still be read.
                if (compositeCtrl != null) {
                    ((NotifyCtl)compositeCtrl).SaveINISettings();
                }
                if (contactsCtrl != null) {
                    contactsCtrl.SaveSettings(appSettings);
                }
                SaveSettings(appSettings);
                // Views and windows are removed from the host before the controls are disposed and
                // the COM references released; reversing the order would dispose controls the host
                // still shows.
                if (dockWindow != null && application != null) {
                    RemoveWindow(dockWindow, notificationsView);
                }
                if (contactsWindow != null) {
                    RemoveWindow(contactsWindow, resMgr.GetString("IDS_CONTACTS"));
                }
                if (compositeCtrl != null) {
                    compositeCtrl.Dispose();
                }
                if (contactsCtrl != null) {
                    contactsCtrl.Dispose();
                }
                if (dockWindow != null) {
                    Marshal.ReleaseComObject(dockWindow);
                }
                if (contactsWindow != null) {
                    Marshal.ReleaseComObject(contactsWindow);
                }
                if (application != null) {
                    Marshal.ReleaseComObject(application);
                }
                // Forces collection so released COM wrappers let go of the host objects before the
                // add-in unloads.
                GC.Collect();
            }
            catch (Exception) {
            }
        }
        /// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />		
        public void OnAddInsUpdate(ref System.Array custom)
        {
        }

        /// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being shut down.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref System.Array custom)
        {
        }

        /// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref System.Array custom)
        {
        }
             
        #endregion
        #region IDisposable
        
        /// <summary>Infrastructure. Releases all resources used by the object.</summary>
        public void Dispose()
        {
            // Do not change this code. 
            // Put cleanup code in the Dispose(bool) method.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        #region EApplication

        /// <summary>Occurs after the run mode of ProcBook has changed.</summary> 
        /// <param name="bRunMode">Run mode setting</param>
        public void AfterModeChange(bool bRunMode)
        {
        }
        /// <summary>Occurs just before the application attempts to connect to the PI Server.</summary>
        /// <param name="Server">Server</param>
        /// <param name="UserName">User name for the connection</param>
        /// <param name="Password">Password for the connection</param>
        /// <param name="ConnectionString">User-defined Connection string, used mainly for OLEDB connections</param>
        /// <param name="MyDataset">Dataset attached to the connection</param>
        public void BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }
        /// <summary>Occurs before a display is converted.</summary>
        /// <param name="pOption">Convert Option that the processing the event on can look at</param>
        /// <param name="aDisplay">Currently active display.</param>
        [CLSCompliant(false)]
        public void BeforeConvert(ConvertOption pOption, Display aDisplay)
        {
        }
        /// <summary>Occurs just before ProcBook changes its' run mode.  Cancel=True will cause ProcBook to remain in the current run mode</summary>
        /// <param name="bCancel">Cancels an action in certain 'BeforeXyz' CancelEvents, where event processing can be optionally canceled by passing a cancel Boolean parameter as True or False to the event</param>
        public void BeforeModeChange(ref bool bCancel)
        {
        }
        /// <summary>Occurs every time ProcBook does a node name mapping, when the run mode is in convert</summary>
        /// <param name="node">Node</param>
        /// <param name="Tag">Tag</param>
        /// <param name="bDefault">Default options</param>
        public void BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
        {
        }
        /// <summary>Occurs anytime an error is encountered during the startup connect process, or anytime the user right clicks on the procbook connection widget and selects Connect() or Disconnect()</summary>
        /// <param name="Server">Server</param>
        /// <param name="UserName">User name supplied to connect method or connect dialog box</param>
        /// <param name="Password">Password supplied to connect method or connect dialog box</param>
        /// <param name="ConnectionString">Connection string passed to OLEDB connections</param>
        /// <param name="Retry">Should procbook retry the connection attempt</param>
        /// <param name="MyDataset">Extra Dataset optionally used on connection attempt </param>
        [CLSCompliant(false)]
        public void ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }
        /// <summary>Occurs when a display becomes the active display; after the Display Activate event.</summary>
        /// <param name="aDisplay">Currently active display.</param>
        [CLSCompliant(false)]
        public void DisplayActivate(Display aDisplay)
        {
        } 
        /// <summary>Occurs when a display is no longer the active display.</summary>
        /// <param name="aDisplay">Recently deactivated display.</param>
        [CLSCompliant(false)]
        public void DisplayDeactivate(Display aDisplay)
        {
            // Forces a collection each time a display is deactivated so COM wrappers held by
            // managed code are freed without waiting for the garbage collector.
            GC.Collect();     // Force out COM objects
        } 
        /// <summary>Occurs after a new display has been created.</summary>
        /// <param name="aNewDisplay">Newly created display.</param>
        [CLSCompliant(false)]
        public void NewDisplay(Display aNewDisplay)
        {
        }
        /// <summary>Occurs after a new ProcBook has been created.</summary>
        /// <param name="aNewProcbook">Newly created procbook.</param>
        [CLSCompliant(false)]
        public void NewProcbook(ProcBook aNewProcbook)
        {
        }
        /// <summary>Occurs when the application processor is idle. This event is fired continuously while no other user interactions with the application are occurring.</summary>
        public void OnIdle()
        {
        }
        /// <summary>Occurs after a display has been opened.</summary>
        /// <param name="aDisplay">Opened display.</param>
        [CLSCompliant(false)]
        public void OpenDisplay(Display aDisplay)
        {
        }
        /// <summary>Occurs after a procbook has been opened.</summary>
        /// <param name="aProcbook">Opened Procbook.</param>
        [CLSCompliant(false)]
        public void OpenProcbook(ProcBook aProcbook)
        {
        }
        /// <summary>Occurs after a procbook becomes the active procbook procbook window.</summary>
        /// <param name="aProcbook">Currently active procbook.</param>
        [CLSCompliant(false)]
        public void ProcbookActivate(ProcBook aProcbook)
        {
        } 
        /// <summary>Occurs when a procbook is no longer the active procbook procbook window.</summary>
        /// <param name="aProcbook">Recently deactivated procbook.</param>
        [CLSCompliant(false)]
        public void ProcbookDeactivate(ProcBook aProcbook)
        {
        }
        /// <summary>Occurs when tab mouse hovers over a displays tab; Tip Text can be assigned.</summary>
        /// <param name="ToolTip">Tool tip text</param>
        /// <param name="TabWindow">Procbook structure of type PBTabWindow. Not used.</param>
        /// <param name="TabIndex">Index of tab where mouse hover occurred.</param>
        [CLSCompliant(false)]
        public void TabWindowToolTipText(ref string ToolTip, PBTabWindow TabWindow, int TabIndex)
        {
        }
        /// <summary>Occurs before a display is taken from the application window.</summary>
        /// <param name="aDisplay">Display being terminated.</param>
        [CLSCompliant(false)]
        public void TerminateDisplay(Display aDisplay)
        {
        }
        #endregion
        #region EPBPBDockWindow

        /// <summary>Sets the visibility of the dock window.</summary>
        /// <param term='Show'>True to open the window, False to hide it.</param>
        /// <param term='Pinned'>True to pin the window to the dock, False to allow floating.</param>
        void EPBDockWindow.Show(bool Show, bool Pinned)
        {
            // If a user clicks on the view, this event is triggered - to show the control
            if (!init & Show) {
                CreateNotificationCtrl(true);
            }
        }
        #endregion

        /// <summary>Infrastructure. Releases all resources used by the object.</summary>
        /// <param name="disposing">flag that indicates whether managed ressources should be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!isDisposed) {
                // If disposing equals true, dispose all managed and unmanaged resources.
                if (disposing) {
                    // Only the event connections are released here; controls, windows and the
                    // application reference are released in OnDisconnection.
                    if (connDockWindow != null) {
                        connDockWindow.Dispose();
                        connDockWindow = null;
                    }
                    if (connApplication != null) {
                        connApplication.Dispose();
                        connApplication = null;
                    }
                }
            }
            // Set even when disposing is false, so a call from the finalizer also marks the object
            // disposed and later OnConnection or OnDisconnection calls return at once.
            isDisposed = true;
        }

        #region Private Methods

        // check for minimum AF version
        private static bool CheckAFVersion()
        {
            bool bRetVal = false;
            OSIsoft.AF.PISystems systems = new OSIsoft.AF.PISystems();
            int Major, Minor, Build, Revision;
            Char[] splitter = {'.', ' '};
            String[] verParts = systems.Version.Split(splitter);
            // Needs at least four parts split on '.' or space; with fewer the version counts as
            // too old. A part that does not parse counts as 0.
            if (verParts.Length >= 4) {
                // Remember, Major.Minor.Build.Revision for AF
                if (!int.TryParse(verParts[0], out Major)) {
                    Major = 0;
                }
                if (!int.TryParse(verParts[1], out Minor)) {
                    Minor = 0;
                }
                if (!int.TryParse(verParts[2], out Build)) {
                    Build = 0;
                }
                if (!int.TryParse(verParts[3], out Revision)) {
                    Revision = 0;
                }
                if (Major > AFMajor) {
                    bRetVal = true;
                }
                else if (Major >= AFMajor) {
                    if (Minor > AFMinor) {
                        bRetVal = true;
                    }
                    else if (Minor >= AFMinor) {
                        if (Build > AFBuild) {
                            bRetVal = true;
                        }
                        else if (Build >= AFBuild && Revision >= AFRevision) {
                            bRetVal = true;
                        }
                    }
                }
            }
            return bRetVal;
        }

        private static bool CheckForANSDK()
        {
            bool bRetVal = false;
            try {
                // Reads the analytics install path from the local machine registry without write
                // access; if the key or value is missing the result is false.
                RegistryKey regAN = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PISystem\Analytics", false);
                if (regAN != null) {
                    object key = regAN.GetValue("CurrentInstallationPath");
                    if (key != null) {
                        StringBuilder sb = new StringBuilder(key.ToString());
                        // The file name is appended with no separator, so the registry path must
                        // already end with a backslash for the file check to succeed.
                        sb.Append(@"OSIsoft.PIAnalytics.SDK.dll");
                        if (File.Exists(sb.ToString())) {
                            bRetVal = true;
                        }
                        else if (GacUtil.IsAssemblyInGAC("OSIsoft.PIAnalytics.Common", "MSIL"))
                            bRetVal = true;
                    }
                }
            }
            catch (ArgumentException) {
            }
            catch (ObjectDisposedException) {
            }
            catch (System.Security.SecurityException) {
            }
            return bRetVal;
        }

        #region UI Methods
        private void CreateContactsWindow()
        {
            pbDockPosition Position = pbDockPosition.pbDockPositionRight; // default position
            int pos = 0;

            PBDockWindows panels = application.DockWindows;
            // add contact new dockable window
            if (appSettings != null && Int32.TryParse(appSettings.GetSetting("CONTACTS_POSITION", ((int)Position).ToString()), out pos)) {
                Position = (pbDockPosition)pos;
            }
            contactsWindow = (PBObjLib.PBDockWindow)panels.Add(pbDockWindowType.pbDockWindowTypeStandard, resMgr.GetString("IDS_CONTACTS"), Position, false);
            if (contactsWindow != null) {
                // add view
                try {
                    PBControlView view = contactsWindow.Views.Add(pbViewType.pbViewTypeControl, resMgr.GetString("IDS_CONTACTS")) as PBControlView;
                    if (view != null) {
                        // create control
                        contactsCtrl = view.CreateControl("OSIsoft.PB.PINotifications.ContactListCtrl") as ContactListCtrl;
                        // Throws if CreateControl returns something other than ContactListCtrl;
                        // the catch only handles COMException.
                        contactsCtrl.BindControl(application, contactsWindow, appSettings);
                        contactList = contactsCtrl;     // interface
                    }
                }
                catch (COMException) {
                }
                // restore contact control settings
                RestoreContactSettings(appSettings);
            }
        }
        private void RemoveWindow(PBDockWindow window, string view)
        {
            // A pinned window is hidden before its view and the window itself are removed from the
            // host.
            if (window.Pinned) {
                window.Visible = false;		// order is important!
            }
            PBViews procViews = window.Views;
            // remove the view first
            procViews.Remove(view);
            Interop.ReleaseCOM(procViews);
            PBDockWindows panels = application.DockWindows;
            // The window is removed by its Title, so two dock windows with the same title cannot
            // be told apart here.
            panels.Remove(window.Title);   // remove window by name
            Interop.ReleaseCOM(panels);
        }
        private void SaveSettings(IAppSettings settings)
        {
            if (contactsWindow != null) {
                settings.SetSettingValue(String.Empty, "CONTACTS_PINNED", contactsWindow.Pinned ? "1" : "0");
                settings.SetSettingValue(String.Empty, "CONTACTS_VISIBILITY", contactsWindow.Visible ? "1" : "0");
                settings.SetSettingValue(String.Empty, "CONTACTS_POSITION", ((int)contactsWindow.Position).ToString());
                settings.SetSettingValue(String.Empty, "CONTACTS_HEIGHT", contactsWindow.Height.ToString());
                settings.SetSettingValue(String.Empty, "CONTACTS_WIDTH", contactsWindow.Width.ToString());
                // Writes nothing, not even Save, when there is no contacts window, and stores the
                // flags as "1" and "0".
                settings.Save();
            }
        }
        private void RestoreContactSettings(IAppSettings settings)
        {
            try {
                if (settings == null) {
                    if (contactsCtrl != null) {
                        contactsCtrl.SetMessage(string.Format(CultureInfo.CurrentCulture, resMgr.GetString("IDS_ERROR_USERSETTINGS"), string.Empty), MessageTypes.Error);
                    }
                    return;
                }
                if (contactsWindow != null) {
                    int outVal = 0;
                    // A missing or unparseable width or height falls back to 300; unlike the
                    // notifications panel, zero or negative values are applied as stored.
                    if (Int32.TryParse(settings.GetSetting("CONTACTS_WIDTH", 300.ToString()), out outVal)) {
                        contactsWindow.Width = outVal;
                    }
                    else {
                        contactsWindow.Width = 300;
                    }
                    if (Int32.TryParse(settings.GetSetting("CONTACTS_HEIGHT", 300.ToString()), out outVal)) {
                        contactsWindow.Height = outVal;
                    }
                    else {
                        contactsWindow.Height = 300;
                    }
                    // Only "1" makes the window visible or pinned; the defaults are hidden and
                    // pinned.
                    if (Int32.TryParse(settings.GetSetting("CONTACTS_VISIBILITY", "0"), out outVal)) {
                        contactsWindow.Visible = outVal == 1 ? true : false;
                    }
                    if (Int32.TryParse(settings.GetSetting("CONTACTS_PINNED", "1"), out outVal)) {
                        contactsWindow.Pinned = outVal == 1 ? true : false;
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException comExc) {
                if (contactsCtrl != null) {
                    contactsCtrl.SetMessage(string.Format(CultureInfo.CurrentCulture, resMgr.GetString("IDS_ERROR_USERSETTINGS"), comExc.Message), MessageTypes.Error);
                }
            }
        }
        private void CreateNotificationCtrl(bool leaveVisibilitySettings)
        {
            try {
                // Set before Views.Add because adding the view raises the dock window Show event,
                // which would otherwise call back into this method.
                init = true;    // prevent re-entry because of control creation event inside
                PBControlView view = dockWindow.Views.Add(pbViewType.pbViewTypeControl, notificationsView) as PBControlView;
                if (view != null) {
                    compositeCtrl = (UserControl)view.CreateControl("OSIsoft.PB.PINotifications.NotifyCtl");
                    if (compositeCtrl != null) {
                        ((NotifyCtl)compositeCtrl).BindControl(application, dockWindow, leaveVisibilitySettings);
                    }
                }
            }
            catch (Exception) {
            }
        }
        #endregion
        #endregion
    }
}
