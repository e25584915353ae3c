/*
 * Base WinForms user control hosted in a dock window view or on a command bar and tied back to its
 * AddInDockWindowConnect through BindControl. BindControl must run before SaveSettings,
 * LoadSettings, the AppSettings property, IsOurDisplay or Dispose, all of which read the connect
 * reference. SaveSettings writes the bound dock window's or toolbar's layout under the connect's
 * prefix, in the keys that CreateDockWindow and CreateToolBar read back.
 */
using Microsoft.Win32;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OSIsoft.PB.Utilities.DockWindowSupport
{
    /// <summary>
    /// The fixed Guid gives this COM-visible class a stable identity.
    /// </summary>
    [Guid("985E88A6-7CC1-3596-87F2-95A599FAEA89")]
    [ComVisible(true)]
    public class AddInDockWindowControl : System.Windows.Forms.UserControl, IDisposable
    {
        /// <summary>
        /// Set by BindControl and null until then.
        /// </summary>
        private AddInDockWindowConnect connect;

        private PBObjLib.Application application;
        private PBObjLib.PBDockWindow dockWindow;
        private PBObjLib.PBCommandBar toolBar;

        protected IAppSettings appSettings;

        protected AddInDockWindowConnect Connect
        {
            get
            {
                return connect;
            }
        }

        protected PBObjLib.Application Application
        {
            get
            {
                return application;
            }
        }

        protected PBObjLib.PBDockWindow DockWindow
        {
            get
            {
                return dockWindow;
            }
        }

        /// <summary>
        /// Returns the connect's settings, not the appSettings field.
        /// </summary>
        protected IAppSettings AppSettings
        {
            get
            {
                return connect.AppSettings;
            }
        }

        public AddInDockWindowControl()
        : base()
        { 
        }


        /// <summary>
        /// Writes each branch that is bound; position is stored as the enum's hash code, which for
        /// an enum is its integer value, matching the integer parsing on load. Any exception is
        /// swallowed, so a failed save goes unreported.
        /// </summary>
        public virtual void SaveSettings()
        {
            try
            {
                if (this.AppSettings != null)
                {
                    if (dockWindow != null)
                    {
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDPOSITION, dockWindow.Position.GetHashCode().ToString());
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDWIDTH, dockWindow.Width.ToString());
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDHEIGHT, dockWindow.Height.ToString());
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDLEFT, dockWindow.Left.ToString());
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDTOP, dockWindow.Top.ToString());
                        if (Connect.SaveVisibility)
                        {
                            this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDVISIBLE, dockWindow.Visible == true ? "1" : "0");
                        }
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDPINNED, dockWindow.Pinned == true ? "1" : "0");
                    }
                    // Toolbar controls save no pinned flag.
                    if (toolBar != null)
                    {
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDPOSITION, toolBar.Position.GetHashCode().ToString());
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDWIDTH, toolBar.Width.ToString());
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDHEIGHT, toolBar.Height.ToString());
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDLEFT, toolBar.Left.ToString());
                        this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDTOP, toolBar.Top.ToString());
                        if (Connect.SaveVisibility)
                        {
                            this.AppSettings.SetSettingValue("", Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDVISIBLE, toolBar.Visible == true ? "1" : "0");
                        }
                    }

                    // Save app settings
                    this.AppSettings.Save();
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Applies only the pinned flag, and only to a dock window, defaulting to pinned: exactly 1
        /// means pinned, any other number unpinned, and a non-numeric value leaves it unchanged.
        /// </summary>
        protected virtual void LoadSettings()
        {
            try
            {
                if (this.AppSettings != null && dockWindow != null)
                {

                    int nValue = 0;
                    if (int.TryParse(this.AppSettings.GetSetting(Connect.AppSettingPrefix + NonTranslatableResources.APPSETTING_DOCKEDPINNED, "1"), out nValue))
                    { 
                        dockWindow.Pinned = (nValue == 1) ? true : false;
                    }
                }
            }
            catch (Exception)
            {
                if (this.AppSettings != null)
                {
                    this.AppSettings.Backup();  // File may be corrupt.  To be on safe side, we back it up.
                }
            }
        }

        /// <summary>
        /// Called by the connect right after the control is created; dockWindow is null for toolbar
        /// controls and toolBar is null for dock-window controls.
        /// </summary>
        public virtual void BindControl(AddInDockWindowConnect connect, PBObjLib.Application application, PBObjLib.PBDockWindow dockWindow, PBObjLib.PBCommandBar toolBar)
        {
            this.connect = connect;
            this.application = application;
            this.dockWindow = dockWindow;
            this.toolBar = toolBar;
        }

        /// <summary>
        /// These virtual members hide UserControl.Visible and Enabled so subclasses can override
        /// them; calls made through a Control reference still reach the base property.
        /// </summary>
        public virtual bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        public virtual bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// In AC view mode it returns true only if the display's entry exists and holds this very
        /// control; in the single-window mode every display counts as its own.
        /// </summary>
        protected bool IsOurDisplay(PBObjLib.Display display)
        {
            if (connect.IsACView)
            { 
                AddInDockWindowConnect.DockWindowInfo di = connect.GetInfoForDisplay(display, false); 
                if (di == null || object.ReferenceEquals(di.userControl, this) == false)
                {
                    return false;
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // In AC view mode each control saves its own display's layout when DisposeDockWindow
            // disposes it; in the other mode the connect saves through ActiveDockWindowControl
            // instead.
            if (disposing && connect.IsACView)
            {
                SaveSettings();
                appSettings = null;
            }
            // The base UserControl disposal runs from here.
            base.Dispose(disposing);
            GC.Collect();
        }
    }
}
