/*
 * Hosts a notification viewer inside a host dock window as a COM-visible control and links viewer
 * selections to the host's displays. BindControl must run first: it stores the application and
 * dock window and restores viewer settings from INI files, which SaveINISettings writes back. On
 * each selection the contact list is filled, and GetRulesToUpdate splits the selection into
 * notifications that need a new trend display and subscribed contents that name ProcBook files,
 * dropping any whose display is already open. OpenSelectedDisplays opens them, and
 * UpdateSymbolTimes applies the selected time range, converted to each data server's time zone
 * when a display asks for that.
 */
using System;
using OSIsoft.PB.Utilities;
using System.Collections.Generic;
using OSIsoft.PB.PINotificationsUtils;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using PBObjLib;
using OSIsoft.AF;
using OSIsoft.AF.Notification;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Time;
using OSIsoft.AN.UI;
using OSIsoft.AN.Notification;
using PISDK;
using PITimeServer;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.DirectoryServices;
using OSIsoft.AF.Diagnostics;
using System.Globalization;

namespace OSIsoft.PB.PINotifications
{
    /// <summary>
    /// Exposed to COM under a fixed class ID and ProgID with no generated class interface, so hosts
    /// reach it only through INotifyCtl and the registry entries that RegisterClass writes.
    /// </summary>
    [Guid("B9DD5A36-B93F-4cfe-9201-895D8C335F03")]
    [ProgId("OSIsoft.PB.PINotifications.NotifyCtl")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(INotifyCtl))]
    public class NotifyCtl : UserControl, INotifyCtl
    {

        private enum pbRefreshType
        {
            pbServer,
            pbDatabase,
            pbNotification,
        };

        /// <summary>
        /// Entry point to the known PI Systems; only its DefaultPISystem is used, at load and on
        /// reconnect.
        /// </summary>
        private OSIsoft.AF.PISystems m_systems;
        /// <summary>
        /// Formatter reused by UpdateSymbolTimes to render the selected start and end in a data
        /// server's own time zone; its clock, zone and reference time are set again before each
        /// string is read.
        /// </summary>
        private DynamicTimeClass m_timeFormatter;
        private PBObjLib.Application m_appl;
        /// <summary>
        /// Looks up the IDS_ strings of the embedded resource table; several methods test it for
        /// null because a failure earlier in the constructor's try block leaves it unset.
        /// </summary>
        private ResourceManager m_RM;
        /// <summary>
        /// Temporary directories created by DownloadFile, one per downloaded file; Dispose deletes
        /// each of them.
        /// </summary>
        private List<string> m_slTempPaths;
        /// <summary>
        /// Created only at the end of the Load handler and read by UpdateSymbolTimes to look up a
        /// data server by name for its clock and time zone.
        /// </summary>
        private PISDKClass m_pisdk;
        /// <summary>
        /// Dock window that hosts this control; its position, size, pinning and visibility go to
        /// and from the INI files, and its title shows the active instance count.
        /// </summary>
        private PBObjLib.PBDockWindow m_ParentDock;
        /// <summary>
        /// Filled by GetRulesToUpdate on each selection and consumed by OpenSelectedDisplays:
        /// notifications that still need a new trend display, after those with ProcBook contents
        /// and those with an open display are removed.
        /// </summary>
        private AFNamedCollectionList<AFNotification> m_SelectedNotificationList;
        /// <summary>
        /// Companion to m_SelectedNotificationList: subscribed contents that name ProcBook files
        /// and have no matching open display.
        /// </summary>
        private AFNamedCollectionList<AFNotificationContent> m_SelectedContentList;
        /// <summary>
        /// Contact list published by the notification add-in; null when the add-in lookup fails, in
        /// which case SendToFindList adds no contacts.
        /// </summary>
        private OSIsoft.PB.Utilities.Interfaces.IContactList contactList;
        /// <summary>
        /// Contacts dock window found by its localized title; SaveINISettings releases and clears
        /// it, after which SetMenuVisible hides the contacts menu items.
        /// </summary>
        private PBObjLib.PBDockWindow contactWindow;
        private bool m_bInitialized;
        /// <summary>
        /// True while the viewer receives live updates; the pause button flips it together with its
        /// icon and tooltip.
        /// </summary>
        private bool m_bUpdatesRunning;
        /// <summary>
        /// INI files loaded once, on the first RestoreINISettings; SaveINISettings writes only to
        /// the first of them and does nothing while this is null.
        /// </summary>
        private string[] m_INIFiles;
        /// <summary>
        /// INI section that holds every viewer setting this control reads and writes.
        /// </summary>
        private const string VIEWER_SECTION = "NotificationViewer";
        /// <summary>
        /// Set once SetNotifications succeeds; while false, a load failure leaves the reconnect
        /// menu item visible.
        /// </summary>
        private bool m_bIsConnected;

        /// <summary>
        /// Creates the child controls, then the AF and formatting helpers; a failure inside the try
        /// block is only traced, so every field assigned after the failing line stays null.
        /// </summary>
        public NotifyCtl()
        {
            InitializeComponent();

            try
            {
                // Points F1 help at the product help file; the help button later calls ShowHelp
                // with this same provider.
                this.helpProvider1.HelpNamespace = OSIsoft.PB.Utilities.Help.GetHelpFile(false);

                m_systems = new OSIsoft.AF.PISystems();
                m_timeFormatter = new DynamicTimeClass();
                m_slTempPaths = new List<string>();
                m_SelectedContentList = new AFNamedCollectionList<AFNotificationContent>();
                m_SelectedNotificationList = new AFNamedCollectionList<AFNotification>();

                // Base name of the embedded resource table that holds the IDS_ strings used for
                // status, title and menu texts.
                m_RM = new ResourceManager("OSIsoft.PB.PINotifications.Properties.Resources", typeof(NotifyCtl).Assembly);

                m_bInitialized = false;
                // The viewer starts with live updates on, matching the Pause icon that
                // InitializeComponent gives the pause button.
                m_bUpdatesRunning = true;
                m_bIsConnected = false;

                // Lets the viewer accept search criteria, although InitializeComponent hides its
                // search box.
                this.piNotificationViewer1.AllowSettingSearchCriteria = true;

            }
            catch (Exception excep)
            {
                OSIsoft.AF.Diagnostics.AFTrace.TraceEvent(excep);
            }
        }

        /// <summary>
        /// Run by .NET COM registration for this class with the full registry path of its CLSID
        /// key; it expects that key and its InprocServer32 subkey to exist already, since both are
        /// opened rather than created.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterClass(string key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open the CLSID\{guid} key for write access
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // And create the 'Control' key - this allows it to show up in
            // the ActiveX control container 
            k.CreateSubKey("Control").Close();

            // Next create the CodeBase entry - needed if not string named and GACced.
            Microsoft.Win32.RegistryKey inprocServer = k.OpenSubKey("InprocServer32", true);
            inprocServer.SetValue("CodeBase", System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            inprocServer.Close();

            // Finally close the main key
            k.Close();
        }

        /// <summary>
        /// Counterpart run when the assembly is unregistered for COM; it removes the Control subkey
        /// that RegisterClass added.
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterClass(string key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open HKCR\CLSID\{guid} for write access
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // Delete the 'Control' key, but don't throw an exception if it does not exist
            k.DeleteSubKey("Control", false);

            // Next open up InprocServer32
            k.OpenSubKey("InprocServer32", true);

            // And delete the CodeBase key, again not throwing if missing 
            k.DeleteSubKey("CodeBase", false);

            // Finally close the main key
            k.Close();
        }

        /// <summary>
        /// Binds the control to the host application and its dock window, finds the contacts pane by its
        /// title and the contact list that the add-in publishes as its object, then restores the viewer
        /// settings from the INI files.
        /// </summary>
        public void BindControl(PBObjLib.Application app, PBObjLib.PBDockWindow dockWindow, bool bLeaveVisibilitySettings)
        {
            // Stored before anything else because RestoreINISettings, called below, reports an
            // error and does nothing while either is null.
            m_appl = app;
            m_ParentDock = dockWindow;
            try
            {
                // If either lookup throws, the catch only traces it and leaves contactWindow or
                // contactList null, which keeps the contacts menu items and contact list filling
                // switched off.
                contactWindow = app.DockWindows.Item(m_RM.GetString("IDS_CONTACTS"));
                // The add-in exposes its contact list through its Object property; the as-cast
                // yields null when that object is not an IContactList.
                contactList = ((VBIDE.Addins)app.Addins).Item("OSIsoft.PB.NotificationAddin.Connect").Object as OSIsoft.PB.Utilities.Interfaces.IContactList;
            }
            catch (Exception excep)
            {
                OSIsoft.AF.Diagnostics.AFTrace.TraceEvent(excep);
            }
            RestoreINISettings(bLeaveVisibilitySettings);
            m_bInitialized = true;
        }

        #region Properties
        /// <summary>
        /// Returns null once the control is disposed, so a COM caller holding a stale reference
        /// gets no host object.
        /// </summary>
        public PBObjLib.Application Application
        {
            get
            {
                if (this.IsDisposed)
                    return null;

                return m_appl;
            }
        }

        /// <summary>
        /// Dock window passed to BindControl, or null after disposal.
        /// </summary>
        public PBObjLib.PBDockWindow ParentDW
        {
            get
            {
                if (this.IsDisposed)
                    return null;

                return m_ParentDock;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Temporary download directories are deleted on both the disposing and the finalizer path
        /// because they live on disk; only the designer components depend on disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_pisdk = null;
            m_timeFormatter = null;

            if (m_slTempPaths != null)
            {
                foreach (string sTempPath in m_slTempPaths)
                {
                    OSIsoft.PB.PINotificationsUtils.IO.DeleteDirectory(sTempPath);
                }
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Routes a message to the viewer's status bar: bIsError true shows it as an error, false
        /// as a warning.
        /// </summary>
        private void SetStatus(string sMessage, bool bIsError)
        {
            if (bIsError)
            {
                this.piNotificationViewer1.SetError(sMessage);
            }
            else
            {
                this.piNotificationViewer1.SetWarning(sMessage);
            }

        }

        /// <summary>
        /// Same as the string overload but shows the exception's message and also writes the
        /// exception to the AF trace.
        /// </summary>
        private void SetStatus(Exception ex, bool bIsError)
        {
            if (bIsError)
            {
                this.piNotificationViewer1.SetError(ex.Message);
            }
            else
            {
                this.piNotificationViewer1.SetWarning(ex.Message);
            }
            OSIsoft.AF.Diagnostics.AFTrace.TraceEvent(ex);
        }

        /// <summary>
        /// Takes the server part of a tag path that starts with two backslashes. Example:
        /// \\srv1\sinusoid gives iPos 6 and Substring(2, 4) = srv1; a path without the leading
        /// pair, or with an empty server part such as \\\tag (iPos 2), gives an empty string.
        /// </summary>
        private string GetServerName(string sTagName)
        {
            string sRetVal = "";

            if ((null != sTagName) && sTagName.StartsWith(@"\\"))
            {
                int iPos = sTagName.IndexOf(@"\", 2);
                if (iPos > 2)
                {
                    sRetVal = sTagName.Substring(2, iPos - 2);
                }
            }

            return sRetVal;
        }

        /// <summary>
        /// Applies a time range to one display, first to the display as a whole and then, when the
        /// display shows each server's own time zone, to each symbol with the range rewritten in
        /// that symbol's server zone. A range whose start is after its end collapses to a
        /// zero-length range at the end time. The Modified flag is saved first and put back after
        /// the updates, and Refresh and the cursor reset run in finally.
        /// </summary>
        private void UpdateSymbolTimes(OSIsoft.AF.Time.AFTimeRange timerange, PBObjLib.Display pbDisplay)
        {
            if (pbDisplay == null)
                return;

            Symbols pbSymbols = pbDisplay.Symbols;
            try
            {
                bool bModified = pbDisplay.Modified;
                StringBuilder sbStart = new StringBuilder();
                StringBuilder sbEnd = new StringBuilder();
                StringBuilder sbServer = new StringBuilder();
                bool bHadSelected = false;
                PBObjLib.Symbol pbSymbol = null;
                int i = 0;

                Cursor = Cursors.WaitCursor;

                // Element 0 is a placeholder so that alSelection[i] lines up with the 1-based
                // symbol index i used by Symbols.Item.
                ArrayList alSelection = new ArrayList();
                alSelection.Add(false);
                // The selection is recorded and cleared before the display-level SetTimeRange and
                // restored after it; bHadSelected makes the restore run only when this recording
                // loop ran.
                if (pbDisplay.SelectedSymbols.Count > 0)
                {
                    bHadSelected = true;
                    for (i = 1; i <= pbSymbols.Count; i++)
                    {
                        pbSymbol = (PBObjLib.Symbol)pbSymbols.Item(i);
                        alSelection.Add(pbSymbol.Selected);
                        if (pbSymbol.Selected)
                            pbSymbol.Selected = false;
                    }
                }

                // Example: start 10:00 with end 08:00 sets both ends to 08:00; start 08:00 with
                // end 10:00 passes through unchanged.
                if (timerange.StartTime > timerange.EndTime)
                {
                    pbDisplay.SetTimeRange(timerange.EndTime.ToString(), timerange.EndTime.ToString());
                }
                else
                {
                    pbDisplay.SetTimeRange(timerange.StartTime.ToString(), timerange.EndTime.ToString());
                }

                if (bHadSelected)
                {
                    for (i = 1; i <= pbSymbols.Count; i++)
                    {
                        pbSymbol = (PBObjLib.Symbol)pbSymbols.Item(i);
                        if ((bool)alSelection[i] == true)
                            pbSymbol.Selected = true;
                    }
                }

                // Per-symbol pass for displays in server time zone mode; htList caches the
                // converted range per upper-cased server name, so symbols on srv1 and SRV1 share
                // one formatting.
                if (pbDisplay.DisplayServerTimeZone)
                {
                    Hashtable htList = new Hashtable();
                    for (i = 1; i <= pbSymbols.Count; i++)
                    {
                        try
                        {
                            pbSymbol = (PBObjLib.Symbol)pbSymbols.Item(i);
                            if (pbDisplay.DisplayServerTimeZone == false)
                            {
                                if (timerange.StartTime > timerange.EndTime)
                                {
                                    pbSymbol.SetTimeRange(timerange.EndTime.ToString(), timerange.EndTime.ToString());
                                }
                                else
                                {
                                    pbSymbol.SetTimeRange(timerange.StartTime.ToString(), timerange.EndTime.ToString());
                                }
                            }
                            else
                            {
                                // Symbols with no tags get the plain range below; otherwise the
                                // server is taken from the first tag's path only.
                                if (pbSymbol.PtCount > 0)
                                {
                                    sbServer.Remove(0, sbServer.Length);
                                    sbServer.Append(GetServerName(pbSymbol.GetTagName(1)));
                                    if (sbServer.Length > 0)
                                    {
                                        OSIsoft.PB.PINotificationsUtils.Time.TimeRange oRange = (OSIsoft.PB.PINotificationsUtils.Time.TimeRange)htList[sbServer.ToString().ToUpper()];
                                        // A cache miss means this is the first symbol for that
                                        // server: the formatter is given the server's clock and
                                        // zone and renders the start, is set up again for the end,
                                        // and the pair is cached before being applied.
                                        if (null == oRange)
                                        {
                                            Server oServerInfo = m_pisdk.Servers[sbServer.ToString()];
                                            m_timeFormatter.SetClockSource((IClockSource)oServerInfo);
                                            m_timeFormatter.TimeZoneInfo = oServerInfo.PITimeZoneInfo;
                                            m_timeFormatter.ReferenceTime = (PITime)timerange.StartTime.PITime;
                                            sbStart.Remove(0, sbStart.Length);
                                            sbEnd.Remove(0, sbEnd.Length);
                                            sbStart.Append(m_timeFormatter.OutputString);
                                            m_timeFormatter.SetClockSource((IClockSource)oServerInfo);
                                            m_timeFormatter.TimeZoneInfo = oServerInfo.PITimeZoneInfo;
                                            m_timeFormatter.ReferenceTime = (PITime)timerange.EndTime.PITime;
                                            sbEnd.Append(m_timeFormatter.OutputString);
                                            htList.Add(sbServer.ToString().ToUpper(), new OSIsoft.PB.PINotificationsUtils.Time.TimeRange(sbStart.ToString(), sbEnd.ToString()));
                                            if (timerange.StartTime > timerange.EndTime)
                                            {
                                                pbSymbol.SetTimeRange(sbEnd.ToString(), sbEnd.ToString());
                                            }
                                            else
                                            {
                                                pbSymbol.SetTimeRange(sbStart.ToString(), sbEnd.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (timerange.StartTime > timerange.EndTime)
                                            {
                                                pbSymbol.SetTimeRange(oRange.EndTime, oRange.EndTime);
                                            }
                                            else
                                            {
                                                pbSymbol.SetTimeRange(oRange.StartTime, oRange.EndTime);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A tag path without a server part gets the unconverted
                                        // range and a warning naming the symbol, and the loop goes
                                        // on.
                                        if (timerange.StartTime > timerange.EndTime)
                                        {
                                            pbSymbol.SetTimeRange(timerange.EndTime.ToString(), timerange.EndTime.ToString());
                                        }
                                        else
                                        {
                                            pbSymbol.SetTimeRange(timerange.StartTime.ToString(), timerange.EndTime.ToString());
                                        }
                                        SetStatus(String.Format(m_RM.GetString("IDS_ERROR_TIMEZONESERVER"), pbSymbol.Name), false);
                                    }
                                }
                                else
                                {
                                    if (timerange.StartTime > timerange.EndTime)
                                    {
                                        pbSymbol.SetTimeRange(timerange.EndTime.ToString(), timerange.EndTime.ToString());
                                    }
                                    else
                                    {
                                        pbSymbol.SetTimeRange(timerange.StartTime.ToString(), timerange.EndTime.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception excep)
                        {
                            // A failure on one symbol is reported with its name when known and
                            // does not stop the remaining symbols.
                            if (pbSymbol != null)
                            {
                                SetStatus(String.Format(m_RM.GetString("IDS_ERROR_SYMBOL"), pbSymbol.Name, excep.Message), true);
                            }
                            else
                            {
                                SetStatus(excep.Message, true);
                            }
                            OSIsoft.AF.Diagnostics.AFTrace.TraceEvent(excep);
                        }
                    }
                }
                //Set this back to the way it was
                pbDisplay.Modified = bModified;
            }
            catch (Exception ex)
            {
                SetStatus(ex, true);
            }
            finally
            {
                // Runs even after an error, so partly applied ranges are redrawn and the wait
                // cursor is cleared.
                pbDisplay.Refresh();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the to-open lists from the viewer's selection and returns true when anything is
        /// left to open, which enables the open button. Duplicates are dropped, BuildContentList
        /// moves notifications with ProcBook contents into the content list, and each open display
        /// then removes at most one matching notification and one matching content by UniqueID.
        /// Example: selecting N1 with a subscribed .PDI content C1, and N2 while N2's display is
        /// open, leaves only C1 and returns true.
        /// </summary>
        private bool GetRulesToUpdate()
        {
            bool bRetVal = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (m_appl != null && m_SelectedContentList != null && m_SelectedNotificationList != null)
                {
                    m_SelectedNotificationList.Clear();
                    m_SelectedContentList.Clear();
                    foreach (NotificationViewerSelectedItem oItem in this.piNotificationViewer1.SelectedItems)
                    {
                        // A notification can appear in several selected rows, so only its first
                        // occurrence is kept.
                        if (!m_SelectedNotificationList.Contains(oItem.Notification))
                        {
                            m_SelectedNotificationList.Add(oItem.Notification);
                        }
                    }

                    BuildContentList(m_SelectedNotificationList, m_SelectedContentList);

                    PBObjLib.Displays pbDisplays = null;
                    Display pbDisplay = null;

                    pbDisplays = m_appl.Displays;
                    for (int i = 1; i <= pbDisplays.Count; i++)
                    {
                        pbDisplay = pbDisplays.Item(i);
                        // Walks backwards so Remove does not shift entries still to be checked;
                        // break stops after the first match for this display.
                        for (int j = m_SelectedNotificationList.Count - 1; j >= 0; j--)
                        {
                            if ((OSIsoft.PB.PINotificationsUtils.Displays.MatchDisplayID(pbDisplay, m_SelectedNotificationList[j].UniqueID)))
                            {
                                m_SelectedNotificationList.Remove(m_SelectedNotificationList[j]);
                                break;
                            }
                        }
                        for (int j = m_SelectedContentList.Count - 1; j >= 0; j--)
                        {
                            if ((OSIsoft.PB.PINotificationsUtils.Displays.MatchDisplayID(pbDisplay, m_SelectedContentList[j].UniqueID)))
                            {
                                m_SelectedContentList.Remove(m_SelectedContentList[j]);
                                break;
                            }
                        }
                    }// for
                }//if appl

                if (m_SelectedNotificationList.Count > 0 || m_SelectedContentList.Count > 0)
                {
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                SetStatus(ex, true);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return bRetVal;
        }

        /// <summary>
        /// Reads each viewer setting with a default and applies it: display mode and its time
        /// range, instance-level view, dock visibility and pinning, then the title count. A parse
        /// failure, such as a non-numeric DisplayMode or TimeSpan, lands in the catch, which shows
        /// an error and skips the remaining settings.
        /// </summary>
        private void RestoreINISettings(bool bLeaveVisibilitySettings)
        {
            try
            {
                if (m_appl != null && null != m_ParentDock)
                {
                    if (m_INIFiles == null)
                    {
                        m_INIFiles = OSIsoft.PB.Utilities.INI.GetINIFiles(m_appl);
                    }

                    string sSection = VIEWER_SECTION;
                    string sKey = "DisplayMode";

                    string sStart, sEnd, sRange, sInstance, sPinned, sVisible;
                    OSIsoft.AN.UI.NotificationViewerDisplayMode newDisplayMode = OSIsoft.AN.UI.NotificationViewerDisplayMode.UpcomingNotifications;
                    // GetHashCode of an enum value returns its underlying integer, so the default
                    // is UpcomingNotifications as a number; SaveINISettings stores the mode the
                    // same way.
                    int iDisplayMode = newDisplayMode.GetHashCode();
                    string sDisplayMode = OSIsoft.PB.Utilities.INI.ReadINIFiles(sSection, sKey, iDisplayMode.ToString(), m_INIFiles);
                    sStart = OSIsoft.PB.Utilities.INI.ReadINIFiles(VIEWER_SECTION, "StartRange", "", m_INIFiles);
                    sEnd = OSIsoft.PB.Utilities.INI.ReadINIFiles(VIEWER_SECTION, "EndRange", "", m_INIFiles);
                    sRange = OSIsoft.PB.Utilities.INI.ReadINIFiles(VIEWER_SECTION, "TimeSpan", "", m_INIFiles);

                    sInstance = OSIsoft.PB.Utilities.INI.ReadINIFiles(VIEWER_SECTION, "InstanceLevelView", "1", m_INIFiles);
                    sPinned = OSIsoft.PB.Utilities.INI.ReadINIFiles(VIEWER_SECTION, "Pinned", "1", m_INIFiles);
                    sVisible = OSIsoft.PB.Utilities.INI.ReadINIFiles(VIEWER_SECTION, "Visible", "0", m_INIFiles);

                    iDisplayMode = int.Parse(sDisplayMode);

                    switch (iDisplayMode)
                    {
                        // Custom mode needs both saved ends; if either is missing the viewer falls
                        // back to its default history view with a warning.
                        case (int)OSIsoft.AN.UI.NotificationViewerDisplayMode.Custom:
                            if ((sStart.Length < 1) || (sEnd.Length < 1))
                            {
                                piNotificationViewer1.DisplayHistory();
                                SetStatus(m_RM.GetString("IDS_WARNING_NOTIMERANGE"), false);
                            }
                            else
                            {
                                AFTime dummyTime = new AFTime(sStart);
                                AFTime dummyTimeEnd = new AFTime(sEnd);
                                piNotificationViewer1.DisplayHistory(sStart, sEnd);
                            }
                            break;
                        // TimeSpan holds ticks as written by SaveINISettings; for example
                        // 36000000000 ticks rebuild a one-hour span.
                        case (int)OSIsoft.AN.UI.NotificationViewerDisplayMode.ActiveInstances:
                            if (sRange.Length < 1)
                            {
                                this.piNotificationViewer1.DisplayHistory();
                                SetStatus(m_RM.GetString("IDS_WARNING_NOTIMESPAN"), false);
                            }
                            else
                            {
                                this.piNotificationViewer1.DisplayHistory(new TimeSpan(Convert.ToInt64(sRange)));
                            }
                            break;
                        // Upcoming notifications and any unknown mode number both use the default
                        // history view.
                        case (int)OSIsoft.AN.UI.NotificationViewerDisplayMode.UpcomingNotifications:
                        default:
                            piNotificationViewer1.DisplayHistory();
                            break;
                    }

                    // Only the exact string 1 turns instance-level view on; the default read above
                    // is 1.
                    if (sInstance.CompareTo("1") == 0)
                        piNotificationViewer1.InstanceLevelView = true;
                    else
                        piNotificationViewer1.InstanceLevelView = false;

                    // With bLeaveVisibilitySettings false, a saved Visible of 1 shows the dock
                    // window; a saved 0 never hides it here.
                    if (!bLeaveVisibilitySettings)
                    {
                        if (sVisible.CompareTo("1") == 0)
                        {
                            m_ParentDock.Visible = true;
                        }
                    }

                    // Pinning is applied only to a visible window that is not floating; the value
                    // is trimmed, so a saved 1 with surrounding spaces still pins.
                    if (m_ParentDock.Position != PBObjLib.pbDockPosition.pbFloat && m_ParentDock.Visible)
                    {
                        m_ParentDock.Pinned = (sPinned.Trim() == "1" ? true : false);
                    }

                    UpdateTitleCount();
                }
                else
                {
                    SetStatus(m_RM.GetString("IDS_ERROR_APPLICATIONNOTSET"), true);
                }


            }
            catch (Exception excep)
            {
                SetStatus(excep, true);
            }
        }


        /// <summary>
        /// Writes the dock position, size, display mode and its range, pinning, instance view and
        /// visibility to the first INI file, then releases the contacts window's COM reference. It
        /// does nothing once disposed or while no INI file list has been loaded, and errors are
        /// shown as warnings.
        /// </summary>
        public void SaveINISettings()
        {
            if (this.IsDisposed)
                return;

            try
            {
                if (m_INIFiles != null)
                {
                    if (m_INIFiles.Length > 0)
                    {
                        OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "Dock", ((int)m_ParentDock.Position).ToString(), m_INIFiles[0]);
                        OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "Height", m_ParentDock.Height.ToString(), m_INIFiles[0]);
                        OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "Width", m_ParentDock.Width.ToString(), m_INIFiles[0]);

                        OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "DisplayMode", this.piNotificationViewer1.DisplayMode.GetHashCode().ToString(), m_INIFiles[0]);

                        // Only the range belonging to the current mode is written; the keys of the
                        // other mode are left untouched.
                        if (this.piNotificationViewer1.DisplayMode == AN.UI.NotificationViewerDisplayMode.ActiveInstances)
                        {
                            OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "TimeSpan", this.piNotificationViewer1.SpecifiedTimeSpan.Ticks.ToString(), m_INIFiles[0]);
                        }
                        else if (this.piNotificationViewer1.DisplayMode == AN.UI.NotificationViewerDisplayMode.Custom)
                        {
                            OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "StartRange", this.piNotificationViewer1.StartTime, m_INIFiles[0]);
                            OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "EndRange", this.piNotificationViewer1.EndTime, m_INIFiles[0]);
                        }

                        OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "Pinned", (m_ParentDock.Pinned) ? "1" : "0", m_INIFiles[0]);
                        OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "InstanceLevelView", (this.piNotificationViewer1.InstanceLevelView) ? "1" : "0", m_INIFiles[0]);
                        OSIsoft.PB.Utilities.INI.SetINIString(VIEWER_SECTION, "Visible", (m_ParentDock.Visible) ? "1" : "0", m_INIFiles[0]);

                        // After this release contactWindow is null, so later SetMenuVisible calls
                        // hide the contacts items and the toggle handler does nothing.
                        if (contactWindow != null)
                        {
                            Marshal.ReleaseComObject(contactWindow);
                            contactWindow = null;
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                SetStatus(excep, false);
            }
        }


        /// <summary>
        /// Downloads a file-valued content into a new unique temporary directory under the
        /// content's name, marks it read-only and records the directory for deletion at dispose.
        /// Returns the full path, or an empty string when the content is null or its value is not
        /// an AFFile, the latter with an error status. Each call makes a new directory, so
        /// downloading the same content twice yields two copies.
        /// </summary>
        private string DownloadFile(AFNotificationContent aContent)
        {
            string sDirName;
            string sFullPath = "";

            if (null != aContent)
            {
                AFFile afFile = aContent.Attribute.GetValue().Value as AFFile;
                if (afFile != null)
                {
                    sDirName = OSIsoft.PB.PINotificationsUtils.IO.CreateUniqueTempDirectory();
                    sFullPath = sDirName + @"\" + aContent.Name;

                    afFile.Download(sFullPath);
                    File.SetAttributes(sFullPath, FileAttributes.ReadOnly);

                    m_slTempPaths.Add(sDirName);
                }
                else if (m_RM != null)
                {
                    SetStatus(String.Format(m_RM.GetString("IDS_ERROR_NOFILE"), aContent.Name), true);
                }
            }
            return sFullPath;
        }


        /// <summary>
        /// Gives the attribute reference string for a trend by prefixing AF2. to the object's AF
        /// path; a null object gives an empty string and an error status.
        /// </summary>
        private string BuildAFPath(AFObject aObject)
        {
            string attributePath;

            if (null != aObject)
            {
                attributePath = "AF2." + aObject.GetPath();
            }
            else
            {
                attributePath = "";
                string msg = OSIsoft.PB.PINotifications.Properties.Resources.IDS_ERROR_NO_ATTRIBUTE_PATH;
                SetStatus(msg, true);
            }
            return attributePath;
        }


        /// <summary>
        /// Opens everything GetRulesToUpdate left in the two lists. Each notification gets a new
        /// display tagged with its UniqueID, holding one trend of the rule's input and output
        /// attributes that have a data reference; each content is resolved to a file name or text
        /// and opened as a ProcBook when it ends in .PIW, otherwise as a display tagged with the
        /// content's UniqueID. Each item has its own try, so one failure is reported and the others
        /// still open.
        /// </summary>
        private void OpenSelectedDisplays(OSIsoft.AF.Time.AFTimeRange timerange)
        {
            AFAttributeList afaInput;
            AFAttributeList afaOutput;
            List<string> lTemp;
            ArrayList alAttributes = new ArrayList();
            Display pbDisplay;
            StringBuilder sbTemp = new StringBuilder();

            Cursor = Cursors.WaitCursor;
            sbTemp = new StringBuilder();
            piNotificationViewer1.ClearStatus();
            try
            {
                foreach (AFNotification oNotification in m_SelectedNotificationList)
                {
                    afaInput = oNotification.Analysis.AnalysisRule.GetInputs();
                    afaOutput = oNotification.Analysis.AnalysisRule.GetOutputs();
                    try
                    {
                        pbDisplay = OSIsoft.PB.PINotificationsUtils.Displays.Create(m_appl, oNotification.UniqueID, oNotification.Name);
                        alAttributes.Clear();
                        foreach (AFAttribute attrib in afaInput)
                        {
                            if (attrib.DataReference != null)
                            {
                                alAttributes.Add(BuildAFPath(attrib));
                            }
                        }
                        foreach (AFAttribute attrib in afaOutput)
                        {
                            if (attrib.DataReference != null)
                            {
                                alAttributes.Add(BuildAFPath(attrib));
                            }
                        }
                        OSIsoft.PB.PINotificationsUtils.Displays.AddTrend(pbDisplay, alAttributes);

                        // Applied after the trend is added so the new trend's symbol is included
                        // in the symbol pass.
                        UpdateSymbolTimes(timerange, pbDisplay);

                    }
                    catch (Exception ex)
                    {
                        SetStatus(ex, true);
                    }
                }
                foreach (AFNotificationContent oContent in m_SelectedContentList)
                {
                    try
                    {
                        sbTemp.Remove(0, sbTemp.Length);
                        // File and Attachment contents are downloaded to a temporary path, String
                        // uses the value itself, StringList uses only its first entry, and any
                        // other type leaves the buffer empty and is skipped.
                        switch (oContent.ContentType)
                        {
                            case AFNotificationContentType.File:
                            case AFNotificationContentType.Attachment:
                                sbTemp.Append(DownloadFile(oContent));
                                break;
                            case AFNotificationContentType.String:
                                sbTemp.Append(oContent.Attribute.GetValue().Value.ToString());
                                break;
                            case AFNotificationContentType.StringList:
                                lTemp = oContent.Attribute.GetValue().Value as List<string>;
                                if (lTemp != null && lTemp.Count > 0)
                                {
                                    sbTemp.Append(lTemp[0]);
                                }
                                break;
                        }

                        if (sbTemp.Length > 0)
                        {
                            if (sbTemp.ToString().ToUpper().EndsWith(".PIW"))
                            {
                                m_appl.ProcBooks.Open(sbTemp.ToString(), 0);
                            }
                            else
                            {
                                // The display is tagged with the content's UniqueID, which is what
                                // GetRulesToUpdate and the associated-displays handler match
                                // against later.
                                pbDisplay = OSIsoft.PB.PINotificationsUtils.Displays.Open(m_appl, sbTemp.ToString(), oContent.UniqueID);
                                pbDisplay.Revert();
                                UpdateSymbolTimes(timerange, pbDisplay);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SetStatus(ex, true);
                    }
                }
                // Turned off after every attempt, even when some items failed; the next selection
                // recomputes both.
                this.toolStripButtonOpenDisplays.Enabled = false;
                this.toolStripMenuItemOpenAssociatedDisplays.Visible = false;
            }
            catch (Exception ex)
            {
                SetStatus(ex, true);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Checks that a content holds a host SVG display: it resolves the content to a location as
        /// OpenSelectedDisplays does, loads it as XML with DTDs ignored and no resolver, and
        /// returns true when an svg element carries a namespace node with the value
        /// urn:osisoft-com-pb. Load or parse errors are reported and give false, as does an empty
        /// location or a null content.
        /// </summary>
        private bool VerifySVG(AFNotificationContent aContent)
        {
            bool bRetVal = false;

            try
            {
                if (null == aContent)
                {
                    if (m_RM != null)
                    {
                        SetStatus("VerifySVG: " + m_RM.GetString("IDS_ERROR_OBJECTNOTSET"), true);
                    }
                    return false;
                }
                XPathExpression xpExpression;
                StringBuilder sbContentName = new StringBuilder();
                if ((AFNotificationContentType.Attachment == aContent.ContentType) ||
                    (AFNotificationContentType.File == aContent.ContentType))
                {
                    sbContentName.Append(DownloadFile(aContent));
                }
                else if (AFNotificationContentType.String == aContent.ContentType)
                {
                    if (aContent.Attribute.GetValue().Value.GetType() == typeof(string))
                    {
                        sbContentName.Append(aContent.Attribute.GetValue().Value.ToString());
                    }
                }
                else if (AFNotificationContentType.StringList == aContent.ContentType)
                {
                    if (aContent.Attribute.GetValue().Value.GetType() == typeof(List<string>))
                    {
                        List<string> strList = aContent.Attribute.GetValue().Value as List<string>;
                        if (strList != null && strList.Count > 0)
                            sbContentName.Append(strList[0]);
                    }
                }

                if (sbContentName.Length > 0)
                {
                    XmlReaderSettings xrSettings = new XmlReaderSettings();
                    xrSettings.DtdProcessing = DtdProcessing.Ignore;
                    xrSettings.XmlResolver = null;
                    using (XmlReader xrReader = XmlReader.Create(sbContentName.ToString(), xrSettings))
                    {
                        XPathDocument xpDoc = new XPathDocument(xrReader);
                        XPathNavigator xpNav = xpDoc.CreateNavigator();
                        // The predicate compares each namespace node in scope on the svg element
                        // with the URI; one match is enough.
                        xpExpression = xpNav.Compile("//svg[namespace::*[.='urn:osisoft-com-pb']]");

                        if (xpNav.Select(xpExpression).Count > 0)
                            bRetVal = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetStatus(ex, true);
            }

            return bRetVal;
        }
        /// <summary>
        /// Tests for the .PDI, .PIW and .PDIX extensions; EndsWith here is case-sensitive, so
        /// callers upper-case first, e.g. plant.pdi becomes PLANT.PDI and matches. Null gives
        /// false.
        /// </summary>
        private bool isPBFileNonSVG(string sName)
        {
            if (null == sName)
            {
                return false;
            }
            return (sName.EndsWith(".PDI") || sName.EndsWith(".PIW") || sName.EndsWith(".PDIX"));
        }
        /// <summary>
        /// Decides whether a content points to host display material: a .PDI, .PIW or .PDIX name,
        /// or an .SVG name whose file passes VerifySVG. File and Attachment contents are judged by
        /// the attribute's name, String contents by their value, and StringList contents by their
        /// first entry only, because the loop breaks after one pass. Returns false once disposed or
        /// for a null content.
        /// </summary>
        public bool isProcBookContent(OSIsoft.AF.Notification.AFNotificationContent aContent)
        {
            if (this.IsDisposed)
                return false;

            bool bRetVal = false;

            if (null == aContent)
            {
                return false;
            }
            if ((AFNotificationContentType.Attachment == aContent.ContentType) ||
                (AFNotificationContentType.File == aContent.ContentType))
            {

                if (isPBFileNonSVG(aContent.Attribute.Name.ToUpper()))
                {
                    bRetVal = true;
                }
                else if (aContent.Attribute.Name.ToUpper().EndsWith(".SVG"))
                {
                    // verify that the file name and the content's file type are consistent
                    if (VerifySVG(aContent))
                    {
                        bRetVal = true;
                    }
                }
            }
            else if (AFNotificationContentType.String == aContent.ContentType)
            {
                if (aContent.Attribute.GetValue().Value.GetType() == typeof(string))
                {
                    string svgFileName = aContent.Attribute.GetValue().Value.ToString().ToUpper();
                    if (isPBFileNonSVG(svgFileName))
                    {
                        bRetVal = true;
                    }
                    else if (svgFileName.EndsWith(".SVG"))
                    {
                        // verify that the file name and the content's file type are consistent
                        if (VerifySVG(aContent))
                        {
                            bRetVal = true;
                        }
                    }

                }
            }
            else if (AFNotificationContentType.StringList == aContent.ContentType)
            {
                if (aContent.Attribute.GetValue().Value.GetType() == typeof(List<string>))
                {
                    List<string> strList = aContent.Attribute.GetValue().Value as List<string>;
                    foreach (string str in strList)
                    {
                        if (isPBFileNonSVG(str.ToUpper()))
                        {
                            bRetVal = true;
                            break;
                        }
                        else if (str.ToUpper().EndsWith(".SVG"))
                        {
                            // verify that the file name and the content's file type are consistent
                            if (VerifySVG(aContent))
                            {
                                bRetVal = true;
                            }
                        }
                        break;
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Collects the contents the current user is subscribed to: finds every subscription in the
        /// contact tree whose contact is the current user and asks ANConfigurationNotification for
        /// each one's contents. Contents are appended per matching subscription, so a user reached
        /// through two groups gets both sets.
        /// </summary>
        private static IList<AFNotificationContent> GetContentsForCurrentUser(AFNotification notification)
        {
            ANConfigurationNotification anConfigurationNotification = new ANConfigurationNotification(notification);


            List<AFNotificationContent> contentsForContacts = new List<AFNotificationContent>();
            List<AFNotificationContact> notificationContacts = new List<AFNotificationContact>();

            AFContact currentContact = AFContact.GetCurrentUser(notification.PISystem);
            AppendContacts(notification.NotificationContacts, currentContact, notificationContacts);


            foreach (var notifContact in notificationContacts)
            {
                contentsForContacts.AddRange(
                    anConfigurationNotification.GetSubscribedContentsForContact(notifContact)
                );
            }

            return contentsForContacts;
        }

        /// <summary>
        /// Depth-first walk of the subscription tree: each node whose Contact equals afContact is
        /// added, and every node with children is searched further whether or not it matched. A
        /// null collection ends that branch.
        /// </summary>
        private static void AppendContacts(AFNotificationContacts contacts, AFContact afContact, List<AFNotificationContact> notificationContacts)
        {
            if (contacts == null)
                return;

            foreach (var notificationContact in contacts)
            {
                // Check if AFContact exists in AFNotificationContact hiearachy
                if (notificationContact.Contact == afContact)
                {
                    notificationContacts.Add(notificationContact);
                }

                if ((notificationContact.NotificationContacts != null) && (notificationContact.NotificationContacts.Count > 0))
                {
                    AppendContacts(notificationContact.NotificationContacts, afContact, notificationContacts);
                }
            }
        }

        /// <summary>
        /// Check notifications in the specified notification list to see it the target file is pdi, piw or pdix or has an 
        /// svg display. Determine if current user is a contact for the notifcation, if so then move the
        /// displays/workbooks for notifications to the list contentList which will be opened. 
        /// </summary>
        /// <param name="aNotificationList">List of notifications to be checked for procbooks, displays or workbooks</param>
        /// <param name="aContentList">List of notifications (may be a workbook, display, etc) found to be for the current user </param>
        /// <returns>Error message string</returns>
        private string BuildContentList(AFNamedCollectionList<AFNotification> aNotificationList,
            AFNamedCollectionList<AFNotificationContent> aContentList)
        {
            bool bProcBookFile;
            bool bVerifiedUser = false;
            string sRetVal = "";
            IList<AFNotificationContent> afNotificationContents = null;
            try
            {
                if (aNotificationList == null || aContentList == null)
                {
                    if (m_RM != null)
                    {
                        SetStatus("BuildContentList: " + m_RM.GetString("IDS_ERROR_OBJECTNOTSET"), true);
                    }
                    return "";
                }
                // Runs from the end so that removing the notification at iNotification leaves the
                // lower indexes still to visit unchanged.
                for (int iNotification = aNotificationList.Count - 1; iNotification >= 0; iNotification--)
                {
                    bProcBookFile = false;
                    try
                    {
                        // A notification with no loaded contents is refreshed before its contents
                        // are filtered.
                        if (aNotificationList[iNotification].Contents.Count < 1)
                        {
                            aNotificationList[iNotification].Refresh();
                        }

                        try
                        {
                            afNotificationContents = GetContentsForCurrentUser(aNotificationList[iNotification]);
                            bVerifiedUser = true;
                        }
                        catch (TypeLoadException)
                        {
                            // Fallback when a type that GetContentsForCurrentUser needs fails to
                            // load: the contents for the contact are taken from the notification's
                            // own Contents collection.
                            afNotificationContents = aNotificationList[iNotification].Contents.GetContentsForContact(); // <--- default behavior
                            bVerifiedUser = true;
                        }
                        if (bVerifiedUser && afNotificationContents != null)
                        {
                            foreach (AFNotificationContent oContent in afNotificationContents)
                            {
                                // Every ProcBook content of the notification is copied to
                                // aContentList; one is enough to mark the notification for
                                // removal.
                                if (isProcBookContent(oContent))
                                {
                                    bProcBookFile = true;
                                    aContentList.Add(oContent);
                                }
                            }

                        }
                        // end verified user
                    }
                    catch (Exception iEx)
                    {
                        SetStatus(iEx, true);
                    }
                    // Done after the inner try, so a notification whose check threw after a
                    // ProcBook content was already found is still moved out.
                    if (bProcBookFile)
                    {
                        aNotificationList.Remove(aNotificationList[iNotification]);
                    }
                }
            }
            catch (Exception ex)
            {
                sRetVal = ex.Message;
                SetStatus(ex, true);
            }
            return sRetVal;
        }

        /// <summary>
        /// Sets the dock title: first the zero form, then, only when the viewer lists
        /// notifications, the active instance count if positive, zero outside Custom mode, or a
        /// title without a count in Custom mode. Example: three active instances give
        /// IDS_NOTIFICATIONS_NUM formatted with 3.
        /// </summary>
        private void UpdateTitleCount()
        {
            if (m_RM != null && m_ParentDock != null)
            {
                AFNamedCollectionList<AFNotification> aList = this.piNotificationViewer1.GetNotifications();

                m_ParentDock.Title = String.Format(m_RM.GetString("IDS_NOTIFICATIONS_NUM"), 0);

                if (aList != null)
                {
                    if (aList.Count > 0)
                    {
                        if (this.piNotificationViewer1.TotalActiveInstanceCount > 0)
                        {
                            m_ParentDock.Title = String.Format(m_RM.GetString("IDS_NOTIFICATIONS_NUM"), this.piNotificationViewer1.TotalActiveInstanceCount);
                        }
                        else if (piNotificationViewer1.DisplayMode != NotificationViewerDisplayMode.Custom)
                        {
                            m_ParentDock.Title = String.Format(m_RM.GetString("IDS_NOTIFICATIONS_NUM"), 0);
                        }
                        else
                        {
                            m_ParentDock.Title = m_RM.GetString("IDS_NOTIFICATIONS");
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Load handler: lets the viewer parent its dialogs to this control, hides the selection
        /// items until something is selected, connects the viewer to the default PI System and
        /// shows its name. Without a default system, or on an error before connecting, the
        /// reconnect item stays visible. The PI SDK object is created last, so it is not created
        /// when an earlier step throws.
        /// </summary>
        private void NotifyCompositeCtl_Load(object sender, EventArgs e)
        {
            try
            {
                this.piNotificationViewer1.ReparentDialogs = this;

                SetMenuVisible(false);

                if (m_systems != null)
                {
                    if (m_systems.DefaultPISystem != null)
                    {
                        this.piNotificationViewer1.SetNotifications(m_systems.DefaultPISystem);
                        this.m_bIsConnected = true;
                        this.reconnectToDefaultServerToolStripMenuItem.Visible = false;
                        if (m_RM != null)
                        {
                            this.toolStripLabelPISystem.Text = String.Format(m_RM.GetString("IDS_CURRENT_SYSTEM"), m_systems.DefaultPISystem.Name);
                        }
                    }
                    else
                    {
                        if (m_RM != null)
                        {
                            SetStatus(m_RM.GetString("IDS_ERROR_NOSYSTEM"), true);
                            this.toolStripLabelPISystem.Text = String.Format(m_RM.GetString("IDS_CURRENT_SYSTEM"), m_RM.GetString("IDS_NO_SYSTEM"));
                        }
                        this.reconnectToDefaultServerToolStripMenuItem.Visible = true;
                    }
                }
                m_pisdk = new PISDKClass();
            }
            catch (Exception excep)
            {
                SetStatus(excep, true);
                if (!m_bIsConnected)
                {
                    this.reconnectToDefaultServerToolStripMenuItem.Visible = true;
                }
            }
        }


        /// <summary>
        /// Shows or hides the items that act on a selection; the contacts toggle and its separator
        /// appear only when the contacts window was found, with the text matching the window's
        /// current visibility.
        /// </summary>
        private void SetMenuVisible(bool bVisible)
        {
            this.toolStripMenuItemAllDisplays.Visible = bVisible;
            this.toolStripMenuItemAssociatedDisplays.Visible = bVisible;
            this.toolStripMenuItemOpenAssociatedDisplays.Visible = bVisible;
            toolStripSeparator1.Visible = bVisible;
            if (contactWindow != null)
            {
                toolStripSeparator2.Visible = bVisible;
                showContactsWindowToolStripMenuItem.Visible = bVisible;
                if (contactWindow.Visible)
                {
                    showContactsWindowToolStripMenuItem.Text = Properties.Resources.IDS_MENU_HIDECONTACTS;
                }
                else
                {
                    showContactsWindowToolStripMenuItem.Text = Properties.Resources.IDS_MENU_SHOWCONTACTS;
                }
            }
            else
            {
                toolStripSeparator2.Visible = false;
                showContactsWindowToolStripMenuItem.Visible = false;
            }
        }

        private void piNotificationViewer1_SelectedDisplayModeChanged(object e, OSIsoft.AN.UI.NotificationViewerDisplayMode displayMode)
        {
        }

        /// <summary>
        /// Opens what the last selection prepared in the member lists, using the viewer's selected
        /// range.
        /// </summary>
        private void toolStripButtonOpenDisplays_Click(object sender, EventArgs e)
        {
            OpenSelectedDisplays(piNotificationViewer1.SelectedTimeRange);
        }

        /// <summary>
        /// Applies the selected range to every open display: first the standalone ones, then each
        /// display inside every open ProcBook.
        /// </summary>
        private void toolStripMenuItemAllDisplays_Click(object sender, EventArgs e)
        {
            // For all dispays update the times
            int iLoop;
            PBObjLib.Displays pbDisplays = m_appl.Displays;
            ProcBooks pbBooks = m_appl.ProcBooks;

            Display pbDisplay;
            for (iLoop = 1; iLoop <= pbDisplays.Count; iLoop++)
            {
                pbDisplay = pbDisplays.Item(iLoop);
                UpdateSymbolTimes(piNotificationViewer1.SelectedTimeRange, pbDisplay);
            }
            for (iLoop = 1; iLoop <= pbBooks.Count; iLoop++)
            {
                pbDisplays = ((PBObjLib.ProcBook)pbBooks.Item(iLoop)).Displays;

                for (int j = 1; j <= pbDisplays.Count; j++)
                {
                    pbDisplay = pbDisplays.Item(j);
                    UpdateSymbolTimes(piNotificationViewer1.SelectedTimeRange, pbDisplay);
                }
            }
        }

        /// <summary>
        /// Applies the selected range only to open displays tied to the selection. It builds its
        /// own lists instead of reusing the member ones, and after BuildContentList a notification
        /// with ProcBook contents is matched through those contents' UniqueIDs rather than its own.
        /// Each display is updated at most once.
        /// </summary>
        private void toolStripMenuItemAssociatedDisplays_Click(object sender, EventArgs e)
        {
            AFNamedCollectionList<AFNotification> aList = new AFNamedCollectionList<AFNotification>();
            AFNamedCollectionList<AFNotificationContent> cList = new AFNamedCollectionList<AFNotificationContent>();
            bool bMatch;

            foreach (NotificationViewerSelectedItem oItem in this.piNotificationViewer1.SelectedItems)
            {
                if (!aList.Contains(oItem.Notification))
                {
                    aList.Add(oItem.Notification);
                }
            }
            BuildContentList(aList, cList);

            PBObjLib.Displays pbDisplays = m_appl.Displays;
            Display pbDisplay;

            for (int i = 1; i <= pbDisplays.Count; i++)
            {
                pbDisplay = pbDisplays.Item(i);
                bMatch = false;
                foreach (AFNotification oNotification in aList)
                {
                    if (OSIsoft.PB.PINotificationsUtils.Displays.MatchDisplayID(pbDisplay, oNotification.UniqueID))
                    {
                        bMatch = true;
                        UpdateSymbolTimes(piNotificationViewer1.SelectedTimeRange, pbDisplay);
                        break;
                    }
                }
                if (!bMatch)
                {
                    foreach (AFNotificationContent oContent in cList)
                    {
                        if (OSIsoft.PB.PINotificationsUtils.Displays.MatchDisplayID(pbDisplay, oContent.UniqueID))
                        {
                            bMatch = true;
                            UpdateSymbolTimes(piNotificationViewer1.SelectedTimeRange, pbDisplay);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts on the lists prepared when the selection was made; with both empty it does nothing.
        /// </summary>
        private void toolStripMenuItemOpenAssociatedDisplays_Click(object sender, EventArgs e)
        {
            if (m_SelectedNotificationList.Count > 0 || m_SelectedContentList.Count > 0)
            {
                OpenSelectedDisplays(piNotificationViewer1.SelectedTimeRange);
            }
        }




        private void toolStripSettings_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles live updates. Pausing switches the button to the Run icon; resuming refreshes
        /// the title and restarts updates only when the viewer lists notifications, but the button
        /// and flag flip back either way.
        /// </summary>
        private void toolStripPause_Click(object sender, EventArgs e)
        {
            try
            {
                AFNamedCollectionList<AFNotification> aList = this.piNotificationViewer1.GetNotifications();

                if (m_bUpdatesRunning)
                {
                    this.piNotificationViewer1.PauseUpdates();
                    this.toolStripButtonPause.ToolTipText = m_RM.GetString("IDS_RESUME_TEXT");
                    this.toolStripButtonPause.Image = OSIsoft.PB.PINotifications.Properties.Resources.Run;
                    m_bUpdatesRunning = false;
                }
                else
                {
                    UpdateTitleCount();
                    if (aList != null && aList.Count > 0)
                    {
                        this.piNotificationViewer1.ResumeUpdates();
                    }
                    this.toolStripButtonPause.ToolTipText = m_RM.GetString("IDS_PAUSE_TEXT");
                    this.toolStripButtonPause.Image = OSIsoft.PB.PINotifications.Properties.Resources.Pause;
                    m_bUpdatesRunning = true;
                }
            }
            catch (Exception excep)
            {
                SetStatus(excep, true);
            }
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                OSIsoft.PB.Utilities.Help.ShowHelp(this, helpProvider1, true/*local*/, false/*arcade*/, false/*extranet*/);
            }
            catch (Exception oException)
            {
                SetStatus(oException.Message, true);
            }
        }
        /// <summary>
        /// The title text depends on the display mode, so it is rebuilt whenever the mode changes.
        /// </summary>
        private void piNotificationViewer1_DisplayModeChanged(object sender, OSIsoft.AN.UI.NotificationViewerDisplayModeEventArgs e)
        {
            UpdateTitleCount();
        }
        /// <summary>
        /// Keeps the title count current as instances open and close; a negative count from the
        /// viewer means the count is unavailable and adds a warning before the title is rebuilt.
        /// </summary>
        private void piNotificationViewer1_InstanceCreatedOrClosed(object sender,
            OSIsoft.AN.UI.NotificationViewerInstanceEventArgs e)
        {
            if (m_ParentDock != null && null != e)
            {
                if (m_RM != null)
                {
                    if (piNotificationViewer1.TotalActiveInstanceCount < 0)
                    {
                        SetStatus(m_RM.GetString("IDS_WARNING_ACOUNTUNAVAILABLE"), false);
                    }
                    UpdateTitleCount();
                }
            }
        }

        /// <summary>
        /// Converts from AFNotificationContactType to NotificationGroupType enum values.
        /// </summary>
        /// <param name="typ">AFNotificationContactType to convert.</param>
        /// <returns>Converted NotificationGroupType value</returns>
        private OSIsoft.PB.Utilities.Interfaces.NotificationGroupType ConvertNotificationType(AFNotificationContactType typ)
        {
            // Individual contacts and any unlisted type map to None, the same value AddContact
            // uses for a contact with no recorded parent.
            switch (typ)
            {
                case AFNotificationContactType.AllContacts:
                    return OSIsoft.PB.Utilities.Interfaces.NotificationGroupType.AllContacts;
                case AFNotificationContactType.FirstContactFound:
                    return OSIsoft.PB.Utilities.Interfaces.NotificationGroupType.FirstContactFound;
                case AFNotificationContactType.Contact:
                default:
                    return OSIsoft.PB.Utilities.Interfaces.NotificationGroupType.None;
            }
        }
        /// <summary>
        /// Adds a single notification contact to the contactList.
        /// </summary>
        /// <param name="contact">Contact to add</param>
        /// <param name="contextGroup">Name of the context group. Contacts are added to their parent node, then this context group.</param>
        private void AddContact(AFNotificationContact contact, string contextGroup)
        {
            if (contact != null)
            {
                string strIM;
                string strParent = string.Empty;
                bool isTopLevelParent = false;
                OSIsoft.PB.Utilities.Interfaces.NotificationGroupType parentNotifType = OSIsoft.PB.Utilities.Interfaces.NotificationGroupType.None;

                try
                {
                    // if Parent is null or a top level group this is the topmost level.
                    // Otherwise it is a child or grandchild and we want to know the 
                    // parent's notification type. This determines whether we use "AND"
                    // or "OR" when sending to our users.
                    if (contact.Parent == null || contact.Parent.Name.EndsWith("_TopLevelGroup", true, CultureInfo.CurrentCulture))
                    {
                        isTopLevelParent = true;
                    }
                    // Individual contacts are added by instant-messaging address and skipped when
                    // none is found; both group types go through AddGroup, which calls back here
                    // for each member, so the whole subtree is added.
                    switch (contact.ContactType)
                    {
                        case AFNotificationContactType.Contact:
                            if (contact.Contact != null)
                            {
                                strIM = GetSIPURI(contact);
                                if (!String.IsNullOrEmpty(strIM))
                                {
                                    // Only nested contacts record their parent group and its type;
                                    // top-level ones go in with an empty parent and None. Example:
                                    // a contact inside a FirstContactFound group named Shift gets
                                    // parent Shift with type FirstContactFound.
                                    if (!isTopLevelParent && contact.Parent != null)
                                    {
                                        strParent = contact.Parent.Name;
                                        parentNotifType = ConvertNotificationType(contact.Parent.ContactType);
                                    }
                                    contactList.Add(strIM, strParent, parentNotifType, contextGroup);
                                }
                            }
                            break;
                        case AFNotificationContactType.AllContacts:
                            AddGroup(contact, isTopLevelParent, contextGroup);
                            break;
                        case AFNotificationContactType.FirstContactFound:
                            AddGroup(contact, isTopLevelParent, contextGroup);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown on the viewer and this contact is skipped; the caller
                    // goes on with the next one.
                    piNotificationViewer1.SetError(string.Format(CultureInfo.CurrentCulture, Properties.Resources.IDS_ERROR_ADDING_CONTACT, ex.Message));
                }
            }
        }

        /// <summary>
        /// Gets a SIP specific URI from an individual contact.
        /// </summary>
        /// <param name="contact">Contact</param>
        /// <returns>URI for an individual SIP inatant messaging contact</returns>
        private string GetSIPURI(AFNotificationContact contact)
        {
            // Null when the subscription has no AFContact; otherwise the directory's SIP address,
            // then the contact's IM address, then its e-mail, in that order.
            AFContact afContact = contact.Contact;
            if (afContact != null)
            {
                // In AD the CN field becomes an object's RDN you can look up this CN
                // and use the msRTCSIP-PrimaryUserAddress field for a user.
                string adCN = UsernameFromFullPath(afContact.CanonicalName);
                var userSearcher = new DirectorySearcher
                {
                    Filter = string.Format("(CN={0})", EscapeLdapFilterValue(adCN)),
                    PropertiesToLoad = { "msRTCSIP-PrimaryUserAddress" },
                };

                // A directory that cannot be searched (no domain) is a failed lookup, as one that finds nothing.
                SearchResult foundUser = null;
                try
                {
                    foundUser = userSearcher.FindOne();
                }
                catch (Exception)
                {
                }
                if (foundUser != null && foundUser.Properties.Contains("msRTCSIP-PrimaryUserAddress")
                    && foundUser.Properties["msRTCSIP-PrimaryUserAddress"].Count > 0)
                {
                    // Only the first value of the attribute is used.
                    return foundUser.Properties["msRTCSIP-PrimaryUserAddress"][0].ToString();
                }
                // Failed to find the LDAP entry or matching property in the Domain Controller.
                // If a specific IM address is set in the AFContact we'll use that instead.
                else if (!string.IsNullOrEmpty(afContact.IMAddress))
                {
                    return afContact.IMAddress;
                }
                // No IM address is set in the AFContact either. Best we can do is return the mail
                // address.
                return afContact.EMail;
            }
            return null;
        }

        /// <summary>
        /// Escapes the characters that have meaning in an LDAP search filter as a backslash and two
        /// hex digits, so a name cannot change the filter's structure. Example: a*b(c) becomes
        /// a\2ab\28c\29; null stays null.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (value == null)
                return null;

            StringBuilder sbEscaped = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\\': sbEscaped.Append(@"\5c"); break;
                    case '*': sbEscaped.Append(@"\2a"); break;
                    case '(': sbEscaped.Append(@"\28"); break;
                    case ')': sbEscaped.Append(@"\29"); break;
                    case '\0': sbEscaped.Append(@"\00"); break;
                    default: sbEscaped.Append(ch); break;
                }
            }
            return sbEscaped.ToString();
        }

        private string UsernameFromFullPath(string fullPath)
        {
            var lastSepIdx = Math.Max(fullPath.LastIndexOf('\\'), fullPath.LastIndexOf('/'));
            if (lastSepIdx < 0)
            {
                return fullPath;
            }
            return fullPath.Substring(lastSepIdx + 1);
        }

        /// <summary>
        /// Adds a group of contacts to the contact list.
        /// </summary>
        /// <param name="contact">Group to add.</param>
        /// <param name="topLevelParent">Whether this is a top level group.</param>
        /// <param name="contextGroup">Name of the parent context group.</param>
        private void AddGroup(AFNotificationContact contact, bool topLevelParent, string contextGroup)
        {
            // A group whose child collection is null adds nothing, not even the group entry.
            if (contact.NotificationContacts != null)
            {
                // Top-level groups are added with a null first argument; nested groups are added
                // under their parent group's name with both types, so the contact list can rebuild
                // the nesting.
                if (topLevelParent)
                {
                    contactList.AddGroup(null, contact.Name, ConvertNotificationType(contact.ContactType), contextGroup);
                }
                else
                {
                    AFNotificationContact parentgroup = contact.Parent;
                    contactList.AddChildGroup(contact.Name, ConvertNotificationType(contact.ContactType),
                        parentgroup.Name, ConvertNotificationType(parentgroup.ContactType), contextGroup);
                }

                foreach (AFNotificationContact c in contact.NotificationContacts)
                {
                    AddContact(c, contextGroup);
                }
            }
        }

        /// <summary>
        /// Parses all contacts from the AFSelectedNotificationItems and adds them to the contact
        /// list. This also shows the contact list if one is set up.
        /// </summary>
        /// <param name="e">Event args from the viewer parent.</param>
        private void SendToFindList(NotificationViewerSelectedItemsEventArgs e)
        {
            // All contacts from one selection go into a single context group, cleared first so the
            // previous selection's contacts do not remain.
            string context = Properties.Resources.IDS_SUBSCRIPTIONS;
            if (contactList != null)
            {
                bool contactsToShow = false;
                contactList.Clear(context);
                foreach (NotificationViewerSelectedItem item in e.SelectedItems)
                {
                    // Add the individual contacts of the selected notification to the contact book.
                    foreach (AFNotificationContact contact in item.Notification.NotificationContacts)
                    {
                        // The list is shown once any selected notification has a contact, even if
                        // AddContact then skipped it.
                        if (!contactsToShow)
                        {
                            contactsToShow = true;
                        }
                        AddContact(contact, context);
                    }
                }
                if (contactsToShow)
                {
                    contactList.Show(true);
                }
            }
        }

        #region "Notification selection"
        /// <summary>
        /// Selection handler. Apart from hiding menu items nothing happens unless the control is
        /// bound, the selection is non-empty and the viewer's range has both ends. Then it fills
        /// the contact list, shows the menu items, decides whether the open button is enabled, and
        /// applies the range to the active display unless the right button is down for the context
        /// menu.
        /// </summary>
        private void piNotificationViewer1_ItemsSelected(object sender, NotificationViewerSelectedItemsEventArgs e)
        {
            if (m_appl != null)
            {
                if (e.SelectedItems != null && e.SelectedItems.Count > 0)
                {
                    if (!piNotificationViewer1.SelectedTimeRange.StartTime.IsEmpty && !piNotificationViewer1.SelectedTimeRange.EndTime.IsEmpty)
                    {
                        piNotificationViewer1.ClearStatus();
                        try
                        {
                            SendToFindList(e);
                        }
                        catch (Exception ex)
                        {
                            piNotificationViewer1.SetError(String.Format(CultureInfo.CurrentCulture, Properties.Resources.IDS_ERROR_FAILED_CONTEXT, ex.Message));
                        }

                        SetMenuVisible(true);

                        // GetRulesToUpdate refills the member lists that the open button and menu
                        // item act on later.
                        this.toolStripButtonOpenDisplays.Enabled = GetRulesToUpdate();
                        this.toolStripMenuItemOpenAssociatedDisplays.Visible = this.toolStripButtonOpenDisplays.Enabled;

                        if ((Control.MouseButtons & MouseButtons.Right) != MouseButtons.Right)
                        {
                            // Errors while updating the active display are ignored so the
                            // selection handling still completes.
                            try
                            {
                                PBObjLib.Display oDisplay = m_appl.ActiveDisplay;
                                if (oDisplay != null)
                                {
                                    UpdateSymbolTimes(piNotificationViewer1.SelectedTimeRange, oDisplay);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        SetMenuVisible(false);
                    }
                }
                else
                {
                    SetMenuVisible(false);
                }
            }
            else
            {
                SetMenuVisible(false);
            }

        }
        #endregion

        /// <summary>
        /// Retries the connection made in the Load handler; on success the reconnect item is hidden
        /// again and the current system label updated.
        /// </summary>
        private void reconnectToDefaultServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_systems.DefaultPISystem != null)
            {
                try
                {
                    this.piNotificationViewer1.SetNotifications(m_systems.DefaultPISystem);
                    this.m_bIsConnected = true;
                    this.reconnectToDefaultServerToolStripMenuItem.Visible = false;

                    if (m_RM != null)
                    {
                        this.toolStripLabelPISystem.Text = String.Format(m_RM.GetString("IDS_CURRENT_SYSTEM"), m_systems.DefaultPISystem.Name);
                    }
                }
                catch (Exception excep)
                {
                    SetStatus(excep, true);
                }
            }
            else if (m_RM != null)
            {
                SetStatus(m_RM.GetString("IDS_ERROR_NOSYSTEM"), true);
            }
        }

        /// <summary>
        /// Flips the contacts window and renames the item so its text always offers the opposite of
        /// the current state.
        /// </summary>
        private void showContactsWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contactWindow != null)
            {
                contactWindow.Visible = !contactWindow.Visible;
                if (contactWindow.Visible)
                {
                    showContactsWindowToolStripMenuItem.Text = Properties.Resources.IDS_MENU_HIDECONTACTS;
                }
                else
                {
                    showContactsWindowToolStripMenuItem.Text = Properties.Resources.IDS_MENU_SHOWCONTACTS;
                }
            }

        }
        #endregion


        #region "Component Designer generated code"

        //Required by the Component Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer
        //Do not modify it using the code editor.
        private System.Windows.Forms.Panel panelViewer;
        private ToolStrip toolStripSettings;
        private ToolStripButton toolStripButtonOpenDisplays;
        private ToolStripButton toolStripButtonSetTimeRanges;
        /// <summary>
        /// Notification grid that supplies selections, the selected time range and the display
        /// mode, and shows every message sent through SetStatus.
        /// </summary>
        private OSIsoft.AN.UI.PINotificationViewer piNotificationViewer1;
        private ToolStripButton toolStripButtonPause;
        private ToolStripButton toolStripButtonConfig;
        /// <summary>
        /// Context menu of the viewer, holding the time-apply, open, reconnect and contacts items.
        /// </summary>
        private ContextMenuStrip contextMenuStripApplyTime;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemAllDisplays;
        private ToolStripMenuItem toolStripMenuItemAssociatedDisplays;
        private ToolStripButton toolStripButtonHelp;
        private HelpProvider helpProvider1;
        private ToolStripMenuItem toolStripMenuItemOpenAssociatedDisplays;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabelPISystem;
        private ToolStripMenuItem reconnectToDefaultServerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem showContactsWindowToolStripMenuItem;

        /// <summary>
        /// Builds the toolbar, the viewer and its context menu; layout and texts come from the
        /// control's resources, and the viewer's ItemsSelected, InstanceCreatedOrClosed and
        /// DisplayModeChanged events and the control's Load event are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyCtl));
            this.panelViewer = new System.Windows.Forms.Panel();
            this.piNotificationViewer1 = new OSIsoft.AN.UI.PINotificationViewer();
            this.contextMenuStripApplyTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAllDisplays = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAssociatedDisplays = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenAssociatedDisplays = new System.Windows.Forms.ToolStripMenuItem();
            this.reconnectToDefaultServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSettings = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpenDisplays = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetTimeRanges = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelPISystem = new System.Windows.Forms.ToolStripLabel();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showContactsWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelViewer.SuspendLayout();
            this.contextMenuStripApplyTime.SuspendLayout();
            this.toolStripSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelViewer
            // 
            this.panelViewer.Controls.Add(this.piNotificationViewer1);
            this.panelViewer.Controls.Add(this.toolStripSettings);
            resources.ApplyResources(this.panelViewer, "panelViewer");
            this.panelViewer.Name = "panelViewer";
            this.helpProvider1.SetShowHelp(this.panelViewer, ((bool)(resources.GetObject("panelViewer.ShowHelp"))));
            // 
            // piNotificationViewer1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.piNotificationViewer1.AcknowledgedNotificationStyle = dataGridViewCellStyle1;
            this.piNotificationViewer1.AlternatingRowColor = System.Drawing.Color.AliceBlue;
            this.piNotificationViewer1.BackColor = System.Drawing.SystemColors.Control;
            this.piNotificationViewer1.ContextMenuStrip = this.contextMenuStripApplyTime;
            this.piNotificationViewer1.DisableSearchSelection = true;
            this.piNotificationViewer1.DisableTimeSelection = false;
            this.piNotificationViewer1.DisplayNotificationHeaderAlways = true;
            resources.ApplyResources(this.piNotificationViewer1, "piNotificationViewer1");
            this.helpProvider1.SetHelpKeyword(this.piNotificationViewer1, resources.GetString("piNotificationViewer1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.piNotificationViewer1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("piNotificationViewer1.HelpNavigator"))));
            this.piNotificationViewer1.InstanceLevelView = true;
            this.piNotificationViewer1.MinimumSize = new System.Drawing.Size(104, 184);
            this.piNotificationViewer1.Name = "piNotificationViewer1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Wheat;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.piNotificationViewer1.NotificationRulesWithNotificationsStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.OldLace;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.piNotificationViewer1.NotificationRulesWithoutNotificationsStyle = dataGridViewCellStyle3;
            this.piNotificationViewer1.ReparentDialogs = null;
            this.piNotificationViewer1.SearchString = "";
            this.piNotificationViewer1.ShowEmptyNotificationRules = false;
            this.piNotificationViewer1.ShowErrorBar = true;
            this.helpProvider1.SetShowHelp(this.piNotificationViewer1, ((bool)(resources.GetObject("piNotificationViewer1.ShowHelp"))));
            this.piNotificationViewer1.ShowSearch = false;
            this.piNotificationViewer1.ShowTimeRange = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.piNotificationViewer1.UnacknowledgedNotificationStyle = dataGridViewCellStyle4;
            this.piNotificationViewer1.ItemsSelected += new System.EventHandler<OSIsoft.AN.UI.NotificationViewerSelectedItemsEventArgs>(this.piNotificationViewer1_ItemsSelected);
            this.piNotificationViewer1.InstanceCreatedOrClosed += new System.EventHandler<OSIsoft.AN.UI.NotificationViewerInstanceEventArgs>(this.piNotificationViewer1_InstanceCreatedOrClosed);
            this.piNotificationViewer1.DisplayModeChanged += new System.EventHandler<OSIsoft.AN.UI.NotificationViewerDisplayModeEventArgs>(this.piNotificationViewer1_DisplayModeChanged);
            // 
            // contextMenuStripApplyTime
            // 
            this.contextMenuStripApplyTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripMenuItemAllDisplays,
            this.toolStripMenuItemAssociatedDisplays,
            this.toolStripMenuItemOpenAssociatedDisplays,
            this.reconnectToDefaultServerToolStripMenuItem,
            this.toolStripSeparator2,
            this.showContactsWindowToolStripMenuItem});
            this.contextMenuStripApplyTime.Name = "contextMenuStrip1";
            this.helpProvider1.SetShowHelp(this.contextMenuStripApplyTime, ((bool)(resources.GetObject("contextMenuStripApplyTime.ShowHelp"))));
            resources.ApplyResources(this.contextMenuStripApplyTime, "contextMenuStripApplyTime");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemAllDisplays
            // 
            this.toolStripMenuItemAllDisplays.Name = "toolStripMenuItemAllDisplays";
            resources.ApplyResources(this.toolStripMenuItemAllDisplays, "toolStripMenuItemAllDisplays");
            this.toolStripMenuItemAllDisplays.Click += new System.EventHandler(this.toolStripMenuItemAllDisplays_Click);
            // 
            // toolStripMenuItemAssociatedDisplays
            // 
            this.toolStripMenuItemAssociatedDisplays.Name = "toolStripMenuItemAssociatedDisplays";
            resources.ApplyResources(this.toolStripMenuItemAssociatedDisplays, "toolStripMenuItemAssociatedDisplays");
            this.toolStripMenuItemAssociatedDisplays.Click += new System.EventHandler(this.toolStripMenuItemAssociatedDisplays_Click);
            // 
            // toolStripMenuItemOpenAssociatedDisplays
            // 
            this.toolStripMenuItemOpenAssociatedDisplays.Name = "toolStripMenuItemOpenAssociatedDisplays";
            resources.ApplyResources(this.toolStripMenuItemOpenAssociatedDisplays, "toolStripMenuItemOpenAssociatedDisplays");
            this.toolStripMenuItemOpenAssociatedDisplays.Click += new System.EventHandler(this.toolStripMenuItemOpenAssociatedDisplays_Click);
            // 
            // reconnectToDefaultServerToolStripMenuItem
            // 
            this.reconnectToDefaultServerToolStripMenuItem.Name = "reconnectToDefaultServerToolStripMenuItem";
            resources.ApplyResources(this.reconnectToDefaultServerToolStripMenuItem, "reconnectToDefaultServerToolStripMenuItem");
            this.reconnectToDefaultServerToolStripMenuItem.Click += new System.EventHandler(this.reconnectToDefaultServerToolStripMenuItem_Click);
            // 
            // toolStripSettings
            // 
            this.toolStripSettings.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSettings.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpenDisplays,
            this.toolStripButtonSetTimeRanges,
            this.toolStripButtonPause,
            this.toolStripButtonConfig,
            this.toolStripButtonHelp,
            this.toolStripLabelPISystem});
            resources.ApplyResources(this.toolStripSettings, "toolStripSettings");
            this.toolStripSettings.Name = "toolStripSettings";
            this.toolStripSettings.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider1.SetShowHelp(this.toolStripSettings, ((bool)(resources.GetObject("toolStripSettings.ShowHelp"))));
            // 
            // toolStripButtonOpenDisplays
            // 
            this.toolStripButtonOpenDisplays.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonOpenDisplays, "toolStripButtonOpenDisplays");
            this.toolStripButtonOpenDisplays.Name = "toolStripButtonOpenDisplays";
            this.toolStripButtonOpenDisplays.Click += new System.EventHandler(this.toolStripButtonOpenDisplays_Click);
            // 
            // toolStripButtonSetTimeRanges
            // 
            this.toolStripButtonSetTimeRanges.Checked = true;
            this.toolStripButtonSetTimeRanges.CheckOnClick = true;
            this.toolStripButtonSetTimeRanges.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonSetTimeRanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSetTimeRanges, "toolStripButtonSetTimeRanges");
            this.toolStripButtonSetTimeRanges.Name = "toolStripButtonSetTimeRanges";
            // 
            // toolStripButtonPause
            // 
            this.toolStripButtonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPause.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.Pause;
            resources.ApplyResources(this.toolStripButtonPause, "toolStripButtonPause");
            this.toolStripButtonPause.Name = "toolStripButtonPause";
            this.toolStripButtonPause.Click += new System.EventHandler(this.toolStripPause_Click);
            // 
            // toolStripButtonConfig
            // 
            this.toolStripButtonConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonConfig, "toolStripButtonConfig");
            this.toolStripButtonConfig.Name = "toolStripButtonConfig";
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.Help;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStripLabelPISystem
            // 
            this.toolStripLabelPISystem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelPISystem.Name = "toolStripLabelPISystem";
            resources.ApplyResources(this.toolStripLabelPISystem, "toolStripLabelPISystem");
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            resources.ApplyResources(this.testToolStripMenuItem, "testToolStripMenuItem");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // showContactsWindowToolStripMenuItem
            // 
            this.showContactsWindowToolStripMenuItem.Name = "showContactsWindowToolStripMenuItem";
            resources.ApplyResources(this.showContactsWindowToolStripMenuItem, "showContactsWindowToolStripMenuItem");
            this.showContactsWindowToolStripMenuItem.Click += new System.EventHandler(this.showContactsWindowToolStripMenuItem_Click);
            // 
            // NotifyCtl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelViewer);
            this.Name = "NotifyCtl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.NotifyCompositeCtl_Load);
            this.panelViewer.ResumeLayout(false);
            this.panelViewer.PerformLayout();
            this.contextMenuStripApplyTime.ResumeLayout(false);
            this.toolStripSettings.ResumeLayout(false);
            this.toolStripSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
