/*
 * Offers a list of PI time expressions in a combo box, keeps that list between sessions in
 * AppSettings, and checks typed text with the PITimeServer COM objects. Bad input is marked with
 * an ErrorProvider. Load fills the list from saved keys or from built-in defaults, and SaveSetting
 * writes it back with the current text first, so the next Load selects that text. Entries are
 * compared by the instant they evaluate to at the current time, not by their wording. After
 * SetValidationMode pairs a From control with a To control, GetValue evaluates both texts together
 * through SDKTimeEval instead of checking this control alone.
 */
using System;
using System.Windows.Forms;

namespace OSIsoft.PB.Utilities.Controls
{
    public class PiRelativeTimeComboBox : ComboBox
    {
        #region Validation Interface

        /// <summary>
        /// The mode field defaults to Standalone (0), so a control on which SetValidationMode is
        /// never called validates alone.
        /// </summary>
        public enum EValidationMode
        {
            Standalone = 0,                             // does not compare to any other control, validates alone
            From = 1,                                   // this is a from start time control
            To = 2                                      // this is an end time control 
        }

        private EValidationMode mode;
        /// <summary>
        /// In a paired mode one of these two fields is this control and the other is its partner,
        /// so both controls read the same start and end texts.
        /// </summary>
        private PiRelativeTimeComboBox fromControl;
        private PiRelativeTimeComboBox toControl;
        private SDKTimeEval timeEval;
        private PBObjLib.Display display;
        
        private string msCurSetting;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;

        public PiRelativeTimeComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before GetValue in From or To mode, because that path uses timeEval and both
        /// partner fields.
        /// </summary>
        public void SetValidationMode(EValidationMode mode,
                                PiRelativeTimeComboBox otherControl,
                                SDKTimeEval timeEval,
                                PBObjLib.Display display)
        {
            this.mode = mode;
            this.timeEval = timeEval;
            this.display = display;

            switch (this.mode)
            {
                case EValidationMode.From:
                    this.fromControl = this;
                    this.toControl = otherControl;
                    break;

                case EValidationMode.To:
                    this.fromControl = otherControl;
                    this.toControl = this;
                    break;

                case EValidationMode.Standalone:
                    this.fromControl = null;
                    this.toControl = null;
                    break;
            }
        }

        #endregion

        #region Load and Save of Settings

        public void Load(OSIsoft.PB.Utilities.DockWindowSupport.AddInDockWindowConnect connect, string sKey, bool addStar )
        {
            Load(connect.AppSettings, sKey, addStar);
        }

        public void Load(string sDll, string sKey, bool addStar)
        {
            AppSettings AppSettings = new AppSettings(sDll);
            Load(AppSettings, sKey, addStar);
        }

        /// <summary>
        /// Entries are read from sKey + "Cnt" and sKey + index; for example, sKey "Start" with a
        /// count of "3" reads Start0, Start1 and Start2. Items are appended without clearing, so
        /// loading twice duplicates the list. A count that is not a number makes Convert.ToInt32
        /// throw.
        /// </summary>
        private void Load(AppSettings pAppSettings, string sKey, bool addStar)
        {
            int nCnt = System.Convert.ToInt32(pAppSettings.GetSetting(sKey + "Cnt", "0"));
            if (nCnt == 0)
            {
                if (addStar)
                {
                    Items.Add(Resources.PiRelativeCurrent);
                }

                Items.Add(Resources.PiRelative1h);
                Items.Add(Resources.PiRelative4h);
                Items.Add(Resources.PiRelative8h);
                Items.Add(Resources.PiRelative1d);
                Items.Add(Resources.PiRelative7d);

                // Without the current-time entry, index 2 is the third default,
                // Resources.PiRelative8h.
                if (addStar) this.SelectedIndex = 0;
                else this.SelectedIndex = 2;
            }
            else
            {
                for (int i = 0; i < nCnt; i++)
                {
                    Items.Add(pAppSettings.GetSetting(sKey + i, ""));
                }

                // The first saved entry is the one SaveSetting wrote from the text in use.
                this.SelectedIndex = 0;
            }
            msCurSetting = this.Text;
        }

        public void SaveSetting(OSIsoft.PB.Utilities.DockWindowSupport.AddInDockWindowConnect connect, string sKey)
        {
            SaveSetting(connect.AppSettings, sKey);
        }

        public void SaveSetting(string sDll, string sKey)
        {
            AppSettings AppSettings = new AppSettings(sDll);
            SaveSetting(AppSettings, sKey);
        }

        private void SaveSetting(AppSettings pAppSettings, string sKey)
        {
            // At most 10 entries are written, counting the current text. Example: with 12 items
            // and a current text that matches one of them, the text is saved as entry 0, the first
            // nine non-matching items follow, and the stored count is 10.
            int nCnt = 0;
            // Text holding the current-time marker, or matching a list entry, is saved first, so it
            // is loaded as the selected entry next time.
            if (this.Text.Contains(Resources.PiRelativeCurrent) || IndexOfSimilar(this.Text) != -1)
            {
                pAppSettings.SetSettingValue("", sKey + nCnt, this.Text);
                nCnt++;
            }

            for (int i = 0; (nCnt < 10 && i < Items.Count); i++)
            {
                // Items that evaluate to the same time as the current text are skipped, so that
                // text is not saved twice.
                if (!AreSimilar(Items[i].ToString(), this.Text))
                {
                    pAppSettings.SetSettingValue("", sKey + nCnt, (string)Items[i]);
                    nCnt++;
                }
            }
            pAppSettings.SetSettingValue("", sKey + "Cnt", nCnt.ToString());
            // Nothing is persisted until Save runs.
            pAppSettings.Save();
        }
        #endregion

        #region Utility functions


        /// <summary>
        /// Both strings are evaluated against one reference time taken once, so relative
        /// expressions are compared by the instant they give, with exact equality of UTC seconds.
        /// If either string fails to parse, the result is false.
        /// </summary>
        private bool AreSimilar(string s1, string s2)
        {
            try
            {
                PITimeServer.PITime    pt = new PITimeServer.PITimeClass();
                PITimeServer.DynamicTime dt = new PITimeServer.DynamicTimeClass();
                pt.SetToCurrent();
                dt.ReferenceTime = pt;
                dt.InputString = s1;

                double s1time = dt.UTCSeconds;

                dt.InputString = s2;

                double s2time = dt.UTCSeconds;

                return (s1time == s2time);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // gets thrown when one or both items is not valid.
                return false;
            }
        }

        /// <summary>
        /// Returns the index of the first item that evaluates to the same instant as search, or -1.
        /// A COMException from search, or from any item reached before a match, ends the whole scan
        /// with -1.
        /// </summary>
        private int IndexOfSimilar(string search)
        {
            try
            {
                int nRetVal = -1;

                PITimeServer.PITime pt = new PITimeServer.PITimeClass();
                PITimeServer.DynamicTime dt = new PITimeServer.DynamicTimeClass();
                pt.SetToCurrent();
                dt.ReferenceTime = pt;
                dt.InputString = search;

                double s1time = dt.UTCSeconds;

                int nCnt = 0;
                foreach (string item in Items)
                {
                    // The foreach casts each entry to string; Load and the Leave handler add only
                    // strings.
                    dt.InputString = item;
                    double s2time = dt.UTCSeconds;
                    if (s1time == s2time)
                    {
                        nRetVal = nCnt;
                        break;
                    }
                    nCnt++;
                }

                return nRetVal;

            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // gets thrown when one or both items is not valid.
                return -1;
            }

        }

        #endregion

        #region UI and Event Handlers

        /// <summary>
        /// Runs when focus leaves and after Enter. Text that PITimeFormat rejects throws, and the
        /// error message is shown. Typed text (SelectedIndex -1) that contains the current-time
        /// marker and matches no item is inserted at the top. Typed text that matches an item
        /// replaces that item and is selected. Any other typed text stays unselected and is not
        /// added.
        /// </summary>
        private void OsiRelTimeComboBox_Leave(object sender, EventArgs e)
        {
            PITimeServer.PITimeFormatClass pf = new PITimeServer.PITimeFormatClass();
            try
            {
                // Any earlier error is cleared first, so only the result for this entry is shown.
                errorProvider1.SetError(this, "");

                pf.InputString = this.Text;
                // if it is a new time add is to list
                if (this.SelectedIndex == -1 && pf.InputString != null)
                {
                    int nIndex = IndexOfSimilar(pf.InputString);
                    if (nIndex == -1 && pf.InputString.Contains(Resources.PiRelativeCurrent))
                    {
                        this.Items.Insert(0, pf.InputString);
                        this.SelectedIndex = 0;
                    }
                    else
                    {
                        #region EntryText Clean-up
                        if (nIndex != -1)
                        {
                            this.Items.RemoveAt(nIndex);
                            this.Items.Insert(nIndex, pf.InputString);
                        }
                        // nIndex is -1 when nothing matched, which leaves no item selected.
                        this.SelectedIndex = nIndex;
                        
                        #endregion
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException com)
            {
                errorProvider1.SetError(this, Resources.sPiTimeEntryErrMsg);
                System.Console.WriteLine(com.Message);
            }
        }

        
        /// <summary>
        /// In Standalone mode the result is now minus the parsed time: a time eight hours ago gives
        /// about eight hours, and a future time gives a negative span. In a paired mode both texts
        /// are checked together, and success yields zero. On failure it returns false, shows the
        /// error message and leaves tsVal unchanged.
        /// </summary>
        public bool GetValue(ref TimeSpan tsVal)
        {
            bool bRetVal = false;
            // Clear removes any earlier error before this check.
            errorProvider1.Clear();
            if (mode == EValidationMode.Standalone)
            {   
                try
                {
                    PITimeServer.PITimeFormatClass pf = new PITimeServer.PITimeFormatClass();
                    pf.InputString = this.Text;
                    tsVal = DateTime.Now - pf.LocalDate;
                    bRetVal = true;
                }
                catch (System.Runtime.InteropServices.COMException com)
                {
                    errorProvider1.SetError(this, Resources.sPiTimeEntryErrMsg);
                    System.Console.WriteLine(com.Message);
                }
            }
            else
            {
                double dStart, dEnd;

                // Both controls' text is used whichever one is asked, so validating either side
                // checks the pair.
                if (timeEval.EvalBeginAndEndTimes(fromControl.Text,
                                                    toControl.Text,
                                                    out dStart,
                                                    out dEnd, display))
                {
                    // we will always return 0 if this is a comparison evaluation
                    tsVal = new TimeSpan(); // 0 ticks
                    bRetVal = true;
                }
                else
                {
                    errorProvider1.SetError(this, Resources.sPiTimeEntryErrMsg);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Standalone mode returns the parsed local time; From mode returns the evaluated start and
        /// To mode the end. Example: a start of 86400 seconds is 00:00 UTC on 2 January 1970,
        /// converted to local time. On failure the result is default(DateTime) and false.
        /// </summary>
        public bool GetValue(out DateTime datetime)
        {
            bool bRetVal = false;
            datetime = new DateTime();
            errorProvider1.Clear();
            if (mode == EValidationMode.Standalone)
            {
                PITimeServer.PITimeFormatClass pf = new PITimeServer.PITimeFormatClass();

                try
                {
                    pf.InputString = this.Text;
                    
                    datetime = pf.LocalDate;
                    bRetVal = true;
                }
                catch (System.Runtime.InteropServices.COMException com)
                {
                    errorProvider1.SetError(this, Resources.sPiTimeEntryErrMsg);
                    System.Console.WriteLine(com.Message);
                }
            }
            else
            {
                double dStart, dEnd;

                if (timeEval.EvalBeginAndEndTimes(fromControl.Text,
                                                    toControl.Text,
                                                    out dStart,
                                                    out dEnd, display))
                {
                    if (mode == EValidationMode.From)
                    {
                        // dStart and dEnd are taken as seconds since the Unix epoch in UTC.
                        DateTime t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        t = t.AddSeconds(dStart);
                        datetime = t.ToLocalTime();
                    }
                    else if (mode == EValidationMode.To)
                    {
                        DateTime t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        t = t.AddSeconds(dEnd);
                        datetime = t.ToLocalTime();
                    }
                    bRetVal = true;
                }
                else
                {
                    errorProvider1.SetError(this, Resources.sPiTimeEntryErrMsg);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Runs the TimeSpan check, so an invalid entry also shows the error.
        /// </summary>
        public bool IsValid()
        {
            TimeSpan ts = new TimeSpan();
            return GetValue(ref ts);
        }

        private void PiRelativeTimeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps msCurSetting in step with the chosen entry and clears any error left from
            // typed text.
            msCurSetting = this.Text;
            errorProvider1.SetError(this, "");
        }

        private void PiRelativeTimeComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter applies the Leave handler's list update only when the text is valid; null is
            // passed because that handler does not read its arguments.
            if (e.KeyCode == Keys.Enter)
            {
                TimeSpan ts = new TimeSpan(0);
                if (GetValue(ref ts))
                {
                    OsiRelTimeComboBox_Leave(sender, null);
                }
            }
        }

        /// <summary>
        /// An empty string removes the error icon.
        /// </summary>
        public void SetError(string error)
        {
            errorProvider1.SetError(this, error);
        }

        /// <summary>
        /// Sets the size and the three handlers here; components owns errorProvider1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider( this.components );
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            this.Size = new System.Drawing.Size( 177, 21 );
            this.SelectedIndexChanged += new System.EventHandler( this.PiRelativeTimeComboBox_SelectedIndexChanged );
            this.Leave += new System.EventHandler( this.OsiRelTimeComboBox_Leave );
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler( this.PiRelativeTimeComboBox_PreviewKeyDown );
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout( false );
        }


        #endregion
    }
 }
