using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using Extensibility;
using Microsoft.Win32;

using PBObjLib;

using OSIsoft.AF.UI;
using OSIsoft.AF.PI;

using OSIsoft.PB.ElementContext.Properties;

using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.DockWindowSupport;
using OSIsoft.PB.Utilities.Events;
using OSIsoft.PB.Utilities.AFWrappers;
using ConnectionPoint = OSIsoft.PB.Utilities.Events.ConnectionPoint;

namespace OSIsoft.PB.ElementContext
{
    /// <summary>
    /// Connection class for Tag Search ActiveX. Implements the PBObjLib.EApplication interface to receive events
    /// coming from ProcessBook.
    /// </summary>
    [
        Guid("126DBDE4-5686-419e-9D02-978B27F85DAD"),
        ProgId("OSIsoft.PB.ElementContext.Connect"),
        ComVisible(true)
    ]
    public partial class Connect : AddInDockWindowConnect, EApplication, ECommandBarButtonEvents
    {
        #region  Properties

        /// <summary>
        /// Returns the window's title.
        /// </summary>
        protected override string DockTitle
        { get { return Resources.IDS_ELEMENT_RELATIVE_DISPLAY; } }

        /// <summary>
        /// Returns the view's name.
        /// </summary>
        /// <remarks>The dock window and CPs are added depending on the view.</remarks>
        protected override string ViewName
        { get { return Resources.IDS_TAGSEARCH_NAME; } }

        /// <summary>
        /// Returns the section in the INI file that persist the add-in settings.
        /// </summary>
        public override string AppSettingSection
        { get { return NonTranslatableResources.APPSETTINGS_SECTION; } }

        /// <summary>
        /// get DefPosition - identifies whether the dockwindow can be undocked
        /// </summary>
        /// <returns>0 - can be undocked
        /// </returns>
        protected override int DefPosition
        { get { return 0; } }
        /// <summary>
        /// Identifies the default width for the dockwindow.
        /// </summary>
        protected override int DefWidth
        { get { return 300; } }
        /// <summary>
        /// Identifies the default height for the dockwindow.
        /// </summary>
        protected override int DefHeight
        { get { return 0; } }
        /// <summary>
        /// Identifies the default top coordinate for the dockwindow.
        /// </summary>
        protected override int DefTop
        { get { return 0; } }
        /// <summary>
        /// Identifies the default left coordinate for the dockwindow.
        /// </summary>
        protected override int DefLeft
        { get { return 0; } }
        /// <summary>
        /// Identifies whether the dockwindow should be visible or not depending on the view.
        /// </summary>
        protected override int DefVisible
        { get { return  (IsACView) ? 1 : 0; } }

        /// <summary>
        /// Identifies whether the dockwindow should be pinned or not depending on the view.
        /// </summary>
        protected override int DefPinned
        { get { return (IsACView) ? 0 : 1; } }

        /// <summary>
        /// Identifies the DockWindowControl class name for the dockwindow.
        /// </summary>
        protected override string DockWindowControlClass
        { get { return NonTranslatableResources.DOCKWINDOWCONTROL; } }

        /// <summary>
        /// Create dockwindow for displays opened in ProcessBook-only if ERD is configured or if
        ///  the Configure Tag Reference menu item is selected
        /// </summary>
        protected override bool ShouldCreateDockWindowForDisplay(Display display)
        { return persistence.DisplayIsERD(display); }

        /// <summary>
        /// Returns the registry section of the add-in.
        /// </summary>
        protected override string AddInRegistrySection
        { get { return NonTranslatableResources.ADDIN_REGISTRY_SECTION; } }

        /// <summary>
        /// The dockwindow visibility is not saved.
        /// </summary>
        public override bool SaveVisibility
        { get { return false; } }

        #endregion

        #region ERDDisplayInfo

        public ERDDisplayInfo GetERDInfoForDisplay(Display display)
        {
            // A null display returns null instead of throwing, and every caller checks for that
            // null.
            if (display == null)
                return null;

            ERDDisplayInfo info = null;
            // The indexer throws KeyNotFoundException for a display that was never seen; that case
            // falls through so a new entry is created and stored, meaning any non-null display
            // always gets back the same instance.
            try
            {
                info = ERDDisplayInfos[display];
            }
            catch (KeyNotFoundException)
            {
                // fall through
            }
            if (info == null)
            {
                info = new ERDDisplayInfo();
                // The new info starts with an empty bad-server list.
                ERDDisplayInfos.Add(display, info);
            }
            return info;
        }

        public partial class ERDDisplayInfo
        {
            public ERDDisplayInfo()
            {
                badServers = new List<string>();
            }
        }
        #endregion
        #region Local Variables

        /// <summary>
        /// List of additional connections points to PISystems button.
        /// </summary>
        List<ConnectionPoint> pisystemsButtonsCps = new List<ConnectionPoint>();

        #endregion

        #region Public members

        /// <summary>
        /// Constructor of the add-in Connection class.
        /// </summary>
        public Connect() : base()
        {
            // Starts as true so that IsMRDInstalled reports installed until OnConnection has
            // actually checked the machine.
            mrdOnMachine = true;
            ERDDisplayInfos = new Dictionary<Display, ERDDisplayInfo>();
            persistence = new Persistence(this);
        }

        /// <summary>
        /// Returns true when MRD data resolvers/providers are installed on the machine. 
        /// </summary>
        public bool IsMRDInstalled
        {
            get
            {
                return mrdOnMachine;
            }
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Dispose the add-in objects.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            // When the base class reports that it did nothing, nothing here is released either.
            if (!base.Dispose(disposing))
                return false;

            if (disposing)
            {
                // A NullReferenceException while removing the menu items is ignored so that the
                // resolver, provider and connection points below are still disposed.
                try
                {
                    // Removal must use the same lookup path as the addition, so this flag, set by
                    // whichever Add method ran last, picks the matching Remove method.
                    if (menusItemsAddedByID == true)
                        RemoveMenuItemsByID();
                    else
                        RemoveMenuItemsByName();
                }
                catch (NullReferenceException)
                {
                }

                if (provider != null)
                    provider.Dispose();
                if (resolver != null)
                    resolver.Dispose();
                if (interceptor != null)
                    interceptor.Dispose();
                foreach (ConnectionPoint cp in pisystemsButtonsCps)
                    cp.Dispose();
            }
            return true;
        }

        #region OnConnection
        /// <summary>
        /// Called by ProcessBook to establish connection during startup. This is called once by ProcessBook 
        /// for each instance of the add-in active.
        /// </summary>
        /// <param name="Application">The ProcessBook Application object (passed as Object).</param>
        /// <param name="ConnectMode">Extensibility connect mode.</param>
        /// <param name="AddInInst">The AddIn object (passed as Object).</param>
        /// <param name="custom">Custom data.</param>
        /// <returns>No return value.</returns>
        public override void OnConnection(object objApplication, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            if (IsDisposed == false)
            {
                try
                {
                    // Call base class version of this method so relevant initialization takes place.
                    base.OnConnection(objApplication, ConnectMode, AddInInst, ref custom);


                    if (Application != null)
                    {
                        // Add a button to the Connections menu.
                        try
                        {
                            // The caption lookup is tried first; the Id lookup runs only when no
                            // built-in bar held both the File menu and the Connections entry.
                            // Because each Add method sets menusItemsAddedByID, the flag ends up
                            // describing the path that actually ran.
                            if (AddMenuItemsByName() == false)
                                AddMenuItemsByID();
                        }
                        catch (NullReferenceException)
                        {
                        }
                        catch (COMException)
                        {
                        }

                        // The resolver and provider are created only when an Application object is
                        // available; a failure in setting up the menu does not stop them from
                        // being created.
                        resolver = new DataResolver(this, Application, NonTranslatableResources.CONTEXT_PREFIX, Resources.IDS_TAGSEARCH_NAME, true);
                        provider = new DataProvider(this, Application, NonTranslatableResources.CONTEXTDATASET, Resources.IDS_TAGSEARCH_NAME);

                        if (!IsACView)
                        {
                            // The registry check runs only outside the AC view; in the AC view the
                            // flag keeps the true value from the constructor, so the legacy
                            // resolvers are never added there.
                            mrdOnMachine = MRDIsInstalled();
                            if (!IsMRDInstalled)
                            {
                                AddMRDDataResolversAndProviders();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any startup failure is shown to the user instead of being thrown back to the
                    // host application.
                    MessageBox.Show(e.Message, Resources.IDS_ELEMENT_RELATIVE_DISPLAY);
                }
            }
        }
        #endregion

        private void AddMRDDataResolversAndProviders()
        {
            try
            {
                interceptor = new MdbInterceptor(this, Application, Resources.IDS_TAGSEARCH_NAME);
                interceptor.RegisterAsResolver(NonTranslatableResources.MRD_ALIAS);
                interceptor.RegisterAsResolver(NonTranslatableResources.MRD_PROPERTY);
                interceptor.RegisterAsResolver(NonTranslatableResources.MRD_CONTEXT);
                interceptor.RegisterAsProvider(NonTranslatableResources.MRD_DATASET);
            }
            catch (COMException)
            {
                //If there is a COM error adding this datasource it means that it already exists
                //thus easy way to know if MRD is installed
                mrdOnMachine = true;
                interceptor = null;
            }
        }

        /// <summary>
        /// Returns true if MRD is in important places on the system
        /// </summary>
        private bool MRDIsInstalled()
        {
            bool retVal = false;
            RegistryKey rk = null;
            try
            {
                // Looks under the machine hive first, then under the current user; either key
                // being present counts as installed. Any exception while opening is treated as not
                // found, and the key is always closed.
                rk = Registry.LocalMachine.OpenSubKey(NonTranslatableResources.MRD_REGISTRY_ENTRY);
                retVal = (rk != null);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (rk != null)
                    rk.Close();
            }

            // The current-user hive is checked only when the machine hive had no key.
            if (!retVal)
            {
                try
                {
                    rk = Registry.CurrentUser.OpenSubKey(NonTranslatableResources.MRD_REGISTRY_ENTRY);
                    if (rk != null)
                        retVal = true;
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (rk != null)
                        rk.Close();
                }
            }

            return retVal;
        }


        #region PISystems management

        #region ShowPISystemsDialog

        /// <summary>
        /// Allow the user to select a PISystem and a AFDatabase.
        /// </summary>
        /// <param name="param">Button clicked.</param>
        /// <returns>No return value.</returns>
        protected void ShowPISystemsDialog(PBCommandBarButton button, ref bool b1)
        {
            DatabaseSearchDialog dialog = new DatabaseSearchDialog();

            try
            {
                // Restore the current database.
                if (currentSystem == null)
                    RestoreCurrentSystem(false);

                // Prepare the dialog for the PISystem and the AFDatabase.
                dialog.PISystem = (currentSystem != null) ? (currentSystem.AFObject as AF.PISystem) : null;
                dialog.Database = (currentDatabase != null) ? (currentDatabase.AFObject as AF.AFDatabase) : null;
                // The dialog gets the current system and database as its starting selection; an
                // error while restoring still shows the dialog, just with whatever could be set.
                dialog.ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.IDS_ELEMENT_RELATIVE_DISPLAY);
            }

            // Display the dialog.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Check if the user switch to another PISystem\Database.
                SetCurrentDatabase(
                        AFObjectWrapperFactory.NewWrapper(dialog.PISystem),
                        AFObjectWrapperFactory.NewWrapper(dialog.Database));
            }
        }
        #endregion

        #region SetCurrentDatabase / RestoreCurrentDatabase

        /// <summary>
        /// Sets the current PISystem/AFDDatabase.
        /// </summary>
        /// <param name="system">PISystem to set as the current ListControl system.</param>
        /// <param name="resource">AFDatabase to set as the current ListControl database.</param>
        /// <returns>No return value.</returns>
        protected void SetCurrentDatabase(AFObjectWrapper system, AFObjectWrapper database)
        {
            currentSystem = system;
            currentDatabase = database;
            // Both paths are written and then saved at once, so the INI file always holds a
            // matching system and database pair.
            AppSettings.SetSettingValue("", NonTranslatableResources.APPSETTING_CURRENTSYSTEM, system.GetPath());
            AppSettings.SetSettingValue("", NonTranslatableResources.APPSETTING_CURRENTDATABASE, database.GetPath());
            AppSettings.Save();
        }

        /// <summary>
        /// Restores the current system and database from the INI file.
        /// </summary>
        /// <returns>No return value.</returns>
        private void RestoreCurrentSystem()
        {
            RestoreCurrentSystem(true);
        }

        /// <summary>
        /// connect is passed only to the default-database lookup; the saved-path branch always
        /// passes true to FindObject.
        /// </summary>
        private void RestoreCurrentSystem(bool connect)
        {
            string system = AppSettings.GetSetting(NonTranslatableResources.APPSETTING_CURRENTSYSTEM, "");
            string database = AppSettings.GetSetting(NonTranslatableResources.APPSETTING_CURRENTDATABASE, "");

            // If either saved path is missing, both the system and the database fall back to the
            // defaults, so a saved system is never paired with a default database or the other way
            // round.
            if (String.IsNullOrEmpty(system) == true || String.IsNullOrEmpty(database) == true)
            {
                currentSystem = AFObjectWrapperFactory.DefaultSystem();
                currentDatabase = AFObjectWrapperFactory.DefaultSystemDefaultDatabase(connect);
            }
            else
            {
                currentSystem = AFObjectWrapperFactory.FindObject(system, true);
                currentDatabase = AFObjectWrapperFactory.FindObject(database, true);
            }
        }
        #endregion

        #region PISystem / Database
        /// <summary>
        /// Gets the current PI system config object.
        /// </summary>
        public AFObjectWrapper PISystem
        {
            get
            {
                if (currentSystem == null)
                    RestoreCurrentSystem();
                return currentSystem;
            }
        }

        /// <summary>
        /// Gets the current PI system resource object.
        /// </summary>
        public AFObjectWrapper Database
        {
            get
            {
                // Either value being null triggers a full restore, which replaces both the system
                // and the database.
                if (currentSystem == null || currentDatabase == null)
                    RestoreCurrentSystem();
                return currentDatabase;
            }
        }
        #endregion

        #endregion

        #region Dual docking window
        /// <summary>
        /// Set the user control visibility for the specified display.
        /// </summary>
        /// <remarks>Called by ProcessBook when a display is activated or DualDockWindowShow() is called.</remarks>
        /// <param name="display">Display on which to display the user control.</param>
        /// <param name="show">true to show the user control, false to hide it.</param>
        /// <param name="forceActivate">Forces the user control to be activate before the visibility is changed.</param>
        /// <returns>No return value.</returns>
        public void ShowDockWindow(Display display, bool show, bool forceActivate)
        {
            DockWindowInfo dockWindowInfo = base.GetInfoForDisplay(display, true);

            if (dockWindowInfo == null)
                return;

            // Dockwindow can not be created for the specifed display.
            if (dockWindowInfo.dockingWindowCreateFailed == true)
                return;


            if (show == true)
                CreateUserControlIfNecessary(dockWindowInfo);


            // The control is told about the display only when the visibility does not change or
            // activation is forced; if the display cannot be reached through COM, it is activated
            // with null so the control keeps no stale display.
            if (dockWindowInfo.dockWindow.Visible == show || forceActivate)
            {
                /// This can be executed when ERD is configured as the data source but the contexts are not
                /// configured for the display. So when the user clicks on a point the user control does not
                /// know the display ID.
                try
                {
                    (dockWindowInfo.userControl as DockWindowControl).DisplayActivate(display);
                }
                catch (COMException)
                {
                    (dockWindowInfo.userControl as DockWindowControl).DisplayActivate(null);
                }
            }
            // Visibility is set last, after the control has been created and activated.
            dockWindowInfo.dockWindow.Visible = show;
        }

        /// <summary>
        /// Show the upgrade results windows, a modal dialog. 
        /// This is called when a display is loaded from a file.
        /// </summary>
        /// <returns>No return value.</returns>
        public void ShowUpgradeResults(Display display, List<UpgradeResult> results)
        {
            // If there are no valid contexts in the display, the dockwindow is not built automatically
            DockWindowInfo dockWindowInfo = base.GetInfoForDisplay(display, false);
            if (dockWindowInfo != null)
            {
                (dockWindowInfo.userControl as DockWindowControl).ShowErrorIcon(results, Resources.IDS_UPGRADERESULTS, true);
            }
        }

        /// <summary>
        /// Show the configuration dialog (ERD)
        /// </summary>
        /// <param name="Columns">Columns or Application Parameters</param>
        /// <returns>True if OK button was clicked, False if Cancel button was clicked. If False, don't apply changes made to the Columns parameter.</returns>
        public bool ShowConfiguration(ref Columns Columns)
        {
            DockWindowInfo dockWindowInfo = base.GetInfoForDisplay(ActiveDisplay, false);
            if (dockWindowInfo == null)
                return false;

            // Dockwindow can not be created for the specifed display.
            if (dockWindowInfo.dockingWindowCreateFailed == true)
                return false;

            CreateUserControlIfNecessary(dockWindowInfo);
            AFObjectWrapper afObject;
            string contextName;
            DockWindowControl control = dockWindowInfo.userControl as DockWindowControl;
            // For a display with no contexts, the user is first asked to search for an element; a
            // chosen element becomes the display's selection before the context lookup below, so
            // context 0 can then resolve.
            if (control.HasContexts == false)
            {
                // With lots of displays that don't have ERD configured.
                // Allow user to search for an element to configure.
                afObject = control.ShowSearchDialog();

                if (afObject != null)
                {
                    control.DisplayActivate(ActiveDisplay);
                    persistence.UpdateSelection(ActiveDisplay, afObject);
                }
            }

            // Only context 0 is used to pick the element whose columns are configured.
            persistence.GetObjectForContext(ActiveDisplay, 0, out afObject, out contextName);

            if (afObject != null)
            {
                ConfigDialog dialog = new ConfigDialog(afObject, Columns, IsACView);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // User have done changes, get the new columns and apply it.
                    List<string> newColumns = dialog.GetColumns();
                    // The columns are changed only when OK is pressed: the collection is emptied
                    // and refilled in the dialog's order. On Cancel the collection is left
                    // untouched.
                    Columns.RemoveAll();

                    // Add all properties that the user created (better than repeating the dialog here)
                    foreach (string col in newColumns)
                    {
                        Columns.Add(col);
                    }

                    dialog.Dispose();

                    return true;
                }
                else
                {
                    dialog.Dispose();

                    return false;
                }
            }
            else
            {
                // The server failure message is shown only when contexts exist but no object was
                // found; a cancelled search on a display without contexts returns false quietly.
                if (control.HasContexts)
                {
                    // No object found at the time of the call to OnConfigure
                    MessageBox.Show(Resources.IDS_SERVERFAILURE, Resources.IDS_ELEMENT_RELATIVE_DISPLAY);
                }
            }

            return false;
        }

        public void SetSelection(Display display, string context)
        {
            DockWindowInfo dockWindowInfo = base.GetInfoForDisplay(display, false);
            if (dockWindowInfo != null && dockWindowInfo.userControl != null)
                (dockWindowInfo.userControl as DockWindowControl).SetSelection(context);
        }
        #endregion

        #region Menu Items

        #region AddMenuItemsByName
        /// <summary>
        /// Add a PI Systems button to the built-in Connections menu using the menu item caption to find the menu.
        /// </summary>
        /// <returns>No return value.</returns>
        public bool AddMenuItemsByName()
        {
            menusItemsAddedByID = false;
            bool parent_added = false;

            // Add also a menu to allow the user to change the system server.
            foreach (PBCommandBar bar in Application.CommandBars)
            {
                // Only built-in bars are searched, and the button is added right after the
                // Connections entry of the File menu, in every built-in bar that has one.
                if (bar.BuiltIn == false)
                    continue;

                // Get the PI TagSearch menu bar group under the menu bar.
                PBCommandBarPopup menu = bar.Controls.Item(Resources.IDS_PB_FILE_MENU) as PBCommandBarPopup;
                if (menu == null)
                    continue;

                PBCommandBarControl control = menu.Controls.Item(Resources.IDS_PB_CONNECTIONS_MENU) as PBCommandBarControl;
                if (control == null)
                    continue;

                PBCommandBarButton button = menu.Controls.Add(pbControlType.pbControlButton, 1, null, control.Index + 1, true) as PBCommandBarButton;
                button.Caption = Resources.IDS_PISYSTEMSMENU;

                // The connection point is kept so the button's Click reaches this class, and it is
                // disposed along with the add-in.
                pisystemsButtonsCps.Add(new ConnectionPoint(button, this, typeof(ECommandBarButtonEvents)));
                parent_added = true;
            }
            return parent_added;
        }
        #endregion

        private void RemoveMenuItemsByName()
        {
            foreach (PBCommandBar bar in Application.CommandBars)
            {
                if (bar.BuiltIn == false)
                    continue;

                // Get the PI TagSearch menu bar group under the menu bar.
                PBCommandBarPopup menu = bar.Controls.Item(Resources.IDS_PB_FILE_MENU) as PBCommandBarPopup;
                if (menu == null)
                    continue;

                // Items are found by the caption that was given to the added button, so every copy
                // in the built-in bars is deleted.
                PBCommandBarControl control = menu.Controls.Item(Resources.IDS_PISYSTEMSMENU) as PBCommandBarControl;
                if (control == null)
                    continue;

                control.Delete();
            }
        }

        #region AddMenuItemsByID
        /// <summary>
        /// Add a PI Systems button to the built-in Connections menu using the Connection menu Id.
        /// </summary>
        /// <returns>No return value.</returns>
        public bool AddMenuItemsByID()
        {
            menusItemsAddedByID = true;
            bool parent_added = false;

            // Only used when the Connections menu can't be found by caption name
            for (int index = 1; index <= 6; index++)
            {
                bool found = false;

                foreach (PBCommandBarControl item in Application.CommandBars.Item(index).Controls)
                {
                    PBCommandBarPopup menu = item as PBCommandBarPopup;
                    if (menu == null)
                        continue;
                    foreach (PBCommandBarControl control in menu.Controls)
                    {
                        // Matches the target menu entry by its numeric control Id rather than its
                        // caption, so this path still works when the caption lookup fails; the new
                        // button goes right after the matched entry.
                        if (control.Id == 32968)
                        {
                            PBCommandBarButton button = menu.Controls.Add(pbControlType.pbControlButton, 1, null, control.Index + 1, true) as PBCommandBarButton;
                            button.Caption = Resources.IDS_PISYSTEMSMENU;

                            pisystemsButtonsCps.Add(new ConnectionPoint(button, this, typeof(ECommandBarButtonEvents)));
                            found = true;
                            parent_added = true;
                            break;
                        }

                    }
                    if (found)
                        break;

                }
            }
            return parent_added;
        }
        #endregion

        public void RemoveMenuItemsByID()
        {
            for (int index = 1; index <= 6; index++)
            {
                foreach (PBCommandBarControl item in Application.CommandBars.Item(index).Controls)
                {
                    PBCommandBarPopup menu = item as PBCommandBarPopup;
                    if (menu == null)
                        continue;

                    PBCommandBarControl control = menu.Controls.Item(Resources.IDS_PISYSTEMSMENU) as PBCommandBarControl;
                    if (control == null)
                        continue;
                    control.Delete();
                }
            }
        }
        #endregion

        /// <summary>
        /// Let the user control known which are the bad servers for the specific display.
        /// </summary>
        /// <param name="display">Display</param>
        /// <param name="server">System Name</param>
        /// <returns>No return value.</returns>
        public void AddBadServerForDisplay(Display display, string server)
        {
            ERDDisplayInfo info = GetERDInfoForDisplay(display);
            if (info == null)
                return;

            // Each server is kept once per display; a repeat report returns early, so the tooltip
            // is not rebuilt and no duplicate appears in it.
            if (info.badServers.Contains(server))
                return;

            info.badServers.Add(server);

            try
            {
                /// Only show the bad servers when the display is the active display.
                if (display == ActiveDisplay)
                {
                    string badServers = "";
                    int badServerCount = 0;
                    foreach (string badServer in info.badServers)
                    {
                        // The culture's list separator goes between names only, never before the
                        // first one. For example, with two servers and a separator of ";" the text
                        // is "A;B".
                        if (string.IsNullOrEmpty(badServers) == false)
                            badServers += CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                        badServers += badServer;
                        badServerCount++;
                    }
                    string real_message =
                        string.Format(Resources.IDS_BADSERVERSTOOLTIP, badServers);

                    DockWindowInfo dockWindowInfo = base.GetInfoForDisplay(display, false);
                    // The user control may not exist yet for a display whose dock window was never
                    // shown, so it is created before the error icon is set.
                    CreateUserControlIfNecessary(dockWindowInfo);

                    (dockWindowInfo.userControl as DockWindowControl).ShowErrorIcon(null, real_message, false);
                }
            }
            catch (COMException)
            {
            }
        }

        /// <summary>
        /// Clears the list of bad servers for the specific display.
        /// </summary>
        /// <param name="display">Display</param>
        /// <returns>No return value.</returns>
        public void RemoveBadServersForDisplay(Display display)
        {
            ERDDisplayInfo info = GetERDInfoForDisplay(display);
            if (info == null)
                return;

            // Empties the list in place, keeping the same list instance held by the ERD info.
            info.badServers.RemoveAll(x => true); // Remove all the items which are always true, which is all of them.
        }

        /// <summary>
        /// Syncronize the list of bad servers for the display.
        /// </summary>
        /// <param name="display">Display</param>
        /// <returns>No return value.</returns>
        public void SyncBadServerList(Display display)
        {
            // The factory's list is cleared even when the display is null, so no servers from the
            // previously active display carry over.
            AFObjectWrapperFactory.ResetBadServers();
            if (display == null)
                return;

            ERDDisplayInfo info = GetERDInfoForDisplay(display);
            if (info != null)
            {
                foreach (string bad_server in info.badServers)
                {
                    AFObjectWrapperFactory.AddBadServer(bad_server);
                }
            }
        }

        public DataResolver Resolver
        {
            get
            {
                return resolver;
            }
        }

        public DataProvider Provider
        {
            get
            {
                return provider;
            }
        }



        #endregion

        #region InnerClasses
        /// <summary>
        /// Called when a display is deactivated.
        /// </summary>
        public override void DisplayDeactivate(Display aDisplay)
        {
            base.DisplayDeactivate(aDisplay);

            // Clears the error icon on the panel when a display is deactivated, outside the AC
            // view only.
            if (!IsACView && PBDisplayInfo.userControl != null)
            {
                (PBDisplayInfo.userControl as DockWindowControl).ShowErrorIcon(null, "", false);
            }
            // Releases this add-in's reference to the display's runtime callable wrapper after the
            // base class has used it, so the display object is not kept alive by .NET.
            Interop.ReleaseCOM(aDisplay);
        }

        public override void TerminateDisplay(Display aDisplay)
        {
            base.TerminateDisplay(aDisplay);
            ERDDisplayInfos.Remove(aDisplay);

            //Deactivate is never called when the display exits or closes!
            Interop.ReleaseCOM(aDisplay);


        }
        #endregion

        #region ECommandBarButtonEvents Members

        /// <summary>
        /// Called when the add-in PISystems button has been clicked.
        /// </summary>
        /// <param name="Ctrl">The command bar button.</param>
        /// <param name="CancelDefault">true to cancel button click event (passed by reference).</param>
        /// <returns>No return value.</returns>
        public void Click(PBCommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowPISystemsDialog(Ctrl, ref CancelDefault);
        }
        #endregion
    }
}
