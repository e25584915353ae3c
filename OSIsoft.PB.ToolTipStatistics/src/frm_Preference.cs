/*
 * Shows a dialog that edits the StatisticsToolTip section of the host's INI settings: one checkbox
 * per key stored as "1" or "0", plus an EventWeighted key chosen by two radio buttons. Values are
 * read by querying every file from INI.GetINIFiles and written only to the first of them. The
 * weighting choice is held in the static bEventWeighted, which the shared change handler keeps in
 * step with radEvent. Apply and OK write all keys, then send the weighting through an
 * AddInsAdapter request; Apply stays disabled until a control changes.
 */
using System;
using System.Windows.Forms;

using PBObjLib;
using OSIsoft.PB.Utilities;

namespace OSIsoft.PB.ToolTipStatistics
{
    public partial class frm_Preference : Form
    {
        private PBObjLib.Application _App;
        private bool bIsModified = false;
        /// <summary>
        /// Static and internal, so the last value read or chosen is visible beyond this form; it is
        /// overwritten whenever the INI is read.
        /// </summary>
        internal static bool bEventWeighted = true;
        /// <summary>
        /// The write target is INIFiles[0]; when the array is empty the indexing throws inside
        /// WriteINISettings and surfaces as its message box.
        /// </summary>
        private String[] INIFiles;
        
        /// <summary>
        /// Order matters here. INIFiles is fetched first, and InitializeComponent must create the
        /// controls before LoadLocalizedResource sets their text. Reading the INI can fire
        /// For_All_CheckedChanged, so bIsModified is reset afterwards and Apply starts disabled.
        /// Any exception is shown in a message box, and the form is still built.
        /// </summary>
        public frm_Preference(PBObjLib.Application _theApp)
        {
            _App = _theApp;
            try
            {
                INIFiles = OSIsoft.PB.Utilities.INI.GetINIFiles(_App);
                InitializeComponent();
                LoadLocalizedResource();
                #region Place constructors under this lines

                this.ReadINISettings();
                bIsModified = false;
                this.SetControlState();
                #endregion
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Replaces the designer's resource text with Resource1 strings for the title, buttons,
        /// group and checkboxes; the two radio buttons keep their designer text.
        /// </summary>
        private void LoadLocalizedResource()
        {
            this.Text = Resource1.TOOLTIP_STATISTICS;
            btnHelp.Text = Resource1.HELP;
            btnApply.Text = Resource1.APPLY;
            btnOK.Text = Resource1.OK;
            btnCancel.Text = Resource1.CANCEL;
            chkShow.Text = Resource1.SHOW_SUMMARY_STATITICS_IN_TOOLTIPS;
            groupBox1.Text = Resource1.SUMMARY_STATISTICS_TO_SHOW;
            chkAverage.Text = Resource1.AVERAGE_UI;
            chkStdDev.Text = Resource1.STDDEV_UI;
            chkRange.Text = Resource1.RANGE_UI;
            chkPStdDev.Text = Resource1.PSTDDEV_UI;
            chkMaximum.Text = Resource1.MAXIMUM_UI;
            chkMinimum.Text = Resource1.MINIMUM_UI;
            chkCount.Text = Resource1.COUNT_UI;
            chkDesc.Text = Resource1.DESCRIPTOR_UI;
        }

        #region private subroutines

        /// <summary>
        /// Reading INI file settings
        /// </summary>
        private void ReadINISettings()
        {
            try
            {
                this.SetControlState_FromINI(chkShow, "ShowStatisticsToolTip");
                this.SetControlState_FromINI(chkAverage, "AVERAGE");
                this.SetControlState_FromINI(chkCount, "COUNT");
                this.SetControlState_FromINI(chkMaximum, "MAXIMUM");
                this.SetControlState_FromINI(chkMinimum, "MINIMUM");
                this.SetControlState_FromINI(chkPStdDev, "PSTDDEV");
                this.SetControlState_FromINI(chkRange, "RANGE");
                this.SetControlState_FromINI(chkStdDev, "STDDEV");
                this.SetControlState_FromINI(chkDesc, "DESCRIPTOR");

                // Read before the radio buttons are set, because their CheckedChanged handler
                // overwrites bEventWeighted from radEvent. Only "1" means event weighted; "0", a
                // missing key (default "") or any other text selects time weighting.
                bEventWeighted = INI.ReadINIFiles("StatisticsToolTip", "EventWeighted", "", INI.GetINIFiles(_App)) == "1";
                radEvent.Checked = bEventWeighted;
                radTime.Checked = !bEventWeighted;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message + "  at ReadINISettings");
            }
        }

        /// <summary>
        /// Write INI file settings
        /// </summary>
        private void WriteINISettings()
        {
            try
            {
                this.SaveControlState_ToINI(chkShow, "ShowStatisticsToolTip");
                this.SaveControlState_ToINI(chkAverage, "AVERAGE");
                this.SaveControlState_ToINI(chkCount, "COUNT");
                this.SaveControlState_ToINI(chkMaximum, "MAXIMUM");
                this.SaveControlState_ToINI(chkMinimum, "MINIMUM");
                this.SaveControlState_ToINI(chkPStdDev, "PSTDDEV");
                this.SaveControlState_ToINI(chkRange, "RANGE");
                this.SaveControlState_ToINI(chkStdDev, "STDDEV");
                this.SaveControlState_ToINI(chkDesc, "DESCRIPTOR");
                // EventWeighted is written from the static flag, which mirrors radEvent, in the
                // same "1"/"0" form as the checkboxes.
                INI.SetINIString("StatisticsToolTip", "EventWeighted", bEventWeighted ? "1" : "0", INIFiles[0]);
                
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("WriteINISettings " + e.Message);
            }
        }

        /// <summary>
        /// Subroutine to set checkbox state. 
        /// Set to checked if value is "1", else it will be set to unchecked
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="sName"></param>
        private void SetControlState_FromINI(CheckBox ctl, string sName)
        {
            // Only the exact string "1" checks the box; "0", "" or "true" leave it unchecked.
            if (INI.ReadINIFiles("StatisticsToolTip", sName, "", INI.GetINIFiles(_App)) == "1")
                ctl.Checked = true;
            else
                ctl.Checked = false;
        }
        /// <summary>
        /// Subroutine to set checkbox's value checked(1) or unchecked(0) into INI file
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="sName"></param>
        private void SaveControlState_ToINI(CheckBox ctl, string sName)
        {
            if (ctl.Checked)
                INI.SetINIString("StatisticsToolTip", sName, "1", INIFiles[0]);
            else
                INI.SetINIString("StatisticsToolTip", sName, "0", INIFiles[0]);
        }
        #endregion


        #region EventHandler

        /// <summary>
        /// Event Handler for button named "btnApply"
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // When Validate returns false nothing is written. After a save, Apply is disabled
            // again until the next change.
            if (this.Validate())
            {
                this.WriteINISettings();
                bIsModified = false;
                this.SetControlState();
                RefreshEvenTimeWeight();
            }
        }
        /// <summary>
        /// Event Handler for button named "btnOK"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {

            // OK writes and sends the weighting even when nothing changed, then closes.
            if (this.Validate())
            {
                this.WriteINISettings();
                this.RefreshEvenTimeWeight();
                this.Close();
            }
        }

        /// <summary>
        /// Event Handler for button named "btnCancel"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing the INI.
            this.Close();
        }

        /// <summary>
        /// Event Handler for button named "btnHelp"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void btnHelp_Click(object sender, EventArgs e)
        {            
            OSIsoft.PB.Utilities.Help.ShowHelp(this, this.helpProvider1, true, false, false);
        }

        /// <summary>
        /// Sends the current weighting as "1" (event) or "0" (time) with the
        /// DETAIL_STATICTIC_UPDATE request code through a new AddInsAdapter.
        /// </summary>
        private void RefreshEvenTimeWeight()
        {
            String s = "0";
            if (bEventWeighted)
                s = "1";
            Utilities.AddInCom.AddInsAdapter AA = new Utilities.AddInCom.AddInsAdapter();
            AA.Request(Utilities.AddInCom.AddInsAdapter.DETAIL_STATICTIC_UPDATE, s);
        }

        /// <summary>
        /// Event Handler for All checkbox named "For_All_CheckedChanged"
        /// Sets bIsModified and then invoke the Set controls subroutine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void For_All_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by every checkbox and both radio buttons. A radio switch raises it for both
            // buttons, and reading radEvent each time keeps bEventWeighted right whichever fires
            // last.
            bEventWeighted = this.radEvent.Checked;
            bIsModified = true;
            SetControlState();
        }
        /// <summary>
        /// Subroutine to set control state
        /// </summary>
        private void SetControlState()
        {
            // Unchecking chkShow disables the statistic choices and weighting buttons but keeps
            // their values, which are still written on Apply or OK.
            groupBox1.Enabled = chkShow.Checked;
            this.radEvent.Enabled = chkShow.Checked;
            this.radTime.Enabled = chkShow.Checked;
            btnApply.Enabled = bIsModified;
            
        }

        private void frm_Preference_Load(object sender, EventArgs e)
        {
            btnHelp.Enabled = true;

            // Points the help provider at the file from Help.GetHelpFile so btnHelp can show help
            // from it.
            helpProvider1.HelpNamespace = OSIsoft.PB.Utilities.Help.GetHelpFile(false);
            helpProvider1.SetShowHelp(btnHelp, true);
        }
        #endregion

    }
}
