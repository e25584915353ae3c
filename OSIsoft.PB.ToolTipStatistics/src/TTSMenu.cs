using System;
using System.Resources;

using PBObjLib;
using OSIsoft.PB.Utilities;

namespace OSIsoft.PB.ToolTipStatistics
{
    /// <summary>
    /// The "Tooltip statistics" entry of the host's View menu: a click opens the preferences
    /// dialog modally. Dispose removes the entry.
    /// </summary>
    class TTSMenu : ECommandBarButtonEvents, IDisposable
    {
        private PBObjLib.Application m_theApp;
        private PBCommandBarButton m_button;
        private OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpButton;

        public TTSMenu(PBObjLib.Application app)
        {
            m_theApp = app;
            // The View menu is found by the caption the shared library knows it by.
            string view = new ResourceManager("OSIsoft.PB.Utilities.Resources", typeof(INI).Assembly).GetString("IDS_PB_VIEW_MENU");
            PBCommandBarPopup menu = (PBCommandBarPopup)app.CommandBars.ActiveMenuBar.Controls.Item(view);
            m_button = (PBCommandBarButton)menu.Controls.Add(pbControlType.pbControlButton, 1, null, null, true);
            m_button.Caption = Resource1.TOOLTIP_STATISTICS;
            m_cpButton = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_button, this, typeof(ECommandBarButtonEvents));
        }

        void ECommandBarButtonEvents.Click(PBCommandBarButton Ctrl, ref bool CancelDefault)
        {
            using (frm_Preference form = new frm_Preference(m_theApp))
                form.ShowDialog();
        }

        public void Dispose()
        {
            if (m_cpButton != null)
                m_cpButton.Dispose();
            m_cpButton = null;
            if (m_button != null)
                m_button.Delete();
            m_button = null;
        }
    }
}
