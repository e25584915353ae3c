/*
 * Edits and saves playback settings: a start and end time, a data range, a refresh rate, and a
 * speed with its unit. The constructor first upgrades the stored settings, then loads them from
 * connect.AppSettings into the controls, turning stored UTC times or relative "*" expressions into
 * displayed times. Every control change runs ValidateOptionSetting, which sets error icons,
 * enables or disables OK, and recomputes ActualSpeedVal in seconds. OK revalidates, converts the
 * displayed times back to UTC, writes every value to the settings and saves them, while
 * FormClosing keeps the form open after a failed OK.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using PITimeServer;
using AppSettings = OSIsoft.PB.Utilities.AppSettings;
using OSIsoft.PB.TimeRangeCtrl;
using OSIsoft.PB.Utilities.DockWindowSupport;
using System.Globalization;
using OSIsoft.PB.Utilities.Controls;
using OSIsoft.PB.Toolbars.Playback.Properties;


namespace OSIsoft.PB.Toolbars.Playback
{
    public partial class PlaybackOptionsForm : Form
    {
        // this is the actual value in seconds
        double ActualSpeedVal = 60;
        /// <summary>
        /// Result of the last validation run by the OK button. FormClosing reads it to decide
        /// whether to block the close, and no other handler updates it.
        /// </summary>
        bool bIsValidData = true; 

        /// <summary>
        /// Supplies the time zone choice (UsePIServerTimeZone and ServerTimeZoneInfo) used when
        /// converting between stored UTC times and displayed times.
        /// </summary>
        private TimeRangeCtrl.TimeRangeCtrl TRCtrl;
        private bool isAV;
        /// <summary>
        /// Owns the AppSettings that the constructor reads and the OK button writes and saves.
        /// </summary>
        private AddInDockWindowConnect connect;

        /// <summary>
        /// This is the enum for the config file versions. 
        /// </summary>
        enum ConfigFileVersion : int
        {
            /// <summary>
            /// Version assumed when the Version setting is absent, so settings with no version are
            /// upgraded.
            /// </summary>
            PB32 = 0,
            /// <summary>
            /// Current version, which UpgradeConfigFile writes after converting older settings.
            /// </summary>
            PB33 = 1,
        }

        /// <summary>
        /// Raw relative expression (containing "*") loaded for the start time. When non-empty, OK
        /// saves it instead of the picker's time, and editing the picker clears it.
        /// </summary>
        string PlayBackStartPiTime = String.Empty;
        string PlayBackEndPiTime = String.Empty;

        public PlaybackOptionsForm(TimeRangeCtrl.TimeRangeCtrl ctrl, AddInDockWindowConnect connect, bool av)
        {
            isAV = av;
            InitializeComponent();

            // save the time range control.
            TRCtrl = ctrl;

            this.connect = connect;
            // Runs before any setting is read, so the reads below see UTC times and the shifted
            // unit index.
            UpgradeConfigFile(connect);

            comboBoxDP.Load(connect, "DRANGE", false);

            // time range start , and time range end. 
            string szPlayBackStartPITime, szPlayBackEndPITime, szTemp;

            DynamicTimeClass piPT = new DynamicTimeClass();

            // A missing setting defaults to the current time in UTC, written in the invariant
            // culture, which is the same form OK saves.
            szTemp = connect.AppSettings.GetSetting("PlayBackStart", DateTime.Now.ToUniversalTime().ToString(CultureInfo.InvariantCulture));

            // A "*" marks a relative PI time expression. DynamicTimeClass resolves it to an
            // absolute time for display, and the expression itself is kept.
            if (szTemp.Contains("*"))
            {
                piPT.InputString = szTemp;
                piPT.LocaleIndependent = false;
                if (TRCtrl.UsePIServerTimeZone)
                    piPT.TimeZoneInfo = TRCtrl.ServerTimeZoneInfo;

                szPlayBackStartPITime = piPT.OutputString;
                // OutputString is parsed in the current culture because LocaleIndependent was set
                // to false.
                dateTimePBStart.Value = Convert.ToDateTime(szPlayBackStartPITime, CultureInfo.CurrentCulture);
                // Stored after the picker is set because the start picker's ValueChanged handler
                // empties this field.
                PlayBackStartPiTime = szTemp;
            }
            else
            {
                // Absolute times are stored in UTC and shown either in the server time zone or in
                // local time.
                if (TRCtrl.UsePIServerTimeZone)
                    dateTimePBStart.Value = TimeRangeCtrl.TimeRangeCtrl.TimeZoneConvert(Convert.ToDateTime(szTemp, CultureInfo.InvariantCulture), TRCtrl.ServerTimeZoneInfo);
                else
                    dateTimePBStart.Value = DateTime.SpecifyKind(Convert.ToDateTime(szTemp, CultureInfo.InvariantCulture), DateTimeKind.Utc).ToLocalTime();
            }

            szTemp = connect.AppSettings.GetSetting("PlayBackEnded", DateTime.Now.ToUniversalTime().ToString(CultureInfo.InvariantCulture));
            if (szTemp.Contains("*"))
            {
                piPT.InputString = szTemp;
                piPT.LocaleIndependent = false;
                if (TRCtrl.UsePIServerTimeZone)
                    piPT.TimeZoneInfo = TRCtrl.ServerTimeZoneInfo;

                szPlayBackEndPITime = piPT.OutputString;
                dateTimePBEnded.Value = Convert.ToDateTime(szPlayBackEndPITime, CultureInfo.CurrentCulture);
                PlayBackEndPiTime = szTemp;
            }
            else
            {
                if (TRCtrl.UsePIServerTimeZone)
                    dateTimePBEnded.Value = TimeRangeCtrl.TimeRangeCtrl.TimeZoneConvert(Convert.ToDateTime(szTemp, CultureInfo.InvariantCulture), TRCtrl.ServerTimeZoneInfo);
                else
                    dateTimePBEnded.Value = DateTime.SpecifyKind(Convert.ToDateTime(szTemp, CultureInfo.InvariantCulture), DateTimeKind.Utc).ToLocalTime();
            }

            // final check
            if (dateTimePBStart.Value >= dateTimePBEnded.Value)
            {
                TimeSpan ts = new TimeSpan(0);
                // Moves the start back to five data ranges before the end, e.g. a one-hour range
                // with an end of 12:00 gives a start of 07:00. If the data range text does not
                // parse, both times stay as loaded.
                if (comboBoxDP.GetValue(ref ts))
                    dateTimePBStart.Value = dateTimePBEnded.Value.AddTicks(-ts.Ticks * 5);
            }


            szTemp = connect.AppSettings.GetSetting("RefeshTime", "5");   
            // Convert.ToDecimal uses the current culture, and the NumericUpDown setter throws for
            // a value outside its Minimum..Maximum range.
            numericUpDownRR.Value = Convert.ToDecimal(szTemp);


            szTemp = connect.AppSettings.GetSetting("SpeedCtrl", "1");   
            numericUpDownSpeed.Value = (int)Convert.ToDecimal(szTemp);

            szTemp = connect.AppSettings.GetSetting("Unit", "1");
            // The index selects the unit that ValidateOptionSetting uses to scale the speed into
            // seconds.
            comboBoxUnits.SelectedIndex = Convert.ToInt32(szTemp);
        }

        /// <summary>
        /// Converts older settings in place: both playback times are read as local times and
        /// rewritten in UTC, the unit index is shifted, and Version is raised so the conversion
        /// runs only once per settings store.
        /// </summary>
        public static void UpgradeConfigFile(AddInDockWindowConnect connect)
        {

            string szTemp;

            szTemp = connect.AppSettings.GetSetting("Version", ((int)ConfigFileVersion.PB32).ToString(CultureInfo.InvariantCulture));
            int iVersion = Convert.ToInt32(szTemp);

            //if we're behind on the config file version
            if (iVersion < (int)ConfigFileVersion.PB33)
            {

                /* 
                 * Older config files stored the playback time in local time.
                 * Now it is stored in UTC time. 
                 * So we need to convert it here.
                 */
                DateTime dtPlayBackEnded, dtPlayBackStart;
                DynamicTimeClass piPT = new DynamicTimeClass();

                string szEndTime = connect.AppSettings.GetSetting("PlayBackEnded", DateTime.Now.ToString());
                // A relative expression is resolved here and saved as an absolute time, so the
                // expression itself is not kept.
                if (szEndTime.Contains("*"))
                {
                    piPT.InputString = szEndTime;
                    szEndTime = piPT.OutputString;
                }
                if (!DateTime.TryParse(szEndTime, out dtPlayBackEnded))
                {
                    // An unreadable end time falls back to the current local time.
                    dtPlayBackEnded = DateTime.Now;
                }

                //convert time to UTC and save settings
                connect.AppSettings.SetSettingValue(String.Empty, "PlayBackEnded", DateTime.SpecifyKind(dtPlayBackEnded, DateTimeKind.Local).ToUniversalTime().ToString(CultureInfo.InvariantCulture));
                szTemp = connect.AppSettings.GetSetting("PlayBackStart", DateTime.Now.ToString());

                //if string contains * then we have a dynamic time.  Use the time server to resolve it.
                if (szTemp.Contains("*"))
                {
                    piPT.InputString = szTemp;
                    szTemp = piPT.OutputString;
                }
                if (!DateTime.TryParse(szTemp, out dtPlayBackStart))
                {
                    // An unreadable start falls back to the end time. This gives an empty period,
                    // which ValidateOptionSetting flags until the user edits it.
                    dtPlayBackStart = dtPlayBackEnded;
                }

                //convert to UTC and save setting. 
                connect.AppSettings.SetSettingValue(String.Empty, "PlayBackStart", DateTime.SpecifyKind(dtPlayBackStart, DateTimeKind.Local).ToUniversalTime().ToString(CultureInfo.InvariantCulture));

                szTemp = connect.AppSettings.GetSetting("Unit", "1");
                // The stored index moves up by one, e.g. 1 becomes 2, which ValidateOptionSetting
                // reads as minutes.
                connect.AppSettings.SetSettingValue(String.Empty, "Unit", (Convert.ToInt32(szTemp) + 1).ToString());

                //update the version setting. 
                connect.AppSettings.SetSettingValue(String.Empty, "Version", ((int)ConfigFileVersion.PB33).ToString(CultureInfo.InvariantCulture));

                //save the settings to disk. 
                connect.AppSettings.Save();
            }
        }

        /// <summary>
        /// When the form loads, do a validate to show error and set the button status.
        /// </summary>
        private void PlaybackOptionsForm_Load(object sender, EventArgs e)
        {
                // Runs the full check once, so an invalid loaded state disables OK and shows its
                // error icon from the start.
                ValidateOptionSetting(comboBoxDP);
        }

        /// <summary>
        /// Returns the raw count from the speed box, not the unit-scaled ActualSpeedVal.
        /// </summary>
        public long Speed
        {
            get
            {
                // get the value 
                return (long)numericUpDownSpeed.Value;
            }
        }

        public long RefreshRate
        {
            get
            {
                return (long)numericUpDownRR.Value;
            }
        }



        ///event handler for ok button Click event
        private void butOk_Click(object sender, EventArgs e)
        {
            // Revalidates before saving and records the result in bIsValidData for FormClosing.
            if ((bIsValidData = ValidateOptionSetting(comboBoxDP)) == true)
            {
                comboBoxDP.SaveSetting(connect, "DRANGE");
                connect.AppSettings.SetSettingValue("", "Version", "1");
				 
                // Only the seconds field is dropped, e.g. 10:15:42 becomes 10:15:00. The time is
                // then converted from the displayed zone to UTC.
                DateTime dtTemp = dateTimePBStart.Value;

                 //if the time is > 0 seconds then round down to the nearest minute. 
                 if (dtTemp.Second > 0)
                 {
                     dtTemp = dtTemp.AddSeconds(-dtTemp.Second);
                 }

                 if (TRCtrl.UsePIServerTimeZone)
                     dtTemp = TimeRangeCtrl.TimeRangeCtrl.ToUTCTime(dtTemp, TRCtrl.ServerTimeZoneInfo);
                 else
                     dtTemp = DateTime.SpecifyKind(dtTemp, DateTimeKind.Local).ToUniversalTime();

                // An unedited relative expression is written back unchanged, so it stays relative.
                if (PlayBackStartPiTime != string.Empty)
                   connect.AppSettings.SetSettingValue("", "PlayBackStart", PlayBackStartPiTime);
                else
                   connect.AppSettings.SetSettingValue("", "PlayBackStart", dtTemp.ToString(CultureInfo.InvariantCulture));

                dtTemp = dateTimePBEnded.Value;
                if (dtTemp.Second > 0)
                {
                    dtTemp = dtTemp.AddSeconds(-dtTemp.Second);
                }

                if (TRCtrl.UsePIServerTimeZone)
                    dtTemp = TimeRangeCtrl.TimeRangeCtrl.ToUTCTime(dtTemp, TRCtrl.ServerTimeZoneInfo);
                else
                    dtTemp = DateTime.SpecifyKind(dtTemp, DateTimeKind.Local).ToUniversalTime();

                if (PlayBackEndPiTime != string.Empty)
                    connect.AppSettings.SetSettingValue("", "PlayBackEnded", PlayBackEndPiTime);
                else
                    connect.AppSettings.SetSettingValue("", "PlayBackEnded", dtTemp.ToString(CultureInfo.InvariantCulture));


                connect.AppSettings.SetSettingValue("", "RefeshTime", numericUpDownRR.Value.ToString());
                connect.AppSettings.SetSettingValue("", "SpeedCtrl", numericUpDownSpeed.Value.ToString());
                // Holds the unit-scaled speed in seconds, computed by the validation that just
                // ran.
                connect.AppSettings.SetSettingValue("", "Speed", ActualSpeedVal.ToString());
                connect.AppSettings.SetSettingValue("", "Unit", comboBoxUnits.SelectedIndex.ToString());
               
             
                
                
                connect.AppSettings.Save();
               
            }
        }


        /// <summary>
        /// Checks in order that the start is before the end, that the data range parses, that the
        /// data range fits in the playback period, and that the speed fits in the data range. The
        /// first failure sets an error icon, disables OK and returns false. pControl only chooses
        /// which control gets the icon and which message, matched by exact type.
        /// </summary>
        private bool ValidateOptionSetting(Control pControl)
        {
            errorProvider1.Clear();
            butOk.Enabled = true;

            // playback - start time cannot be larger or equal to playback - end time
			if (dateTimePBStart.Value >= dateTimePBEnded.Value)
			{
				errorProvider1.SetError(dateTimePBStart, Resources.sPPStartGreaterPPEndErrMsg);
				butOk.Enabled = false;
				return false;
			}

            // playback - end time cannot be smaller or equal to playback - start time
			if (dateTimePBEnded.Value <= dateTimePBStart.Value)
			{
				errorProvider1.SetError(dateTimePBEnded, Resources.sPPEndSmallerPPStartErrMsg);
				butOk.Enabled = false;
				return false;
			}

            TimeSpan ts = new TimeSpan(0);
            // GetValue returning false means the data range text is invalid. In that case OK is
            // disabled without setting an error icon.
            if (comboBoxDP.GetValue(ref ts))
            {
                // the data range can't greater than playback period
                if (ts > (dateTimePBEnded.Value - dateTimePBStart.Value))
                {
                    if (pControl.GetType() == typeof(PiRelativeTimeComboBox))
                    {
                        errorProvider1.SetError(pControl, Resources.sDRangeGreaterPPeriodErrMsg);
                    }
                    else if (pControl.GetType() == typeof(PIDateTimeCalPicker))
                    {
                        errorProvider1.SetError(pControl, Resources.sPPeriodGreaterDRangeErrMsg);
                    }
                    else
                    {
                        errorProvider1.SetError(comboBoxDP, Resources.sDRangeGreaterPPeriodErrMsg);
                    }
                    butOk.Enabled = false;
                    return false;
                }


            }
            else
            {
                //there is error in the string
                butOk.Enabled = false; 
                return false; 
            }

            // Converts the speed count to seconds by unit index, e.g. 2 with Minutes gives 120 and
            // 3 with Hours gives 10800. Any other index, including no selection, gives 60.
            ActualSpeedVal = 60;
            switch (comboBoxUnits.SelectedIndex)
            {
                case 0:  // Milliseconds
                    ActualSpeedVal = (double)(numericUpDownSpeed.Value * 0.001M);
                    break;

                case 1:  // Seconds
                    ActualSpeedVal = (double)(numericUpDownSpeed.Value * 1M);
                    break;

                case 2:  // Minutes
                    ActualSpeedVal = (double)(numericUpDownSpeed.Value * 60M);
                    break;

                case 3:  // Hours
                    ActualSpeedVal = (double)(numericUpDownSpeed.Value * 3600M);
                    break;

                case 4:  // Days
                    ActualSpeedVal = (double)(numericUpDownSpeed.Value * 86400M);
                    break;

                case 5:  // Months
                    ActualSpeedVal = (double)(numericUpDownSpeed.Value * 30 * 86400M);
                    break;

                default:
                    ActualSpeedVal = 60;
                    break;
            }


            //speed control can't greater than the data range.
            if (new TimeSpan(0, 0, (int)ActualSpeedVal) > ts)
            {

                // The comparison is in whole seconds because ActualSpeedVal is truncated to int,
                // so 2 minutes (120 s) fails against a 1-minute range. When pControl is a date
                // picker, no icon is set, but OK is still disabled.
                if (pControl.GetType() == typeof(PiRelativeTimeComboBox))
                {
                    errorProvider1.SetError(pControl, Resources.sDRangeLessSpeedErrMsg);

                }
                else if (pControl.GetType() == typeof(NumericUpDown))
                {
                    errorProvider1.SetError(pControl, Resources.sSpeedLargerDRangeErrMsg);
                }
                else if (pControl.GetType() == typeof(ComboBox))
                {
                    errorProvider1.SetError(pControl, Resources.sSpeedLargerDRangeErrMsg);
                }

                butOk.Enabled = false;
                return false;
            }

            return true; 
        }

        private void comboBoxDP_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateOptionSetting(comboBoxDP);
        }

        private void numericUpDownSpeed_ValueChanged(object sender, EventArgs e)
        {
            ValidateOptionSetting(numericUpDownSpeed); 
        }

        private void dateTimePBStart_ValueChanged(object sender, EventArgs e)
        {
            // Editing the picker drops the stored relative expression, so OK saves the chosen
            // absolute time.
            PlayBackStartPiTime = String.Empty;
            ValidateOptionSetting(dateTimePBStart);
        }

        private void dateTimePBEnded_ValueChanged(object sender, EventArgs e)
        {
            // Editing the picker drops the stored relative end expression, so OK saves the chosen
            // absolute time.
            PlayBackEndPiTime = String.Empty;
            ValidateOptionSetting(dateTimePBEnded);
        }

        private void comboBoxUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateOptionSetting(comboBoxUnits);
        }

        // event handler for the F1 key
        private void help_Click(object sender, EventArgs e)
        {
            // Show the context-sensitive help
            Utilities.Help.ShowHelp(this, helpProvider1, true, false, isAV);
        }


        /// <summary>
        /// Need to cancel the close if the data is not valid.
        /// </summary>
        /// <param name="e"></param>
        private void PlaybackOptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel always closes the form. Any other result closes only if the last OK
            // validation passed.
            if (DialogResult == DialogResult.Cancel)
                return;

            if (!bIsValidData)
                e.Cancel = true;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

    }
}
