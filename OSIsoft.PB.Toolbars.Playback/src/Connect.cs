namespace OSIsoft.PB.Toolbars.Playback
{
    using System;
    using OSIsoft.PB.Utilities.DockWindowSupport;
    using PBObjLib;
    using System.Runtime.InteropServices;
    using Properties;

    /// <summary>
    /// This class implement the abstract DockWindowConnect class and toolbar add in.
    /// </summary>
    [GuidAttribute("D31B6584-4EB6-4fb0-AAF3-0BBC040885C1"),
    ProgId("OSIsoft.PB.Toolbars.Playback.Connect"),
    ComVisible(true)]
    public class Connect : AddInDockWindowConnect, IDisposable
    {
        #region Variable and Property

        private int defWidth;
        private int defHeight;

        /// <summary>
        /// Must overwrite the abstract property
        /// so the window will have the right title.
        /// For toolbars this is the accessible name.
        /// </summary>
        protected override string DockTitle => Resources.IDS_PLAYBACK_TOOLBAR;

        /// <summary>
        /// Name of view in layout to activate
        /// </summary>
        protected override string ViewName => Resources.PlaybackToolbarCaption;

        /// <summary>
        /// Name of the application settings section.
        /// </summary>
        public override string AppSettingSection => "OSIsoft.PB.Toolbars.Playback.dll";

        /// <summary>
        /// Return the default window position.
        /// </summary>
        protected override int DefPosition => 1;

        /// <summary>
        /// Return the preferred default width.
        /// </summary>
        protected override int DefWidth => defWidth;

        /// <summary>
        /// Return the preferred default height.
        /// </summary>
        protected override int DefHeight => defHeight;

        /// <summary>
        /// Return the preferred default top.
        /// </summary>
        protected override int DefTop => 0;

        /// <summary>
        /// Return the preferred default left.
        /// </summary>
        protected override int DefLeft => 0;

        /// <summary>
        /// Return the preferred default visible.
        /// </summary>
        protected override int DefVisible => 1;

        /// <summary>
        /// Return the preferred default pinned.
        /// </summary>
        protected override int DefPinned => 1;

        /// <summary>
        /// Return class of user control.
        /// </summary>
        protected override string DockWindowControlClass => "OSIsoft.PB.Toolbars.Playback.ToolbarControl";

        /// <summary>
        /// Add-in is a toolbar.
        /// </summary>
        protected override bool IsToolBar => true;
        #endregion

        #region Set Functions

        /// <summary>
        /// Set the default width so that the default can be overwritten.
        /// </summary>
        public void SetDefWidth(int width) => defWidth = width;

        /// <summary>
        /// Set the default height so that the default can be overwritten.
        /// </summary>
        public void SetDefHeight(int height) => defHeight = height;

        #endregion
        #region Abstract Method Implementation

        
        /// <summary>
        /// The settings section to read from and save to.
        /// </summary>
        protected override string AddInRegistrySection => "PlayBackAddin";

        /// <summary>
        /// Constructor
        /// </summary>
        public Connect()
        {
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~Connect() => Dispose(false);
        #endregion

        #region Interface Overrides

        /// <summary>
        /// Handle the OnConnection event.
        /// </summary>
        /// <param name="objApplication"></param>
        /// <param name="ConnectMode"></param>
        /// <param name="AddInInst"></param>
        /// <param name="custom"></param>
        public override void OnConnection(object objApplication, Extensibility.ext_ConnectMode ConnectMode, object AddInInst,
                                                ref Array custom)
        {
            // A connection request after disposal is ignored, so a disposed add-in never
            // re-registers with the host.
            if (!IsDisposed)
            {
                // Any exception from the base connection is swallowed, so a failed connect leaves
                // the toolbar absent rather than failing inside the host.
                try
                {
                    base.OnConnection(objApplication, ConnectMode, AddInInst, ref custom);
                }
                catch (Exception) 
                { }
            }
        }
        /// <summary>
        /// Handle the DisplayActivate event.
        /// </summary>
        /// <param name="disp">Display that became active.</param>
        private void App_DisplayActivate(Display disp)
        {
        }

        /// <summary>
        /// Create the user control if does not exist.
        /// </summary>
        /// <returns>True if user control is created.</returns>
        protected override bool CreateUserControlIfNecessary(DockWindowInfo di)
        {
            if (base.CreateUserControlIfNecessary(di))
            {
                // A failure while setting up the control is swallowed here, so the host still gets
                // true and keeps the window, possibly without playback wired up.
                try
                {
                    // The control class is named by DockWindowControlClass, so this cast holds
                    // only while that class derives from DisplayPlayback; otherwise d is null and
                    // the calls below throw into the empty catch.
                    DisplayPlayback d = di.userControl as DisplayPlayback;
                    // View-specific features are switched on before Initialize, so initialization
                    // already sees them.
                    if (IsACView)
                        d.SetActiveViewSpecificFeatures();
                    // Initialize runs before OpenDisplay so the control is set up before it binds
                    // to the display handed over in di.
                    d.Initialize();
                    d.OpenDisplay(di.display);
                }
                catch (Exception) { }

                // True means the base call just created the control; false means it already
                // existed or was not created, and no setup is repeated.
                return true;
            }
            return false;
        }
        #endregion
    }
}
