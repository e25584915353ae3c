namespace OSIsoft.PB.PIVisionLink
{
    using PBObjLib;
    using ConnectionPoint = OSIsoft.PB.Utilities.Events.ConnectionPoint;

    // The half of Connect that puts the add-in's button on the host's Standard toolbar and takes
    // it off again.
    public partial class Connect : ECommandBarButtonEvents
    {
        // connection point object that is used to sink into the button's click
        private ConnectionPoint m_cpButton;

        /// <summary>
        /// Adds the button to the end of the Standard toolbar and sinks its click; without that
        /// toolbar the add-in stays without a button.
        /// </summary>
        private void AddToStandardToolbar(Application pbApp)
        {
            PBCommandBar standardBar = (pbApp.CommandBars as IDualCommandBars).Item("Standard");
            if (standardBar != null)
            {
                pbCmdBarBtn = (PBCommandBarButton)standardBar.Controls.Add(pbControlType.pbControlButton);
                pbCmdBarBtn.Caption = Properties.Resources.STR_TOOLBAR_TOOLTIP;
                pbCmdBarBtn.ToolTipText = Properties.Resources.STR_TOOLBAR_TOOLTIP;
                m_cpButton = new ConnectionPoint(pbCmdBarBtn, this, typeof(ECommandBarButtonEvents));
                OSIsoft.PB.Utilities.Interop.ReleaseCOM(standardBar);
            }
        }

        void ECommandBarButtonEvents.Click(PBCommandBarButton Ctrl, ref bool CancelDefault)
        {
            OnLinkToPICoresight(Ctrl, ref CancelDefault);
        }

        /// <summary>
        /// Unhooks the click and deletes the button.
        /// </summary>
        private void DisconnectEventHandler()
        {
            if (pbCmdBarBtn != null)
            {
                m_cpButton.Dispose();
                pbCmdBarBtn.Delete();
                OSIsoft.PB.Utilities.Interop.ReleaseCOM(pbCmdBarBtn);
                pbCmdBarBtn = null;
            }
        }
    }
}
