/*
 * Hooks the add-in into the host application and drives one toolbar button that opens the active
 * display's tags as a web link. OnConnection acts only when the host is an Application whose name
 * equals "PROCBOOK", ignoring case. It then adds the button, sets its initial state and subscribes
 * this object to application events through a ConnectionPoint. The display event handlers enable
 * or disable the button through EnableToolbarButton and pass each display they receive to
 * ReleaseCOM. A click loads the server configuration on first use and hands the active display to
 * PICoresightDisplay.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using System.Runtime.InteropServices;
    using Extensibility;
    using PBObjLib;    
    using PBSymLib;
    using XYPlot;
    using SQCSymbol;    
    using OSIsoft.PB.Utilities.Controls;
    using OSIsoft.PB.Utilities.Events;  
    using ConnectionPoint = OSIsoft.PB.Utilities.Events.ConnectionPoint;

    /* This Connect class is used by the PI Vision Link add-in.
     * It activates only on PROCBOOK.
    */

    [Guid("0689203C-6A8B-4cb3-B6FD-9423B8817AD8"), 
    ProgId("OSIsoft.PB.PIVisionLink.Connect")]
    public partial class Connect : IDTExtensibility2, EApplication
    {
        // command bar buttons for item added to a command bar
        private PBCommandBarButton pbCmdBarBtn;

        // object that is used to check PI Coresight availability 
        private PICoresightConfig piCoresightConfig;

        // connection point object that is used to sink into the PB Application event
        private ConnectionPoint m_cpApplication;

        public Connect() 
        {
        }

        /// <summary>
        /// Method that is called upon the addin connecting to the application
        /// </summary>
        /// <param name="Application"></param>
        public void OnConnection(Object Application, ext_ConnectMode ConnectMode, Object AddInInst, ref Array custom)
        {
            // The host object arrives untyped; if it is not a PBObjLib Application the cast yields
            // null, nothing is set up and m_cpApplication stays null.
            Application pbApp = Application as Application;
            // only connect to the Application if it isn't PBI
            if(pbApp!=null && (string.Compare(pbApp.Application.Name, "PROCBOOK",true) == 0))
            {
                // EnableToolbarButton ignores a null pbCmdBarBtn, so the initial state below only
                // takes effect if the button has been assigned by this point.
                AddToStandardToolbar(pbApp);

                // get the active display
                Display pbDisplay = pbApp.ActiveDisplay;

                // Enable the toolbar button if the display publishes data 
                // as we may have been loaded after a display was opened and activated
                EnableToolbarButton(pbDisplay!=null);

                // Only the presence of an active display is needed here, so the reference is
                // released straight away.
                OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbDisplay);

                // perform the eventsink hook up here
                m_cpApplication = new ConnectionPoint(pbApp, this, typeof(EApplication));

                OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbApp);
            }
        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            DisconnectEventHandler(); 
            
            // Null when the host was not PROCBOOK or not an Application, in which case there is no
            // subscription to dispose.
            if(m_cpApplication != null)
            {
                m_cpApplication.Dispose();                             
            }
            GC.Collect(); 
        }

        public void OnAddInsUpdate(ref Array custom)
        {

        }

        public void OnBeginShutdown(ref Array custom)
        {

        }

        public void OnStartupComplete(ref Array custom)
        {

        }

        /// <summary>
        /// method is triggered by Pi Coresight command bar button click.
        /// </summary>
        /// <param name="commandBarButton"></param>
        private void OnLinkToPICoresight(PBCommandBarButton commandBarButton, 
                                    ref bool cancelCmd)
        {
            // do Show Coresight function 

            Application pbApp = commandBarButton.Application;

            if (pbApp != null)
            {
                Display pbDisplay = pbApp.ActiveDisplay;

                if (pbDisplay != null)
                {
                    using (WaitCursor curWaitCursor = new WaitCursor())
                    {
                        // Any exception from loading the configuration or building the link is
                        // caught and discarded below, so the handler returns normally and
                        // cancelCmd is left untouched.
                        try
                        {
                            // The configuration is read on the first click and kept for later
                            // clicks, so the server is contacted only once the button is used.
                            if (piCoresightConfig == null)
                            {
                                piCoresightConfig = new PICoresightConfig();
                                piCoresightConfig.SetConfiguration(); // set PI Coresight Configuration parameters
                            }
                                    
                            // IsConfigured is false when no default PI system exists, the
                            // connection fails, the lookup throws or the stored URL is empty.
                            if (!piCoresightConfig.IsConfigured) 
                            {
                                pbCmdBarBtn.ToolTipText = Properties.Resources.STR_TOOLBAR_TOOLTIP + "-"
                                                        + Properties.Resources.STR_ERR_NO_CONFIG;

                                // set the button back to be clickable
                                pbCmdBarBtn.Enabled = true;   

                                // Dropping the unconfigured result makes the next click read the
                                // configuration again, and lets EnableToolbarButton keep following
                                // its argument meanwhile.
                                piCoresightConfig = null;
                            }   
                            else
                            {
                                PICoresightDisplay piCoresightDisplay = new PICoresightDisplay();
                                piCoresightDisplay.LinkToPICoresight(pbDisplay, pbApp, piCoresightConfig);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // Runs whether linking succeeded or threw, releasing both COM
                            // references taken at the start of the handler before forcing a
                            // collection.
                            OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbDisplay);
                            pbDisplay = null;
                            OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbApp);
                            pbApp = null;
                            GC.Collect();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The button follows bEnable while no configuration is loaded or when the loaded one is
        /// configured; a loaded but unconfigured configuration leaves the button as it is.
        /// </summary>
        private void EnableToolbarButton(bool bEnable)
        {
            
            if (pbCmdBarBtn != null)
            {
                if (piCoresightConfig == null)
                {
                    pbCmdBarBtn.Enabled = bEnable;   
                }
                else if (piCoresightConfig.IsConfigured)
                {
                    pbCmdBarBtn.Enabled = bEnable;   
                }
            }
        }

        public void AfterModeChange(bool bRunMode)
        {
        }

        public void BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        /// <summary>
        /// Receives a display it does not use and only releases it.
        /// </summary>
        public void BeforeConvert(ConvertOption pOption, Display aDisplay)
        {
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
        }

        public void BeforeModeChange(ref bool bCancel)
        {
        }

        public void BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
        {
        }

        public void ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }

        /// <summary>
        /// Activating, creating or opening a display enables the button, while deactivating or
        /// terminating one disables it; each of these handlers then releases its display argument.
        /// </summary>
        public void DisplayActivate(Display aDisplay)
        {
            EnableToolbarButton(true);
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
        }

        public void DisplayDeactivate(Display aDisplay)
        {
            EnableToolbarButton(false);
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
        }

        public void NewDisplay(Display aNewDisplay)
        {
            EnableToolbarButton(true);
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(aNewDisplay);
        }

        public void NewProcbook(ProcBook aNewProcbook)
        {
        }

        public void OnIdle()
        {
        }

        public void OpenDisplay(Display aDisplay)
        {
            EnableToolbarButton(true);
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
        }

        public void OpenProcbook(ProcBook aProcbook)
        {
        }

        public void ProcbookActivate(ProcBook aProcbook)
        {
        }

        public void ProcbookDeactivate(ProcBook aProcbook)
        {
        }

        public void TabWindowToolTipText(ref string ToolTip, PBTabWindow TabWindow, int TabIndex)
        {
        }
        public void TerminateDisplay(Display aDisplay)
        {
            EnableToolbarButton(false);
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
        }
    }
}
