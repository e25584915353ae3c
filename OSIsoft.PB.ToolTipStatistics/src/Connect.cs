/*
 * Hooks a tooltip statistics add-in into the host application through the IDTExtensibility2 add-in
 * lifecycle and the host's COM event interfaces. OnConnection checks the host version, builds the
 * StatisticsToolTip helper, and subscribes this object to application events. Except when m_isAV
 * is set, it also subscribes to the active display's events. DisplayActivate and DisplayDeactivate
 * move the display subscription as displays change, and ToolTipText passes each run-mode tooltip
 * through the helper to replace the host's text. OnDisconnection disposes the subscriptions and
 * helpers and releases the host object, while Dispose only sets a flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

using PBObjLib;
using Extensibility;

namespace OSIsoft.PB.ToolTipStatistics
{
    /// <summary>
    /// The fixed Guid and ProgId are the identity under which COM creates this class, so changing
    /// either means the add-in has to be registered again under the new identity.
    /// </summary>
    [GuidAttribute("39DE9E5E-FAF0-467b-9F9B-7DEB0135802C"), ProgId("OSIsoft.PB.ToolTipStatistics.Connect")]
    public class Connect : IDTExtensibility2, IDisposable, PBObjLib.EApplication, PBObjLib.EDisplay
    {
        /// <summary>
        /// Host application object, released with Marshal.ReleaseComObject in OnDisconnection.
        /// </summary>
        internal PBObjLib.Application m_theApp;
        /// <summary>
        /// Display whose events m_cpDisplay delivers; it stays null when m_isAV is true, and
        /// ToolTipText then reads ActiveDisplay at each call instead.
        /// </summary>
        private PBObjLib.Display m_Display;
        private TTSMenu m_TTSMenu;
        private StatisticsToolTip m_TTS;
        /// <summary>
        /// Subscriptions that route host events to this object's explicit EApplication and EDisplay
        /// members; each is disposed before it is replaced or dropped.
        /// </summary>
        private OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpApplication;
        private OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpDisplay;
        private bool m_bIsDisposed;
        /// <summary>
        /// True for any host whose Name is not "PROCBOOK" (case ignored); it turns off the menu and
        /// the per-display subscription.
        /// </summary>
        private bool m_isAV; // is client AVEVA View?

        /// <summary>
        /// COM creates the add-in through this public parameterless constructor; all setup waits
        /// for OnConnection.
        /// </summary>
        public  Connect()
        {
        }

        /// <summary>
        /// Setup runs only when the host version passes the check below. On any exception,
        /// including a version string that int.Parse cannot read, the catches return silently and
        /// leave unset fields null, so the add-in does nothing.
        /// </summary>
        public void OnConnection(object Application, ext_ConnectMode ConnectMode,
          object AddInInst, ref System.Array custom)
        {
            try
            {
                m_theApp = (PBObjLib.Application)Application;
                // The version test reads the first and third characters of Version as major and
                // minor digits: "3.1" gives 3 and 1 and passes, "3.0" fails, and "4.0" passes on
                // the major digit alone.
                if (m_theApp != null)
                {
                    // add in only works in host version 3.1 and above
                    if ((int.Parse(m_theApp.Version.ToString().Substring(0, 1)) == 3 &&
                        int.Parse(m_theApp.Version.ToString().Substring(2, 1)) >= 1)
                        || int.Parse(m_theApp.Version.ToString().Substring(0, 1)) > 3
                       )
                    {
                        // The helper is created for both host kinds; only the menu and the display
                        // subscription depend on m_isAV.
                        m_TTS = new StatisticsToolTip(m_theApp);
                        // AVEVA View can't handle this event, activdiaplay throws exception
                        m_isAV = (String.Compare(m_theApp.Name, "PROCBOOK", true) != 0);
                        if (!m_isAV)
                        {
                            m_TTSMenu = new TTSMenu(m_theApp);
                        }
                        // Application events are subscribed whenever the version check passes, so
                        // DisplayActivate can hook later displays.
                        m_cpApplication = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_theApp, this, typeof(EApplication));
                        if (!m_isAV)
                        {
                            // Hooks whichever display is active at load time; later switches are
                            // handled in DisplayActivate.
                            m_Display = m_theApp.ActiveDisplay;
                            m_cpDisplay = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_Display, this, typeof(EDisplay));
                        }
                    }
                }
            }
            catch (COMException)
            {
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Teardown runs in this order: event subscriptions, then the menu and tooltip helper, then
        /// the host reference, then a forced collection. All steps share one try, so an exception
        /// in one step skips the rest and is swallowed.
        /// </summary>
        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref System.Array custom)
        {
            try
            {
                if (m_cpApplication != null)
                    m_cpApplication.Dispose();
                m_cpApplication = null;
                if (m_cpDisplay != null)
                    m_cpDisplay.Dispose();
                m_cpDisplay = null;
                if (m_TTSMenu != null)
                    m_TTSMenu.Dispose();
                if (m_TTS != null)
                    m_TTS.Dispose();
                // Null only if OnConnection received a null Application; the reference is released
                // whether or not the version check passed.
                if (m_theApp != null)
                    Marshal.ReleaseComObject(m_theApp);
                GC.Collect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Implements the OnAddInsUpdate method of the IDTExtensibility2 interface.
        /// Receives notification when the collection of Add-ins has changed.
        /// </summary>
        /// <param term='custom'>An array of parameters that are host application
        /// specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnAddInsUpdate(ref System.Array custom)
        {

        }

        /// <summary>
        /// Implements the OnBeginShutdown method of the IDTExtensibility2 interface.
        /// Receives notification that the host application is being unloaded.
        /// </summary>
        /// <param term='custom'>An array of parameters that are host application
        /// specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref System.Array custom)
        {

        }

        /// <summary>
        /// Implements the OnStartupComplete method of the IDTExtensibility2
        /// interface. Receives notification that the host application has
        /// completed loading.
        /// </summary>
        /// <param term='custom'>An array of parameters that are host application
        /// specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref System.Array custom)
        {

        }
        /// <summary>
        /// Finalizer path; Dispose(false) only marks the instance, so nothing here touches COM
        /// objects.
        /// </summary>
        ~Connect()
        {
            Dispose(false);
        }
        #region IDisposable Members

        /// <summary>
        /// Marks this instance as disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks this instance as disposed.
        /// </summary>
        /// <param name="disposing">varaible indicating it is 
        /// called explicitly or having been called by IDiposable.Dispose</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the flag is set, whatever the value of disposing; the COM references and
            // subscriptions are released in OnDisconnection, not here.
            m_bIsDisposed = true;
        }

        #endregion

        #region EApplication Members

        /// <summary>
        /// Moves the display subscription to the newly active display, disposing the old
        /// subscription first so that only one is held at a time. Skipped when m_isAV is set.
        /// </summary>
        void EApplication.DisplayActivate(Display aDisplay)
        {
            if (!m_isAV)
            {
                m_Display = aDisplay;
                if (m_cpDisplay != null)
                    m_cpDisplay.Dispose();
                m_cpDisplay = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_Display, this, typeof(EDisplay));
            }
        }
        /// <summary>
        /// This and the other empty EApplication members exist because the interface requires every
        /// member; they ignore their events.
        /// </summary>
        void EApplication.ProcbookActivate(ProcBook aProcbook)
        {
        }

        void EApplication.AfterModeChange(bool bRunMode)
        {
        }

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

        void EApplication.ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }

        /// <summary>
        /// Drops the display subscription and reference, then forces a collection; the next
        /// DisplayActivate creates a fresh subscription.
        /// </summary>
        void EApplication.DisplayDeactivate(Display aDisplay)
        {
            if (!m_isAV)
            {
                m_Display = aDisplay;
                if (m_cpDisplay != null)
                    m_cpDisplay.Dispose();
                m_cpDisplay = null;
                m_Display = null;
                GC.Collect();
            }
        }

        void EApplication.NewDisplay(Display aNewDisplay)
        {
        }

        void EApplication.OpenDisplay(Display aDisplay)
        {
        }

        void EApplication.TerminateDisplay(Display aDisplay)
        {
        }

        void EApplication.NewProcbook(ProcBook aNewProcbook)
        {
        }

        void EApplication.OnIdle()
        {
        }

        /// <summary>
        /// Forwards to the EDisplay.ToolTipText handler with the same ref arguments, so any
        /// replacement text flows back to the caller.
        /// </summary>
        private void aDisplay_ToolTipText(ref string ToolTip, ref Symbol ttsym)
        {
            ((EDisplay)this).ToolTipText(ref ToolTip, ref ttsym);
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
        #endregion

        #region EDisplay Members

        /// <summary>
        /// Of the EDisplay members, only ToolTipText has a body; the rest are required by the
        /// interface and ignore their events.
        /// </summary>
        void EDisplay.Activate()
        {
        }

        void EDisplay.AfterAttachmentAdded(Attachments pAttachments, Attachment pAttachment)
        {
        }

        void EDisplay.AfterAttachmentDeleted(Attachments pAttachments, Attachment pAttachment)
        {
        }

        void EDisplay.AfterConnectionBroken(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint)
        {
        }

        void EDisplay.AfterConnectionMade(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint)
        {
        }

        void EDisplay.AfterConnectionPointAdded(ConnectionPoint pConnectionPoint)
        {
        }

        void EDisplay.AfterConnectionPointDeleted(Symbol pSymbol, string Name)
        {
        }

        void EDisplay.AfterConnectionPointNameChanged(ConnectionPoint pConnPt, string NewName)
        {
        }

        void EDisplay.AfterDirectionChange(IDualConnector pConnector, pbFlowDirection OldConnectionDirection)
        {
        }

        void EDisplay.AfterSave()
        {
        }

        void EDisplay.AfterSymbolAdded(Symbol pSymbol)
        {
        }

        void EDisplay.AfterSymbolAttached(Symbol pSymbol, Symbol pSymbolAttached)
        {
        }

        void EDisplay.AfterSymbolDetached(Symbol pSymbol, Symbol pSymbolDetached)
        {
        }

        void EDisplay.BeforeAttachmentAdded(Attachments pAttachments, Attachment pAttachment, ref bool Cancel)
        {
        }

        void EDisplay.BeforeAttachmentDeleted(Attachments pAttachments, Attachment pAttachment, ref bool Cancel)
        {
        }

        void EDisplay.BeforeClose(ref bool bCancelDefault)
        {
        }

        void EDisplay.BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        void EDisplay.BeforeConnectionBroken(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint, ref bool Cancel)
        {
        }

        void EDisplay.BeforeConnectionMade(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint, ref bool Cancel)
        {
        }

        void EDisplay.BeforeConnectionPointAdded(Symbol pSymbol, string Name, double WidthRatio,
            double HeightRatio, ref pbConnPtAddAction Action, IDualConnector pConnector, bool bIsFrom, 
            ref ConnectionPoint pOverrideConnectionPoint)
        {
        }

        void EDisplay.BeforeConnectionPointDeleted(ConnectionPoint pConnectionPoint, ref pbConnPtDeleteAction Action)
        {
        }

        void EDisplay.BeforeConnectionPointNameChanged(ConnectionPoint pConnPt, string NewName, ref pbConnPtRenameAction Action)
        {
        }

        void EDisplay.BeforeDirectionChange(IDualConnector pConnector, pbFlowDirection ConnectionDirection, ref bool Cancel)
        {
        }

        void EDisplay.BeforeDoubleClick(ref bool bCancelDefault, int lvarX, int lvarY)
        {
        }

        void EDisplay.BeforePrint(ref bool bCancel)
        {
        }

        void EDisplay.BeforeRightClick(ref bool bCancelDefault, int lvarX, int lvarY)
        {
        }

        void EDisplay.BeforeSave(bool bSaveAsUi, ref bool bCancel)
        {
        }

        void EDisplay.BeforeSymbolAdded(Symbol pSymbol, ref bool CancelDefault)
        {
        }

        void EDisplay.BeforeSymbolAttached(Symbol pSymbol, Symbol pSymbolToAttach, ref bool bCancel)
        {
        }

        void EDisplay.BeforeSymbolDelete(Symbol pSymbol, ref bool CancelDefault)
        {
        }

        void EDisplay.BeforeSymbolDetached(Symbol pSymbol, Symbol pSymbolToDetach, ref bool bCancel)
        {
        }

        void EDisplay.Click(int lvarX, int lvarY)
        {
        }

        void EDisplay.ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }

        void EDisplay.ConnectionPointCursor(ConnectionPoint pConnectionPoint, bool bIsFrom, ref int hCursor)
        {
        }

        void EDisplay.ConnectionPointToolTipText(ref string ToolTip, ConnectionPoint pConnectionPoint)
        {
        }

        void EDisplay.DataUpdate()
        {
        }

        void EDisplay.Deactivate()
        {
        }

        void EDisplay.OnOleDrop(PBDataObject pData, int DropEffect, int lvarX, int lvarY, ref bool CancelDefault)
        {
        }

        void EDisplay.Open()
        {
        }

        void EDisplay.Scroll(int lLeft, int lTop, int lWidth, int lHeight, int lDeltaX, int lDeltaY)
        {
        }

        void EDisplay.SelectionChange()
        {
        }

        void EDisplay.Size(int lWidth, int lHeight, int lDeltaX, int lDeltaY)
        {
        }

        void EDisplay.Terminate()
        {
        }

        /// <summary>
        /// Changes the tooltip only in run mode and only when the host already supplied text. The
        /// helper's result replaces it unless that result is empty; for example, host text "TagA"
        /// with a helper result of "" leaves "TagA" shown.
        /// </summary>
        void EDisplay.ToolTipText(ref string ToolTip, ref Symbol ttsym)
        {
            if (m_theApp.RunMode == true && ToolTip.Length > 0)
            {
                // With m_isAV set no display is tracked, so the current ActiveDisplay is read at
                // each call instead of m_Display.
                string s = m_TTS.ToolTip(ToolTip, ttsym, m_isAV ? m_theApp.ActiveDisplay : m_Display);
                if (s.Length > 0)
                    ToolTip = s;
            }
        }

        void EDisplay.TimeRangeChange(string StartTime, string EndTime)
        {
        }

        void EDisplay.TimeRangeChangeUTC(double StartTime, double EndTime)
        {
        }
        #endregion
    }
}
