using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.PB.ToolBars.Browser.Properties;
using OSIsoft.PB.Utilities;
using PBObjLib;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class='IDTExtensibility2' />
    [GuidAttribute("55162F86-8BF6-4de3-BFBA-9BC38E1FFE92"), ProgId("OSIsoft.PB.Toolbars.Browser.Connect"), ComVisible(true)]
    public class Connect : Extensibility.IDTExtensibility2, IDisposable
    {
        #region Class Members
        /// <summary>
        /// Root host object, kept from connection until disconnection, when its COM reference is
        /// released.
        /// </summary>
        private PBObjLib.Application pbApp;
        /// <summary>
        /// Host-side ActiveX slot on the command bar that holds the toolbar control; it is deleted
        /// and released on disconnection.
        /// </summary>
        private PBObjLib.PBCommandBarActiveX axButton = null;
        private BrowserToolBar toolbarControl;
        #endregion

        #region IDTExtensibility2 Members
        /// <summary>Implements the constructor for the Add-in object.</summary>
        public Connect()
        {
        }

        /// <summary>Implements the OnConnection method of the IDTExtensibility2 interface.  Receives notification that the Add-in is being loaded.</summary>
        /// <param term='application'>Root object of the host application.</param>
        /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='addInInst'>Object representing this Add-in.</param>
        /// <seealso class='IDTExtensibility2' />
        [CLSCompliant(false)]
        public void OnConnection(object Application, Extensibility.ext_ConnectMode ConnectMode, object AddInInst, ref System.Array custom)
        {
            // Every failure during connection is swallowed, so a problem here leaves the host
            // running without the toolbar.
            try
            {
                if (Application == null)
                {
                    return;
                }

                pbApp = Application as PBObjLib.Application;

                // The host may pass an object of another type; in that case nothing is created.
                if (pbApp == null)
                {
                    return;
                }
                pbBarPosition position = pbBarPosition.pbBarTop;
                AppSettings setting = new AppSettings("OSIsoft.PB.ToolBars.Browser.dll");
                // A stored value that is not a member name of pbBarPosition makes Enum.Parse
                // throw, and the whole connection is abandoned.
                position = (pbBarPosition)Enum.Parse(typeof(pbBarPosition), setting.GetSetting("ToolbarPosition", pbBarPosition.pbBarTop.ToString()));
                // An existing bar with the same caption is reused, so reconnecting does not create
                // a second toolbar.
                PBCommandBar pbCommandBar = (pbApp.CommandBars as IDualCommandBars).Item(Resources.BrowserToolbarCaption);
                if (pbCommandBar == null)
                {
                    pbCommandBar = (pbApp.CommandBars as IDualCommandBars).Add(Resources.BrowserToolbarCaption, position, false, true);
                }
                // The saved coordinates are applied only to a floating bar, because a docked bar
                // is placed by its position.
                if (position == pbBarPosition.pbBarFloating)
                {
                    pbCommandBar.Top = Convert.ToInt32(setting.GetSetting("ToolbarTop", pbCommandBar.Top.ToString()));
                    pbCommandBar.Left = Convert.ToInt32(setting.GetSetting("ToolbarLeft", pbCommandBar.Left.ToString()));
                }
                // The key is spelled "ToolbarVisble" and must match the key written on
                // disconnection, or the saved visibility is lost.
                pbCommandBar.Visible = setting.GetSetting("ToolbarVisble", "True") == "True";

                axButton = pbCommandBar.Controls.Add(pbControlType.pbControlTypeActiveX, 1, null, null, false) as PBCommandBarActiveX;
                // The control is built by ProgId inside the host slot; if the cast fails, the next
                // line throws and the catch swallows it.
                toolbarControl = axButton.CreateControl("OSIsoft.PB.Toolbars.Browser.ToolbarControl") as BrowserToolBar;
                toolbarControl.Application = pbApp;
                toolbarControl.PBAXButton = axButton;
                // The slot is sized to the tool strip so the whole strip is visible in the bar.
                axButton.Width = toolbarControl.BrowserToolStrip.Width;
                axButton.Height = toolbarControl.BrowserToolStrip.Height;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface.  Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='disconnectMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        [CLSCompliant(false)]
        public void OnDisconnection(Extensibility.ext_DisconnectMode RemoveMode, ref System.Array custom)
        {
            // pbApp is null here if connection returned early, and this line would then throw.
            PBCommandBar pbCommandBar = (pbApp.CommandBars as IDualCommandBars).Item(Resources.BrowserToolbarCaption);
            if (pbCommandBar != null)
            {
                AppSettings setting = new AppSettings("OSIsoft.PB.ToolBars.Browser.dll");
                // The placement is saved before the bar is deleted, because it cannot be read
                // afterwards.
                setting.SetSettingValue(string.Empty, "ToolbarPosition", pbCommandBar.Position.ToString());
                setting.SetSettingValue(string.Empty, "ToolbarTop", pbCommandBar.Top.ToString());
                setting.SetSettingValue(string.Empty, "ToolbarLeft", pbCommandBar.Left.ToString());
                setting.SetSettingValue(string.Empty, "ToolbarVisble", pbCommandBar.Visible.ToString());
                setting.Save();
            }
            if (axButton != null)
            {
                axButton.Delete();
            }
            // The control's links to the host are cleared so it holds no COM references after
            // unload.
            if (toolbarControl != null)
            {
                toolbarControl.Application = null;
                toolbarControl.PBAXButton = null;
                toolbarControl = null;
            }
            // The slot is deleted first and then its runtime wrapper is released.
            if (axButton != null && Marshal.IsComObject(axButton))
            {
                Marshal.ReleaseComObject(axButton);
            }
            axButton = null;
            if (pbCommandBar != null)
            {
                pbCommandBar.Delete();
            }
            if (pbCommandBar != null && Marshal.IsComObject(pbCommandBar))
            {
                Marshal.ReleaseComObject(pbCommandBar);
            }
            pbCommandBar = null;
            if (pbApp != null && Marshal.IsComObject(pbApp))
            {
                Marshal.ReleaseComObject(pbApp);
            }
            pbApp = null;
            // Forces collection so any released COM wrappers are finalized now.
            GC.Collect();
        }

        /// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface.  Receives notification when the collection of Add-ins has changed.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnAddInsUpdate(ref System.Array custom)
        {
        }

        /// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface.  Receives notification that the host application is being unloaded.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref System.Array custom)
        {
        }

        /// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface.  Receives notification that the host application has completed loading.</summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref System.Array custom)
        {
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Implementing IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Connect()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Runs only if disconnection has not already released pbApp and set it to null, which
            // avoids a double release.
            if (pbApp != null && Marshal.IsComObject(pbApp))
            {
                Marshal.ReleaseComObject(pbApp);
                pbApp = null;

                if (axButton != null)
                {
                    Marshal.ReleaseComObject(axButton);
                }
                axButton = null;
            }
        }

        #endregion
    }
}
