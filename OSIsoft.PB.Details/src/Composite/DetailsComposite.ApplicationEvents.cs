/*
 * Handles host-application events for this composite, mostly by releasing the COM object each
 * event passes in, and forwards display deactivation to the class's own handler. It also widens
 * combo drop-downs, runs a one-shot timer that updates the show-all state flags before calling
 * ShowAllOther(true), and sets up the archive editor control inside the center panel.
 */
using System;
using System.Windows.Forms;
using PBObjLib;
using PISDK;
using OSIsoft.PB.Utilities;

namespace PB.Details.Composite
{
	public partial class DetailsComposite : OSIsoft.PB.Utilities.DockWindowSupport.AddInDockWindowControl, EDisplay, EApplication
	{
		#region EApplication Members

        void EApplication.DisplayDeactivate(Display aDisplay)
		{
			// The class's own handler runs first, while the display reference is still usable; the
			// release afterwards is skipped when the argument is null.
			DisplayDeactivate(aDisplay);
			if (aDisplay != null)
				Interop.ReleaseCOM(aDisplay);
		}

        void EApplication.NewDisplay(Display aNewDisplay)
		{
			// The handler's only job is to release the argument's runtime wrapper now rather than
			// leave it for garbage collection.
			Interop.ReleaseCOM(aNewDisplay);
		}

        void EApplication.NewProcbook(ProcBook aNewProcbook)
		{
			Interop.ReleaseCOM(aNewProcbook);
		}

        void EApplication.OnIdle()
		{
		}

        void EApplication.OpenDisplay(Display aDisplay)
		{
			Interop.ReleaseCOM(aDisplay);
		}

        void EApplication.OpenProcbook(ProcBook aProcbook)
		{
			Interop.ReleaseCOM(aProcbook);
		}

        void EApplication.ProcbookActivate(ProcBook aProcbook)
		{
			Interop.ReleaseCOM(aProcbook);
		}

        void EApplication.ProcbookDeactivate(ProcBook aProcbook)
		{
			Interop.ReleaseCOM(aProcbook);
		}

        void EApplication.TabWindowToolTipText(ref string ToolTip, PBTabWindow TabWindow, int TabIndex)
		{
			// ToolTip is left unchanged, so the host keeps its own text; only the tab window
			// reference is released.
			Interop.ReleaseCOM(TabWindow);
		}

        void EApplication.TerminateDisplay(Display aDisplay)
		{

		}
		#endregion

        private void comboDataSource_DropDown(object sender, EventArgs e)
        {
            General.SetComboDropDownWidth(sender);
        }

        private void comboOption_DropDown(object sender, EventArgs e)
        {
            General.SetComboDropDownWidth(sender);
        }

        private void tmrShowAll_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each start of the timer produce a single tick.
            tmrShowAll.Stop();
            System.Threading.Thread.Yield();
            // Both flags are set before ShowAllOther runs, so that call sees the show-all request
            // cleared and the data marked as retrieved.
            m_bShowAll = false;
            m_bDataRetrieved = true;

            ShowAllOther(true);
        }

        private void InitializePIArchiveEditor()
        {
            try
            {
                panelCenter.Controls.Add(piArchiveEditor1);
                panelCenter.Contains(piArchiveEditor1);

                this.piArchiveEditor1.AllowValueEdit = false;
                this.piArchiveEditor1.BackColor = System.Drawing.SystemColors.Control;
                this.piArchiveEditor1.DisplayStyle = OSIsoft.PISDK.Controls.PIArchEditDisplayStyle.psGrid;
                this.piArchiveEditor1.FilteredView = FilteredViewConstants.fvRemoveFiltered;
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsComposite));
                // Resources are applied before the explicit settings below, so those later
                // assignments win for any property both set.
                resources.ApplyResources(this.piArchiveEditor1, "piArchiveEditor1");
                this.piArchiveEditor1.GridFontSize = 8.25F;
                this.piArchiveEditor1.HelpNamespace = "C:\\Program Files (x86)\\PIPC\\Help\\en\\PISDKControlsUsr.chm";
                this.piArchiveEditor1.HideRowStatusInfo = true;
                this.piArchiveEditor1.MinimumSize = new System.Drawing.Size(280, 0);
                this.piArchiveEditor1.Name = "piArchiveEditor1";
                this.piArchiveEditor1.SelectedRow = 0;
                this.piArchiveEditor1.TimeFormatKind = OSIsoft.PISDK.Controls.PIArchiveEditor.TimeFormats.tkLocal;
                this.piArchiveEditor1.TimeFormatString = "";
                this.piArchiveEditor1.UseSrvPickList = false;
            }
            catch(Exception ex)
            {
                // A failure during setup is shown, not rethrown; properties assigned before the
                // failure keep their values.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
