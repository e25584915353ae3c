/*
 * Hosts a docked toolbar that pairs a time-range control with playback buttons and keeps the
 * active display's time range (or every open display's, when synchronization is on) in step with
 * it. User changes arrive through SetUTCDPRange, SetDPRangeString or SetScrollByTime. These only
 * record the pending values and raise m_bSetDRInQueue, and OnIdle later applies that one action to
 * the displays, clearing and restoring symbol selection around each change. While the control is
 * idle, timerPollPB pulls the active display's times back into it once a second; any user-driven
 * change switches to active mode and stops that polling. Play starts timerRefresh, whose ticks
 * step the control's display range, and Pause or Stop halt it. Each display's control mode and
 * playback period are saved in displayInfo on deactivation and restored on activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;

using PBObjLib;
using OSIsoft.PB.Utilities.DockWindowSupport;

namespace OSIsoft.PB.Toolbars.Playback
{
    [Guid("319680C3-2ECF-45ca-ABD0-2EFC67727C60")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("OSIsoft.PB.Toolbars.Playback.ToolbarControl")]
    public partial class DisplayPlayback : OSIsoft.PB.Utilities.DockWindowSupport.AddInDockWindowControl, PBObjLib.EDisplay, PBObjLib.EApplication, PBObjLib.EContextHandlerEvents
    {
        #region Members
        /// <summary>
        /// Operations ManageSelectSymbol performs on a display's selection: Read saves the selected
        /// symbol names into selArray, Set clears the selection, and Reset reselects the saved
        /// names.
        /// </summary>
        enum SymbolSelect { Read = 0, Set, Reset};
        /// <summary>
        /// Fast-forward multipliers indexed by m_FFSpeedIdx. The FF button steps the index through
        /// 1 to 6 and wraps back to 1, and SetPlayIntervals divides the refresh period by the
        /// chosen entry.
        /// </summary>
        private int[] m_FFSpeedTable = new int[] {1, 1, 2, 4, 8, 16, 32};
        
        //------Playback------
        enum PlayMode { Stop = 0, Play, Pause };
        /// <summary>
        /// Playback state, starting at Stop. In UpdateControls, Play and Pause disable Properties
        /// and Sync and enable Stop, while Stop enables the pan, go-to-now, range and revert
        /// buttons.
        /// </summary>
        PlayMode m_PlayMode;					//current state of play back
        
        //------Ctrl---------
        enum CtrlMode { TR_Idle = 0, TR_Active };
        /// <summary>
        /// Idle means the toolbar follows the display, with timerPollPB pulling its times every
        /// second. Active means the user has driven a range change, so polling is suspended and
        /// cannot overwrite that change with the display's older times.
        /// </summary>
        private  CtrlMode m_ctrlMode;
        /// <summary>
        /// Starts polling again before marking the mode idle. Called on Go To Now, Revert, default
        /// resets, and when a queued Scroll ends at the relative-now string.
        /// </summary>
        public void SetModeToIdle()
        {
            this.timerPollPB.Start();
            m_ctrlMode = CtrlMode.TR_Idle;            
        }
        /// <summary>
        /// Stops polling and clears the control's Updating flag. SyncDisplaysToDisplayRange reads
        /// that flag to choose between pushing string times and pushing UTC times, so active mode
        /// pushes UTC times unless the control sets the flag again.
        /// </summary>
        public void SetModeToActive()
        {
            this.timerPollPB.Stop();
            m_ctrlMode = CtrlMode.TR_Active;
            m_TimeRangeCtrl.Updating = false;
        }
        public bool IsCtrlInIdle() { return m_ctrlMode == CtrlMode.TR_Idle; }
        public bool IsCtrlInActive() { return m_ctrlMode == CtrlMode.TR_Active; }

        static int nDebugInstance = 0;
        /// <summary>
        /// Index into m_FFSpeedTable and, added to mIdxFFOffSet, into imageListButtons for the FF
        /// icon; SetDefaults puts it at 1.
        /// </summary>
        private int m_FFSpeedIdx;				//index to current FF state
        private bool m_bReptMode;				//Repeat setting
        /// <summary>
        /// Seconds per playback step before fast-forward is applied; read from the RefeshTime
        /// setting, default 5.
        /// </summary>
        private long m_lRefreshSec;				//seconds in display range to move forward with each iteration
        /// <summary>
        /// Multiplier on m_lRefreshSec that gives the display-range step in seconds. It is read
        /// from the Speed setting (default 60 there) but set to 1 by SetDefaults. Example: 5 s
        /// refresh at speed 60 moves the range 300 s per step.
        /// </summary>
        private double m_lSpeed;				//rate in seconds at which we read more data
        /// <summary>
        /// Backing field for bActiveDisplay; writes should go through the property so the buttons
        /// are re-enabled along with it.
        /// </summary>
        private bool m_bActiveDisplay = false;

        /// <summary>
        /// Subscription to application events. Its being non-null also marks Initialize as done, so
        /// later calls return at once.
        /// </summary>
        public OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpApplication = null;
        /// <summary>
        /// Subscription to the active display's events, created on each activation and disposed on
        /// deactivation.
        /// </summary>
        public OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpDisplay = null;
        /// <summary>
        /// Filled in OnIdle, one subscription per context handler, only while the list is empty;
        /// each entry is disposed in Dispose.
        /// </summary>
        public List<OSIsoft.PB.Utilities.Events.ConnectionPoint> m_cpContextHandlers = new List<OSIsoft.PB.Utilities.Events.ConnectionPoint>();
        private OSIsoft.PB.TimeRangeCtrl.TimeRangeCtrl m_TimeRangeCtrl;
        private OSIsoft.PB.TimeRangeCtrl.ToolTipFloat mpToolTipFloat;

        // we are setting these globals here because the PI_Toolbar_Callback
        // function is being called 100s of times when the playback is being stopped/reset
        //
        private bool m_bSetDRInQueue = false;
        /// <summary>
        /// Pending range values read by the queued action: UTC start and end for Set, strings for
        /// Scroll, seconds for ScrollBy. GetDisplayTimes also stores the display's last valid times
        /// here, and ResetSymbolsTimeRange reapplies the UTC pair on Stop.
        /// </summary>
        private double m_dUTCstart = 0;
        private double m_dUTCend = 0;
        private string m_sStart = "";
        private string m_sEnd = "";
        private double m_dScrollSeconds = 0.0;
        /// <summary>
        /// Limits the throughput warning to one post; cleared by Play, the FF button and the
        /// Properties button.
        /// </summary>
        private bool m_bErrorPosted = false;

        // default time when no display is opened
        string mDefaultStartTime = OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPIRelative8Hours;
        /// <summary>
        /// Fallback range used when no display supplies one. SetDefaultStartEndTimes replaces both
        /// only with INI values that parse in order.
        /// </summary>
        string mDefaultEndTime   = OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPiRelativeNow;

        /// <summary>
        /// INI start and end strings; GetDisplayTimesForCtrl substitutes them when a display
        /// reports an empty start or end.
        /// </summary>
        string mIniStartTime = OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPIRelative8Hours;
        string mIniEndTime = OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPiRelativeNow;

        /// <summary>
        /// Which range operation OnIdle applies next. Each of the three control callbacks
        /// overwrites it together with its values, so a burst of callbacks before the next idle
        /// call collapses into one update using the latest values.
        /// </summary>
        private OSIsoft.PB.Utilities.General.TimeAction m_eDRAction = OSIsoft.PB.Utilities.General.TimeAction.Set;

        /// <summary>
        /// When true, queued range changes, Open and Revert act on every open display rather than
        /// only the active one, and per-display restore on activation is skipped.
        /// </summary>
        private bool synchronizationOn = false;
        const bool syncPerformanceCheck = true;
        /// <summary>
        /// Symbol names saved by a Read and reselected by a Reset. There is one list for all
        /// displays, so a Read on one display replaces names saved from another.
        /// </summary>
        private ArrayList selArray = new ArrayList();

        /// <summary>
        /// Positions in imageListButtons. They must match the SetKeyName order in
        /// InitializeComponent, which also uses mIdxSynchronize and mIdxSynchronizeOn as keys.
        /// </summary>
        private int mIdxPlayImage = 0;
        private int mIdxPauseImage = 1;
        private int mIdxStopImage = 2;
        private int mIdxRepeatImage = 3;
        /// <summary>
        /// Added to m_FFSpeedIdx to pick the FF icon: index 1 gives image 4 (1x) and index 6 gives
        /// image 9 (32x).
        /// </summary>
        private int mIdxFFOffSet = 3;
        private int mIdxFF1x16Image = 4;
        private int mIdxFF2x16Image = 5;
        private int mIdxFF4x16Image = 6;
        private int mIdxFF8x16Image = 7;
        private int mIdxFF16x16Image = 8;
        private int mIdxFF32x16Image = 9;
        private int mIdxSynchronize = 13;
        private int mIdxSynchronizeOn = 14;

        /// <summary>
        /// Saved state per display, keyed by the display object. It is written on deactivation,
        /// read on activation, and removed on termination and on synchronized Revert.
        /// </summary>
        private Dictionary<Display, DisplayInfo> displayInfo = new Dictionary<Display, DisplayInfo>();
        private class DisplayInfo
        {
            public CtrlMode ctrlMode;
            public System.DateTime PPStart;
            public System.DateTime PPEnd;
        }

        #endregion

        /// <summary>
        /// Builds the designer controls, then hosts the time-range control inside the strip at
        /// position 2, after the Revert and left-pan buttons and before right-pan. It wires the
        /// control's four callbacks before UpdateControls and SetDefaults run.
        /// </summary>
        public DisplayPlayback()
        {
            this.InitializeComponent();

            m_TimeRangeCtrl = new OSIsoft.PB.TimeRangeCtrl.TimeRangeCtrl();
            // this the TimeRangeCtrl into a winform toolstrip item
            ToolStripControlHost host = new ToolStripControlHost(m_TimeRangeCtrl);
            host.AutoSize = m_TimeRangeCtrl.AutoSize;
            host.Width = m_TimeRangeCtrl.Width;
            m_TimeRangeCtrl.PPRangeColor = SystemColors.Window;
            playbackToolStrip.Items.Insert(2,host);

            this.ResumeLayout();

            // The control reports user edits through these delegates. The three change handlers
            // only queue work for OnIdle; GetDisplayTimesForCtrl answers the control's requests
            // for the active display's range strings.
            m_TimeRangeCtrl.TimeRangeChanged       += new OSIsoft.PB.TimeRangeCtrl.DelUTCTimeRangeChanged(this.SetUTCDPRange);
            m_TimeRangeCtrl.TimeRangeChangedString += new OSIsoft.PB.TimeRangeCtrl.DelStringTimeRangeChanged(this.SetDPRangeString);
            m_TimeRangeCtrl.TimeScrollChanged      += new OSIsoft.PB.TimeRangeCtrl.DelScrollByTime(this.SetScrollByTime);
            m_TimeRangeCtrl.GetDisplayTimes        += new OSIsoft.PB.TimeRangeCtrl.DelGetDisplayTimes(this.GetDisplayTimesForCtrl);

            UpdateControls();

            this.toolStripButtonLeftPan.MouseLeave+=new EventHandler(PlayBackButton_MouseLeave);
            this.toolStripButtonRightPan.MouseLeave+=new EventHandler(PlayBackButton_MouseLeave);
            // Polling starts enabled at one-second intervals; SetDefaults below also enters idle
            // mode, which starts it again.
            this.timerPollPB.Enabled = true;
            this.timerPollPB.Interval = 1000; // One Seconds

            SetDefaults();
            mpToolTipFloat = new OSIsoft.PB.TimeRangeCtrl.ToolTipFloat();

            // The sync button shows the "on" image here; UpdateControls reflects synchronization
            // state through Checked rather than through the image.
            toolStripButtonSyn.Image = this.imageListButtons.Images[mIdxSynchronizeOn];
        }

        #region Methods
        /// <summary>
        /// Resets fast-forward to 1x, refresh to 5 s and speed to 1, turns sync off, and loads the
        /// default range into the control in idle mode. TerminateDisplay calls it when the last
        /// display closes.
        /// </summary>
        public void SetDefaults()
        {
            this.m_FFSpeedIdx = 1;	
            this.m_lRefreshSec = 5;	
            this.m_lSpeed = (double) 1;

            SetSynchronizationOff();
            SetScrollPeriodDisplayDefaults();
        }

        public void SetSynchronizationOff()
        {
            this.toolStripButtonSyn.ToolTipText = OSIsoft.PB.Toolbars.Playback.Properties.Resources.SyncOffToolTip;
            this.synchronizationOn = false;
            this.toolStripButtonSyn.Checked = false;
        }

        public void SetActiveViewSpecificFeatures()
        {
            this.toolStripButtonSyn.Visible = false;
        }

        /// <summary>
        /// Parses both strings with the time-format object and keeps them only when start is
        /// strictly earlier than end. Equal or reversed times fall back to the built-in resource
        /// defaults.
        /// </summary>
        private void SetDefaultStartEndTimes( string strStart, string strEnd )
        {
            PITimeServer.PITimeFormat piTimeF = new PITimeServer.PITimeFormatClass();

            piTimeF.InputString = strEnd;
            double secs = piTimeF.UTCSeconds;

            piTimeF.InputString = strStart;
            double secs1 = piTimeF.UTCSeconds;

            if (secs1 < secs) {
                this.mDefaultStartTime = strStart;
                this.mDefaultEndTime = strEnd;
            }
            else {
                this.mDefaultStartTime = OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPIRelative8Hours;
                this.mDefaultEndTime   = OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPiRelativeNow;
            }
        }

        /// <summary>
        /// Returns to idle polling and loads the default range into the control with an empty
        /// time-zone id. It passes true in the position GetDisplayTimes fills with updatePP.
        /// </summary>
        private void SetScrollPeriodDisplayDefaults() {
            SetModeToIdle();

            PITimeServer.PITimeFormat endPiTimeFormat   = new PITimeServer.PITimeFormatClass();
			endPiTimeFormat.InputString = this.mDefaultEndTime;
            double secsEnd = endPiTimeFormat.UTCSeconds;

            PITimeServer.PITimeFormat startPiTimeFormat = new PITimeServer.PITimeFormatClass();
			startPiTimeFormat.InputString = this.mDefaultStartTime;
            double secsStart = startPiTimeFormat.UTCSeconds;

            this.m_TimeRangeCtrl.UpdateDisplaySettings("",
                                                       false,
                                                       secsStart, secsEnd,
                                                       this.mDefaultStartTime, this.mDefaultEndTime, 
                                                       true);
        }

        /// <summary>
        /// Reads start and end from the "Trend Definition" INI section (end defaults to "*") and
        /// validates them as defaults. It then sets the control's sub-second display and
        /// UsePITimeFormat from the "Startup" section: a value of "1", which is also the default,
        /// shows sub-seconds and turns UsePITimeFormat off. Does nothing without an application.
        /// </summary>
        private void ReadIniFileSettings()
        {
            if (base.Application != null) {
                this.mIniStartTime = OSIsoft.PB.Utilities.INI.ReadINIFiles("Trend Definition",
                                                                           "Start Time", 
                                                                           OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPIRelative8Hours, 
                                                                           OSIsoft.PB.Utilities.INI.GetINIFiles(base.Application));
                this.mIniEndTime = OSIsoft.PB.Utilities.INI.ReadINIFiles("Trend Definition",
                                                                         "End Time",
                                                                         "*",
                                                                         OSIsoft.PB.Utilities.INI.GetINIFiles(base.Application));

                SetDefaultStartEndTimes( this.mIniStartTime, this.mIniEndTime );

                if (OSIsoft.PB.Utilities.INI.ReadINIFiles("Startup", 
                                                           "DisplaySubSeconds", 
                                                           "1", 
                                                            OSIsoft.PB.Utilities.INI.GetINIFiles(base.Application)) == "1") {
                    this.m_TimeRangeCtrl.ShowSubSeconds = true;
                }
                else {
                    this.m_TimeRangeCtrl.ShowSubSeconds = false;
                }

                if (OSIsoft.PB.Utilities.INI.ReadINIFiles("Startup", 
                                                           "International Date Format", 
                                                           "1",
                                                            OSIsoft.PB.Utilities.INI.GetINIFiles(base.Application)) == "1") {
                    this.m_TimeRangeCtrl.UsePITimeFormat = false;
                }
                else {
                    this.m_TimeRangeCtrl.UsePITimeFormat = true;
                }
            }
        }

        /// <summary>
        /// Loads playback options from the add-in's settings. With bUseAppScrollTimes it rebuilds
        /// both the playback period and the display range. In every case it reloads refresh seconds
        /// and speed and recomputes the timer intervals. Any exception ends the method silently, so
        /// settings after the failing step keep their old values.
        /// </summary>
        private void ReadAppSettings(bool bUseAppScrollTimes)
        {
            try {
                Playback.PlaybackOptionsForm.UpgradeConfigFile(base.Connect);

                if (bUseAppScrollTimes) {
                    string dStart = base.Connect.AppSettings.GetSetting("DRANGE0", OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPIRelative8Hours);
                    
                    PITimeServer.DynamicTime dynamicD = new PITimeServer.DynamicTimeClass();
                
                    PITimeServer.PITimeFormatClass startS = new PITimeServer.PITimeFormatClass();
                    startS.InputString = OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPiRelativeNow;
                    PITimeServer.PITimeFormatClass startF = new PITimeServer.PITimeFormatClass();
                    startF.InputString = dStart;

                    // Length of the configured display range, DRANGE0, measured as now minus its
                    // start; a start eight hours back gives 8 h. If that start lies in the future,
                    // the span becomes the start minus the local clock, so it stays positive.
                    TimeSpan timeRange = startS.LocalDate - startF.LocalDate;
                    if (startF.LocalDate > startS.LocalDate) {
                        timeRange = startF.LocalDate - DateTime.Now;
                    }

                    // get the start, check for dynamic string *-1d etc, and then we set,
                    // if the time ends up in the wrong order, we need to use the full 8 hr or now - dstart
                        
                    string dPPStart = base.Connect.AppSettings.GetSetting("PlayBackStart", DateTime.Now.ToUniversalTime().ToString(CultureInfo.InvariantCulture));
                    // Strings containing "*" are resolved to a concrete time through DynamicTime
                    // first, because Convert.ToDateTime with the invariant culture parses only
                    // fixed dates. A missing setting defaults to the current UTC time.
                    if (dPPStart.Contains("*")) {
                        dynamicD.InputString = dPPStart;
                        dPPStart = dynamicD.OutputString;
                    }
                    // A string that does not parse throws here, skipping everything after it,
                    // including the refresh and speed reads.
                    DateTime dtPPstart = Convert.ToDateTime(dPPStart, CultureInfo.InvariantCulture);
                    this.m_TimeRangeCtrl.PPTime.StartTime = dtPPstart;

                    string dPPEnd = base.Connect.AppSettings.GetSetting("PlayBackEnded", DateTime.Now.ToUniversalTime().ToString(CultureInfo.InvariantCulture));
                    if (dPPEnd.Contains("*")) {
                        dynamicD.InputString = dPPEnd;
                        dPPEnd = dynamicD.OutputString;
                    }
                    DateTime dtPPEnded = Convert.ToDateTime(dPPEnd, CultureInfo.InvariantCulture);
                    this.m_TimeRangeCtrl.PPTime.EndTime = dtPPEnded;

                    // swap times because end time was configured < start time
                    if (this.m_TimeRangeCtrl.PPTime.EndTime <= this.m_TimeRangeCtrl.PPTime.StartTime) {
                        // When end is not after start, start moves back from end by five times the
                        // DRANGE0 span, and that start is saved. Example: span 8 h and end 12:00
                        // give a start of 20:00 two days earlier.
                        this.m_TimeRangeCtrl.PPTime.StartTime = this.m_TimeRangeCtrl.PPTime.EndTime.AddTicks(timeRange.Ticks*-5);
                        base.Connect.AppSettings.SetSettingValue("", "PlayBackStart", this.m_TimeRangeCtrl.PPTime.StartTime.ToString(CultureInfo.InvariantCulture));
                        base.Connect.AppSettings.Save();
                    }

                    // The display range starts at the playback start and spans the DRANGE0 length,
                    // then the control aligns it.
                    this.m_TimeRangeCtrl.DRTime.StartTime = this.m_TimeRangeCtrl.PPTime.StartTime;
                    this.m_TimeRangeCtrl.DRTime.EndTime = this.m_TimeRangeCtrl.DRTime.StartTime + timeRange;
                    this.m_TimeRangeCtrl.DRTime.AlignTimeRange(true);
                    
                    if (startS != null)
                        startS = null;
                    if (startF != null) 
                        startF = null;
                }
                // The playback timer is stopped before its interval is recomputed; Play starts it
                // again.
                this.timerRefresh.Stop();
                    
                string sRefeshTime = base.Connect.AppSettings.GetSetting("RefeshTime", "5"); 
                // A non-numeric value throws, and the catch below leaves the previous refresh and
                // speed in place.
                this.m_lRefreshSec = System.Convert.ToInt32(sRefeshTime);
                    
                string sSpeed = base.Connect.AppSettings.GetSetting("Speed", "60");
                this.m_lSpeed = System.Convert.ToDouble(sSpeed);

                this.SetPlayIntervals();
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// Runs its body once, with the application subscription acting as the done flag. It sets
        /// AV mode on the control and applies the custom renderer outside that mode. Then it
        /// subscribes to application events, sets the active-display flag and reads INI settings.
        /// If creating the subscription throws, m_cpApplication stays null and the next call tries
        /// again.
        /// </summary>
        public void Initialize()
        {
            // don't perform any initialization that depends on the contents of the group toolbar
            // until the first time this event occurs
            if (m_cpApplication != null) {
                return;
            }

            this.m_TimeRangeCtrl.IsAV = base.Connect.IsACView;
            if (!base.Connect.IsACView) {
                this.playbackToolStrip.Renderer = new OSIsoft.PB.Utilities.ToolStripProcessBookRenderer();
            }

            try {
                if (base.Application != null) {
                    m_cpApplication = new OSIsoft.PB.Utilities.Events.ConnectionPoint(base.Application, this, typeof(PBObjLib.EApplication));
                    UpdateDisplayIsActive();
                    ReadIniFileSettings();
                }
            }
            catch (COMException) {
            }
        }

        /// <summary>
        /// Assigning through the property also recomputes every button's state.
        /// </summary>
        private void UpdateDisplayIsActive()
        {
            this.bActiveDisplay = (null != base.Connect.ActiveDisplay);
        }

        /// <summary>
        /// Reads the active display's time zone and range, stores them in the pending-range fields,
        /// and hands them to the control; updatePP is passed straight through. When
        /// Connect.IsACView is true, only a display that IsOurDisplay accepts is read. A missing
        /// display, failed call or invalid range resets the control to defaults.
        /// </summary>
        private void GetDisplayTimes(bool updatePP)
        {
            try {
                if ((base.Connect.ActiveDisplay != null) && (!base.Connect.IsACView || base.IsOurDisplay(base.Connect.ActiveDisplay))) {
                    double dtLocalOffset = 0.0;
                    double dtUTCend = 0.0;
                    string sTimeZoneID = string.Empty;

                    string sStartTime = string.Empty;
                    string sEndTime = string.Empty;

                    // Valid times must lie more than one year past 1970-01-01 UTC; the difference
                    // below is 365 days, or 31,536,000 s.
                    DateTime refZeroTimeDT   = new DateTime(1970, 01,  1, 0, 0, 0,  DateTimeKind.Utc);
                    DateTime curZeroTimeDT   = new DateTime(1971, 01,  1, 0, 0, 0,  DateTimeKind.Utc);
                    TimeSpan offsetTimeDiff = curZeroTimeDT.Subtract(refZeroTimeDT);

                    bool bTimes = false;
                    try {
                        bTimes = base.Connect.ActiveDisplay.DisplayTimeZoneInfo(out sTimeZoneID, 
                                                                                out dtLocalOffset, 
                                                                                out dtUTCend, 
                                                                                out sStartTime, 
                                                                                out sEndTime);

                        // An empty start string, -1 as the start and a positive end mean the
                        // display supplied only its end, so the start is rebuilt as end minus the
                        // default span. Example: with a default start eight hours before now,
                        // start becomes end − 28,800 s.
                        if ((sStartTime.CompareTo(string.Empty) == 0) && (dtLocalOffset == -1) && (dtUTCend > 0)) {
                            PITimeServer.PITimeFormat PIStartEnd = new PITimeServer.PITimeFormatClass();
                            PIStartEnd.InputString = Properties.Resources.sPiRelativeNow;

                            PITimeServer.PITimeFormat PIStartTime = new PITimeServer.PITimeFormatClass();
                            PIStartTime.InputString = mDefaultStartTime;

                            TimeSpan timeRange = PIStartEnd.LocalDate-PIStartTime.LocalDate;

                            // A default start later than now gives a negative span, and adding it
                            // still places the start before the end.
                            if (timeRange.TotalSeconds < 0) {
                                dtLocalOffset = dtUTCend + timeRange.TotalSeconds;
                            }
                            else {
                                dtLocalOffset = dtUTCend - timeRange.TotalSeconds;
                            }
                            PIStartTime = null;
                        }

                    }
                    catch (Exception) {
                    }

                    // Accepts the display's times only when the call succeeded, start is before
                    // end, and both pass the one-year floor; anything else falls back to defaults.
                    if (bTimes == true && (dtLocalOffset < dtUTCend && dtLocalOffset > offsetTimeDiff.TotalSeconds && dtUTCend > offsetTimeDiff.TotalSeconds)) {
                        this.m_dUTCstart = dtLocalOffset;
                        this.m_dUTCend = dtUTCend;
                        this.m_sStart = sStartTime;
                        this.m_sEnd = sEndTime;

                        this.m_TimeRangeCtrl.UpdateDisplaySettings(sTimeZoneID,
                                                                   base.Connect.ActiveDisplay.DisplayServerTimeZone,
                                                                   dtLocalOffset,
                                                                   dtUTCend,
                                                                   sStartTime,
                                                                   sEndTime, updatePP);
                    }
                    else {
                        this.SetScrollPeriodDisplayDefaults();
                    }
                }
                else {
                    this.SetScrollPeriodDisplayDefaults();
                }
            }
            catch (COMException e) {
                // A COM failure marks no display as active, and the property setter then disables
                // the controls.
                bActiveDisplay = false;
                System.Console.WriteLine(e.Message);
            }
        }

        //dispose of the COM objects
        protected override void Dispose(bool disposing)
        {
            // Polling stops first so no tick reaches disposed controls. Then the designer items,
            // the context-handler subscriptions, the display subscription and the application
            // subscription are released in that order.
            if (disposing) {
                this.timerPollPB.Stop();

                if (components != null) {
                    DisposeComponents();
                    components.Dispose();
                    components = null;
                }

                if (m_cpContextHandlers != null) {
                    foreach (OSIsoft.PB.Utilities.Events.ConnectionPoint connectionPoint in m_cpContextHandlers) {
                        connectionPoint.Dispose();
                    }
                }

                if (m_cpDisplay != null) {
                    m_cpDisplay.Dispose();
                    m_cpDisplay = null;
                }

                if (m_cpApplication != null) {
                    m_cpApplication.Dispose();
                    m_cpApplication = null;
                }
            }
            base.Dispose(disposing);
            // Forces a full garbage collection once all subscriptions have been released.
            System.GC.Collect();
        }

        /// <summary>
        /// Disposes each designer item and nulls its field. The poll timer's Tick handler and the
        /// time-range control's four callbacks are unhooked before those objects are disposed.
        /// </summary>
        private void DisposeComponents()
        {
            if (playbackToolStrip != null) {
                playbackToolStrip.Dispose();
                playbackToolStrip = null;
            }
            if (toolStripButtonRevert != null) {
                toolStripButtonRevert.Dispose();
                toolStripButtonRevert = null;
            }
            if (toolStripButtonLeftPan != null) {
                toolStripButtonLeftPan.Dispose();
                toolStripButtonLeftPan = null;
            }
            if (toolStripButtonRightPan != null) {
                toolStripButtonRightPan.Dispose();
                toolStripButtonRightPan = null;
            }
            if (toolStripButtonGoToNow != null) {
                toolStripButtonGoToNow.Dispose();
                toolStripButtonGoToNow = null;
            }
            if (toolStripButtonDR != null) {
                toolStripButtonDR.Dispose();
                toolStripButtonDR = null;
            }
            if (toolStripButtonSyn != null) {
                toolStripButtonSyn.Dispose();
                toolStripButtonSyn = null;
            }
            if (toolStripSeparator2 != null) {
                toolStripSeparator2.Dispose();
                toolStripSeparator2 = null;
            }
            if (toolStripButtonRepeat != null) {
                toolStripButtonRepeat.Dispose();
                toolStripButtonRepeat = null;
            }
            if (toolStripButtonStop != null) {
                toolStripButtonStop.Dispose();
                toolStripButtonStop = null;
            }
            if (toolStripButtonPlay != null) {
                toolStripButtonPlay.Dispose();
                toolStripButtonPlay = null;
            }
            if (toolStripButtonFF != null) {
                toolStripButtonFF.Dispose();
                toolStripButtonFF = null;
            }
            if (toolStripButtonProperties != null) {
                toolStripButtonProperties.Dispose();
                toolStripButtonProperties = null;
            }
            if (timerRefresh != null) {
                timerRefresh.Dispose();
                timerRefresh = null;
            }
            if (imageListButtons != null) {
                imageListButtons.Dispose();
                imageListButtons = null;
            }
            if (timerPollPB != null) {
                this.timerPollPB.Tick -= new System.EventHandler(this.timerPollPB_Tick);
                timerPollPB.Dispose();
                timerPollPB = null;
            }

            mpToolTipFloat = null;
            if (m_TimeRangeCtrl != null) {
                m_TimeRangeCtrl.GetDisplayTimes = null;
                m_TimeRangeCtrl.TimeScrollChanged = null;
                m_TimeRangeCtrl.TimeRangeChangedString = null;
                m_TimeRangeCtrl.TimeRangeChanged = null;
                m_TimeRangeCtrl.Dispose();
                m_TimeRangeCtrl = null;
            }
        }

        /// <summary>
        /// After base binding, reports the strip's width, and its height plus 7 pixels, as the
        /// default size. connect must be a Connect, or the as-cast yields null and these calls
        /// throw.
        /// </summary>
        public override void BindControl(OSIsoft.PB.Utilities.DockWindowSupport.AddInDockWindowConnect connect, PBObjLib.Application application, PBObjLib.PBDockWindow dockWindow, PBObjLib.PBCommandBar toolBar)
        {
            base.BindControl(connect, application, dockWindow, toolBar);
            (connect as Connect).SetDefWidth(this.playbackToolStrip.Width);
            (connect as Connect).SetDefHeight(this.playbackToolStrip.Height+7);
        }

        /// <summary>
        /// Every write reruns UpdateControls, even when the value is unchanged.
        /// </summary>
        private bool bActiveDisplay {
            get { return m_bActiveDisplay; }
            set {
                m_bActiveDisplay = value;
                UpdateControls();
            }
        }

        public ToolStrip PlaybackToolStrip {
            get { return playbackToolStrip; }
        }

        private long RefreshSec {
            get { return m_lRefreshSec; }
            set { m_lRefreshSec = value; }
        }
        #endregion

        #region EApplication Members
        //event handlers for App and Display
        public void AfterModeChange(bool bRunMode)
        {
            // Switching to edit mode while playing pauses playback and syncs displays to the
            // current range before the buttons are refreshed.
            if ((!bRunMode) && (m_PlayMode == PlayMode.Play)) {
                Pause(true);
            }
            UpdateControls();
        }

        public void BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        public void BeforeConvert(PBObjLib.ConvertOption pOption, PBObjLib.Display aDisplay)
        {
        }

        public void BeforeModeChange(ref bool bCancel)
        {
        }

        public void BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
        {
        }

        public void ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref PBObjLib.pbConnectEnum Retry, ref object MyDataset)
        {
        }

        /// <summary>
        /// Subscribes to the newly active display's events. With sync off, it restores the
        /// display's saved mode and playback period, if any, then reads its times; updatePP is true
        /// only when nothing was saved, so a restored period is not overwritten. With sync on, the
        /// shared range stays as it is. An event for a display other than the active one resets the
        /// control to defaults.
        /// </summary>
        public void DisplayActivate(PBObjLib.Display aDisplay)
        {
            UpdateDisplayIsActive();
            if ((base.Connect.ActiveDisplay != null) && (base.Connect.ActiveDisplay == aDisplay)) {

                m_cpDisplay = new OSIsoft.PB.Utilities.Events.ConnectionPoint(base.Connect.ActiveDisplay, this, typeof(PBObjLib.EDisplay));
                if (!synchronizationOn) {
                    DisplayInfo info;
                    bool bInfo = displayInfo.TryGetValue(aDisplay, out info);
                    if (bInfo) {
                        m_ctrlMode = info.ctrlMode;
                        // The play state is shared across displays, so the control's running flag
                        // is reapplied for the restored display.
                        m_TimeRangeCtrl.IsPlayBackRunning = (m_PlayMode == PlayMode.Play);
                        UpdateControls();

                        this.m_TimeRangeCtrl.PPTime.StartTime = info.PPStart;
                        this.m_TimeRangeCtrl.PPTime.EndTime = info.PPEnd;
                    }
                    GetDisplayTimes(!bInfo);

                    this.Refresh();
                }
            }
            else {
                SetScrollPeriodDisplayDefaults();
                this.Refresh();
            }
        }

        public void DisplayDeactivate(PBObjLib.Display aDisplay)
        {
            // Leaving a display while playing pauses playback. With sync off, the queued range
            // change is dropped and displays are not synced; with sync on, the current range is
            // re-queued for all displays.
            if (m_PlayMode == PlayMode.Play) {
                bool bSync = true;
                if (!synchronizationOn) {
                    bSync = false;
                    this.m_bSetDRInQueue = false;
                }
                Pause(bSync);
            }

            // Snapshot of the mode and playback period. Remove followed by Add replaces an earlier
            // snapshot without a duplicate-key exception.
            DisplayInfo info = new DisplayInfo();
            info.ctrlMode = m_ctrlMode;
            info.PPStart = m_TimeRangeCtrl.PPTime.StartTime;
            info.PPEnd = m_TimeRangeCtrl.PPTime.EndTime;

            displayInfo.Remove(aDisplay);
            displayInfo.Add(aDisplay, info);

            // With sync off, the control shows defaults until the next display activates; with
            // sync on, it keeps the shared range.
            if (!synchronizationOn) {
                SetScrollPeriodDisplayDefaults();
            }

            if (m_cpDisplay != null) {
                m_cpDisplay.Dispose();
                m_cpDisplay = null;
            }

            this.bActiveDisplay = false;
            aDisplay = null;
        }

        public void NewDisplay(PBObjLib.Display aNewDisplay)
        {
            // Sync stays disabled for new displays when Connect.IsACView is true.
            if (base.Connect.IsACView) {
                this.toolStripButtonSyn.Enabled = false;
            }
            else {
                this.toolStripButtonSyn.Enabled = true;
            }
            UpdateDisplayIsActive();
        }

        public void NewProcbook(PBObjLib.ProcBook aNewProcbook)
        {
        }

        /// <summary>
        /// Outside AC view, if more than one display is counted, sync stays available. Otherwise
        /// any playback is stopped and all defaults are restored. In every case the display's saved
        /// state is removed and its COM reference released.
        /// </summary>
        public void TerminateDisplay(PBObjLib.Display aDisplay)
        {
            if (!base.Connect.IsACView) {
                if (base.Application.Displays.Count > 1) {
                    this.toolStripButtonSyn.Enabled = true;
                }
                else {
                    if ((m_PlayMode == PlayMode.Play) || (m_PlayMode == PlayMode.Pause)) {
                        Stop();
                    }
                    SetDefaults();
                    UpdateControls();
                }
            }

            displayInfo.Remove(aDisplay);
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(aDisplay);
            aDisplay = null;
        }

        /// <summary>
        /// Brackets a time-range change. With set true, it saves the selection (skipped while
        /// playing) and clears it. With set false, it restores the selection (skipped while
        /// playing); during play it only clears the selection, unless the first selected symbol is
        /// a maximized plot. The Play click itself does the Read during play.
        /// </summary>
        private void SelectSymbolsForTimeUpdate(Display disp, bool set)
        {
            if (set) {
                if (m_PlayMode != PlayMode.Play) {
                    ManageSelectSymbol(SymbolSelect.Read, disp);
                }
                ManageSelectSymbol(SymbolSelect.Set, disp);
            }
            else {
                if (m_PlayMode != PlayMode.Play) {
                    ManageSelectSymbol(SymbolSelect.Reset, disp);
                }
                else {
                    if (!IsSymbolMaximized(disp)) {
                        disp.SelectedSymbols.RemoveAll();
                    }
                }
            }
        }

        /// <summary>
        /// A maximized symbol is an XY plot shown maximized, as the first selected symbol.
        /// </summary>
        private bool IsSymbolMaximized(Display disp)
        {
            // Collection items are 1-based, and the Count check covers an empty selection; a first
            // symbol that is not an XY plot gives false.
            XYPlot.XYPlot xyPlot = disp.SelectedSymbols.Count > 0 ? disp.SelectedSymbols.Item(1) as XYPlot.XYPlot : null;
            return xyPlot != null && xyPlot.IsMaximized;
        }

        /// <summary>
        /// Application idle handler that does the real work for queued range changes. Each call
        /// applies at most one pending action, the latest one recorded, and all exceptions end up
        /// written to the console.
        /// </summary>
        public void OnIdle()
        {
            try {
                // Context-handler subscriptions are made lazily, only while the list is empty, so
                // an application with no handlers repeats this loop on every idle call.
                if (m_cpContextHandlers.Count == 0) {
                    foreach (PBObjLib.ContextHandler ch in base.Application.ContextHandlers) {
                        m_cpContextHandlers.Add(new OSIsoft.PB.Utilities.Events.ConnectionPoint(ch, this, typeof(PBObjLib.EContextHandlerEvents)));
                    }
                }

                if (m_bSetDRInQueue == true) {
                    // The flag is cleared before the update, so a callback raised during the
                    // update queues a fresh change rather than being erased afterward.
                    this.m_bSetDRInQueue = false;

                    if (base.Connect.ActiveDisplay != null) {
                        DateTime start = DateTime.Now;
                        // A Scroll that ends at the relative-now string returns to idle polling,
                        // so the toolbar follows the live range.
                        if ((m_eDRAction == OSIsoft.PB.Utilities.General.TimeAction.Scroll) && (m_sEnd == OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPiRelativeNow)) {
                            this.SetModeToIdle();
                        }

                        // The change fans out to all displays only with sync on, outside play, and
                        // when no spinner is held and no range drag is in progress; otherwise only
                        // the active display changes.
                        if ((synchronizationOn == true) && (m_PlayMode != PlayMode.Play)
                            && (!m_TimeRangeCtrl.IsHoldingSpinner) && (!m_TimeRangeCtrl.IsRangeDragging)) {
                            foreach (PBObjLib.Display disp in base.Application.Displays) {
                                SelectSymbolsForTimeUpdate(disp, true);
                                // A failure on one display is swallowed, so the selection is still
                                // restored and the loop moves on to the rest.
                                try {
                                    switch (m_eDRAction) {
                                        case OSIsoft.PB.Utilities.General.TimeAction.Scroll:
                                            disp.SetTimeRange(this.m_sStart, this.m_sEnd);
                                            break;
                                        case OSIsoft.PB.Utilities.General.TimeAction.Set:
                                            disp.SetUTCTimeRange(this.m_dUTCstart, this.m_dUTCend);
                                            break;
                                        case OSIsoft.PB.Utilities.General.TimeAction.ScrollBy:
                                            disp.ScrollByTime(this.m_dScrollSeconds);
                                            break;
                                        case OSIsoft.PB.Utilities.General.TimeAction.None:
                                            break;
                                    }
                                }
                                catch (Exception) {
                                }
                                SelectSymbolsForTimeUpdate(disp, false);
                                disp.Refresh();
                            }
                        }
                        else {
                            SelectSymbolsForTimeUpdate(base.Connect.ActiveDisplay, true);
                            try {
                                switch (m_eDRAction) {
                                    case OSIsoft.PB.Utilities.General.TimeAction.Scroll:
                                        base.Connect.ActiveDisplay.SetTimeRange(m_sStart, m_sEnd);
                                        break;
                                    case OSIsoft.PB.Utilities.General.TimeAction.Set:
                                        base.Connect.ActiveDisplay.SetUTCTimeRange(m_dUTCstart, m_dUTCend);
                                        break;
                                    case OSIsoft.PB.Utilities.General.TimeAction.ScrollBy:
                                        base.Connect.ActiveDisplay.ScrollByTime(m_dScrollSeconds);
                                        break;
                                    case OSIsoft.PB.Utilities.General.TimeAction.None:
                                        break;
                                }
                            }
                            catch (Exception) {
                            }
                            SelectSymbolsForTimeUpdate(base.Connect.ActiveDisplay, false);
                            base.Connect.ActiveDisplay.Refresh();
                        }

                        // During play, an update slower than the timer interval stretches the
                        // interval to 1.5 times the measured time and, past one second, sets the
                        // step to 1.5 × seconds × speed. Example: 2,000 ms against 1,250 ms gives
                        // 3,000 ms and a 180 s step at speed 60. The warning posts once.
                        if (m_PlayMode == PlayMode.Play) {
                            TimeSpan longRunning = (DateTime.Now - start);
                        
                            // if we are still processing the refresh send another message
                            if ((longRunning.TotalMilliseconds) > this.timerRefresh.Interval) {

                                this.m_TimeRangeCtrl.bPreemptiveSetRange = true;
                                timerRefresh.Interval = (int)(longRunning.TotalMilliseconds*1.5);

                                if (longRunning.TotalSeconds > 1) {
                                    this.m_TimeRangeCtrl.DRTime.DtIntervalInSec = (longRunning.TotalSeconds*1.5)*m_lSpeed;
                                }
                                if (!m_bErrorPosted) {
                                    m_bErrorPosted = true;
                                    m_TimeRangeCtrl.PostErrorProvider(Properties.Resources.sDataThroughPutErrMsg, 1);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Opening a display re-enables sync outside AC view.
        /// </summary>
        public void OpenDisplay(PBObjLib.Display aDisplay)
        {
            if (!base.Connect.IsACView) {
                this.toolStripButtonSyn.Enabled = true;
            }
            UpdateDisplayIsActive();
        }

        public void OpenProcbook(PBObjLib.ProcBook aProcbook)
        {
        }

        public void ProcbookActivate(PBObjLib.ProcBook aProcbook)
        {
        }

        public void ProcbookDeactivate(PBObjLib.ProcBook aProcbook)
        {
        }

        public void TabWindowToolTipText(ref string ToolTip, PBObjLib.PBTabWindow TabWindow, int TabIndex)
        {
        }

        /// <summary>
        /// Clears errors and shows the options dialog modally. On OK it reloads settings, including
        /// the playback period, and stops, which moves the range back to the period's left
        /// position.
        /// </summary>
        private void toolStripButtonProperties_Click(object sender, EventArgs e)
        {
            this.m_bErrorPosted = false;
            this.m_TimeRangeCtrl.ResetErrorProvider();

            Playback.PlaybackOptionsForm tool = new Playback.PlaybackOptionsForm(this.m_TimeRangeCtrl, base.Connect, base.Connect.IsACView);
            if (tool.ShowDialog(this) == DialogResult.OK) {
                ReadAppSettings(true);
                this.Stop();
            }
            tool.Dispose();
        }

        /// <summary>
        /// Timer period is refresh seconds divided by the FF multiplier, and the range step is
        /// speed × refresh seconds, so FF changes only the tick rate. Example: 5 s at 4x ticks
        /// every 1,250 ms; decimal division keeps the .25 that integer division would drop.
        /// </summary>
        private void SetPlayIntervals()
        {
            decimal playIntervalSec = ((decimal)RefreshSec / (decimal)m_FFSpeedTable[m_FFSpeedIdx]);

            this.m_TimeRangeCtrl.DRTime.DtIntervalInSec = m_lSpeed * m_lRefreshSec;
            this.timerRefresh.Interval = (int)(playIntervalSec * 1000);
        }

        /// <summary>
        /// Recomputes every button from bActiveDisplay, run mode and m_PlayMode, first as a
        /// baseline and then with per-mode overrides. The pan, revert, now and range buttons enable
        /// only when stopped, and Stop only while playing or paused. Without an active display, all
        /// buttons stay disabled and images are left unchanged.
        /// </summary>
        private void UpdateControls()
        {
            this.m_TimeRangeCtrl.Enabled = bActiveDisplay && base.Application.RunMode;

            this.toolStripButtonRepeat.Enabled = bActiveDisplay && base.Application.RunMode;
            this.toolStripButtonStop.Enabled = false;
            this.toolStripButtonPlay.Enabled = bActiveDisplay && base.Application.RunMode;
            this.toolStripButtonProperties.Enabled = bActiveDisplay && base.Application.RunMode;
            this.toolStripButtonFF.Enabled = bActiveDisplay && base.Application.RunMode;

 			this.toolStripButtonRightPan.Enabled = false;
			this.toolStripButtonLeftPan.Enabled = false;
			this.toolStripButtonRevert.Enabled = false;
            this.toolStripButtonSyn.Enabled = bActiveDisplay && base.Application.RunMode;
			this.toolStripButtonGoToNow.Enabled = false;
			this.toolStripButtonDR.Enabled = false;

            if (bActiveDisplay == true) {
                if (this.m_TimeRangeCtrl != null) {
                    this.m_TimeRangeCtrl.ResetErrorProvider();
                }

                if (m_PlayMode == PlayMode.Play) {
                    this.toolStripButtonPlay.Image = this.imageListButtons.Images[mIdxPauseImage];
                    this.toolStripButtonProperties.Enabled = false;
                    this.toolStripButtonStop.Enabled = base.Application.RunMode;
                    this.toolStripButtonSyn.Enabled = false;
                }
                else if (m_PlayMode == PlayMode.Pause) {
                    this.toolStripButtonPlay.Image = this.imageListButtons.Images[mIdxPlayImage];
                    this.toolStripButtonProperties.Enabled = false;
                    this.toolStripButtonStop.Enabled = base.Application.RunMode;
                    this.toolStripButtonSyn.Enabled = false;
                }
                else {
                    this.toolStripButtonPlay.Image = this.imageListButtons.Images[mIdxPlayImage];
                    this.toolStripButtonProperties.Enabled = base.Application.RunMode;
                    this.toolStripButtonRightPan.Enabled = base.Application.RunMode;
                    this.toolStripButtonLeftPan.Enabled = base.Application.RunMode;
                    this.toolStripButtonDR.Enabled = base.Application.RunMode;
                    this.toolStripButtonGoToNow.Enabled = base.Application.RunMode;
                    this.toolStripButtonRevert.Enabled = base.Application.RunMode;
                }

                // FF icon index is the offset 3 plus the speed index; for example, 2x (index 2)
                // shows image 5.
                this.toolStripButtonFF.Image = this.imageListButtons.Images[mIdxFFOffSet+m_FFSpeedIdx];
				if (m_bReptMode) {
					this.toolStripButtonRepeat.Checked = true;
				} 
				else {
					this.toolStripButtonRepeat.Checked = false;
				}

                if (synchronizationOn) {
                    this.toolStripButtonSyn.Checked = true;
                }
                else {
                    this.toolStripButtonSyn.Checked = false;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Stops itself once no display is active or play has ended. Each tick during play advances
        /// the control's range one step; a true result ends play through Stop unless repeat is on.
        /// </summary>
        private void timerRefresh_Tick(object sender, System.EventArgs e)
        {
            if (!bActiveDisplay || m_PlayMode != PlayMode.Play) {
                timerRefresh.Stop();
            }
            if ((m_PlayMode == PlayMode.Play) && (m_TimeRangeCtrl.DRIntervalTick(1)) && (m_bReptMode == false)) {
                Stop();
            }
        }

        /// <summary>
        /// Once a second, while idle and not dragging, pulls the active display's times with
        /// updatePP true. Exceptions are swallowed so the timer keeps running.
        /// </summary>
        private void timerPollPB_Tick(object sender, System.EventArgs e)
        {
            // we cannot set the time range on the active display and other displays that
            // are synced as the manage selected symbols doesn't work when synch is On, we 
            // will need to think about this or just pull the times the first time and not
            // set them all for every display.
            //
            try {
                if (IsCtrlInIdle() == true && this.m_TimeRangeCtrl.IsRangeDragging == false) { 
                    if (base.Connect.ActiveDisplay != null) {
                        GetDisplayTimes(true);
                    }
                    this.Refresh();
                }
            } catch {

            }
        }

        /// <summary>
        /// Receives a UTC range from the control, or from internal sync with synching true. It
        /// records the values and queues a Set for OnIdle. A user change (synching false) made in
        /// idle switches to active, so polling does not overwrite it. Ignored without an active
        /// display.
        /// </summary>
        private void SetUTCDPRange(double dtStart, double dtEnded, bool synching)
        {
            if (!bActiveDisplay) {
                return;
            }
            this.m_dUTCstart = dtStart;
            this.m_dUTCend = dtEnded;
            this.m_bSetDRInQueue = true;
            this.m_eDRAction = (OSIsoft.PB.Utilities.General.TimeAction.Set);

            try {
                if (!synching && IsCtrlInIdle()) {
                    SetModeToActive();
                }
            }
            catch (Exception e) {
                System.Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// String-range counterpart, queued as Scroll. A user change ending at the relative-now
        /// string stays idle so polling keeps following live data.
        /// </summary>
        private void SetDPRangeString(string start, string end, bool synching)
        {
            if (!bActiveDisplay) {
                return;
            }

            this.m_sStart = start;
            this.m_sEnd = end;
            this.m_bSetDRInQueue = true;
            this.m_eDRAction = (OSIsoft.PB.Utilities.General.TimeAction.Scroll);

            try {
                if (!synching && IsCtrlInIdle()) {
                    if (end != OSIsoft.PB.Toolbars.Playback.Properties.Resources.sPiRelativeNow) {
                        SetModeToActive();
                    }
                }
            }
            catch (Exception e) {
                System.Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Queues a ScrollBy of dSeconds. From idle, it first applies the active display's own
        /// range strings directly, then goes active. synching is not consulted here.
        /// </summary>
        private void SetScrollByTime(double dSeconds, bool synching)
        {
            if (!bActiveDisplay) {
                return;
            }

            this.m_bSetDRInQueue = true;
            this.m_dScrollSeconds = dSeconds;
            this.m_eDRAction = (OSIsoft.PB.Utilities.General.TimeAction.ScrollBy);

            try {
                if (IsCtrlInIdle()) {
                    SyncDisplaysToDynamicDisplayRange(string.Empty, string.Empty);
                    SetModeToActive();
                }
            }
            catch (Exception e) {
                System.Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Applies a string range directly instead of through the queue. If either string is empty,
        /// both are replaced with the active display's strings, with INI values filling any blanks.
        /// With sync on it reaches every display, otherwise only the active one, with selection
        /// cleared around each change.
        /// </summary>
        private void SyncDisplaysToDynamicDisplayRange(string sStart, string sEnd)
        {
            if (sStart.CompareTo(string.Empty) == 0 || sEnd.CompareTo(string.Empty) == 0) {
                GetDisplayTimesForCtrl(out sStart, out sEnd);
            }

            if (base.Connect.ActiveDisplay != null) {
                if (synchronizationOn) {
                    foreach (PBObjLib.Display disp in base.Application.Displays) {
                        SelectSymbolsForTimeUpdate(disp, true);
                        disp.SetTimeRange(sStart, sEnd);
                        disp.Refresh();
                        SelectSymbolsForTimeUpdate(disp, false);
                    }
                }
                else {
                    SelectSymbolsForTimeUpdate(base.Connect.ActiveDisplay, true);
                    base.Connect.ActiveDisplay.SetTimeRange(sStart, sEnd);
                    base.Connect.ActiveDisplay.Refresh();
                    SelectSymbolsForTimeUpdate(base.Connect.ActiveDisplay, false);
                }
            }
        }

        /// <summary>
        /// Re-queues the current range as an internal change: the stored strings when the control
        /// is Updating, otherwise the control's UTC display range. Passing synching true leaves the
        /// control mode unchanged.
        /// </summary>
        private void SyncDisplaysToDisplayRange()
        {
            if (this.m_TimeRangeCtrl.Updating)
            {
                SetDPRangeString(this.m_sStart, this.m_sEnd, true);
            }
            else
            {
                SetUTCDPRange(this.m_TimeRangeCtrl.DRTime.GetStartTimeUTC(), this.m_TimeRangeCtrl.DRTime.GetEndTimeUTC(), true);
            }
        }

        /// <summary>
        /// Shows a wait cursor, which finally restores on every path, including the early returns.
        /// A maximized first plot is preserved: Read saves only its name, and Set and Reset leave
        /// the selection untouched. Reset looks up each saved name on the given display; a missing
        /// name throws, the rest are skipped, and the message goes to the console.
        /// </summary>
        private void ManageSelectSymbol(SymbolSelect select, Display display) {
            try {
                if (display != null) {
                    this.Cursor = Cursors.WaitCursor;

                    if (select == SymbolSelect.Read) {
                        if (IsSymbolMaximized(display)) {
                            selArray.Clear();
                            selArray.Add(display.SelectedSymbols.Item(1).Name);
                        }
                        else {
                            PBObjLib.SelectedSymbols symbols = display.SelectedSymbols;
                            selArray.Clear();
                            foreach (PBObjLib.Symbol symbol in symbols) {
                                selArray.Add(symbol.Name);
                                // Each symbol, and then the collection, is released as a COM
                                // object once its name has been copied.
                                OSIsoft.PB.Utilities.Interop.ReleaseCOM(symbol);
                            }
                            OSIsoft.PB.Utilities.Interop.ReleaseCOM(symbols);
                        }

                    }
                    else if (select == SymbolSelect.Set) {
                        if (IsSymbolMaximized(display)) {
                            return;
                        }

                        display.SelectedSymbols.RemoveAll();
                    }
                    else if (select == SymbolSelect.Reset) {
                        if (IsSymbolMaximized(display)) {
                            return;
                        }

                        display.SelectedSymbols.RemoveAll();
                        foreach (string name in selArray) {
                            PBObjLib.Symbol symbol = display.Symbols.Item(name);
                            symbol.Selected = true;
                            OSIsoft.PB.Utilities.Interop.ReleaseCOM(symbol);
                        }
                    }
                }
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.Message);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// From Stop or Pause, starts play and then saves the current selection, because the Read
        /// inside SelectSymbolsForTimeUpdate is skipped while playing. From Play, pauses and syncs
        /// displays.
        /// </summary>
        private void toolStripButtonPlay_Click(object sender, System.EventArgs e) {
            if ((m_PlayMode == PlayMode.Stop) || (m_PlayMode == PlayMode.Pause)) {
                Play();
                ManageSelectSymbol(SymbolSelect.Read, base.Connect.ActiveDisplay);
            }
            else {
                Pause(true);
            }
        }

        /// <summary>
        /// Resuming from Pause keeps the current settings. Starting from Stop reloads refresh and
        /// speed but not the playback period. The range steps once immediately, and the timer
        /// continues from there.
        /// </summary>
        private void Play() {
            if (m_PlayMode != PlayMode.Pause) {
                ReadAppSettings(false);
            }
            m_PlayMode = PlayMode.Play;
            m_TimeRangeCtrl.IsPlayBackRunning = true;
            m_bErrorPosted = false;

            this.m_TimeRangeCtrl.DRIntervalTick(1);
            timerRefresh.Start();
            UpdateControls();
        }

        /// <summary>
        /// Stops the timer, restores the saved selection on the active display and, when asked,
        /// re-queues the current range so displays settle where play stopped.
        /// </summary>
        private void Pause(bool bSyncDisplays)
        {
            m_PlayMode = PlayMode.Pause;
            m_TimeRangeCtrl.IsPlayBackRunning = false;
            timerRefresh.Stop();
            UpdateControls();
            ManageSelectSymbol(SymbolSelect.Reset, base.Connect.ActiveDisplay);
            if (bSyncDisplays) {
                SyncDisplaysToDisplayRange();
            }
        }

        private void toolStripButtonStop_Click(object sender, System.EventArgs e) {
            Stop();
        }

        //stop playback and refresh, set to start time
        private void Stop()
        {
            // The selection is restored only if play was running, because Pause has already
            // restored it.
            if (m_PlayMode == PlayMode.Play) {
                ManageSelectSymbol(SymbolSelect.Reset, base.Connect.ActiveDisplay);
            }

            m_PlayMode = PlayMode.Stop;
            m_TimeRangeCtrl.IsPlayBackRunning = false;
            m_TimeRangeCtrl.bPreemptiveSetRange = false;
            timerRefresh.Stop();
            // Moves the display range back to the playback period's left position.
            m_TimeRangeCtrl.DRTime.PosTime(m_TimeRangeCtrl.PPTime.PosLeft);

            // reset the symbols
            UpdateControls();
            // Reapplies m_dUTCstart and m_dUTCend, which hold whatever GetDisplayTimes or
            // SetUTCDPRange wrote last.
            ResetSymbolsTimeRange();
        }

        /// <summary>
        /// Sets the active display's UTC range directly, bypassing the queue; COM errors are
        /// ignored.
        /// </summary>
        private void ResetSymbolsTimeRange()
        {
            if (base.Connect.ActiveDisplay != null) {
                try {
                    base.Connect.ActiveDisplay.SetUTCTimeRange(m_dUTCstart, m_dUTCend);
                }
                catch (COMException) {
                }
            }
        }

        private void toolStripButtonRepeat_Click(object sender, System.EventArgs e) {            
            m_bReptMode = !m_bReptMode;
            UpdateControls();
        }
        
        /// <summary>
        /// Cycles 1x, 2x, 4x, 8x, 16x and 32x, then back to 1x. The new interval takes effect
        /// immediately, even during play, because SetPlayIntervals assigns the timer interval
        /// directly.
        /// </summary>
        private void toolStripButtonFF_Click(object sender, System.EventArgs e) {            
            m_FFSpeedIdx++;
            this.m_bErrorPosted = false;
            if(m_FFSpeedIdx > m_FFSpeedTable.Length-1) { 
                m_FFSpeedIdx = 1;
            }
            UpdateControls();

            SetPlayIntervals();
        }

        /// <summary>
        /// With sync on, turns sync off and reverts every display, discarding their saved state;
        /// otherwise reverts only the active display. Then it resumes polling and reads the
        /// reverted times into the control. Selection is cleared around each revert.
        /// </summary>
        private void toolStripButtonRevert_Click(object sender, System.EventArgs e) {
            if ((base.Application != null) && (base.Connect.ActiveDisplay != null)) {
                try {
                    if (synchronizationOn) {
                        this.SetSynchronizationOff();
                        foreach (PBObjLib.Display disp in base.Application.Displays) {
                            SelectSymbolsForTimeUpdate(disp, true);
                            disp.Revert();
                            SelectSymbolsForTimeUpdate(disp, false);
                            displayInfo.Remove(disp);
                        }
                    }
                    else {
                        SelectSymbolsForTimeUpdate(base.Connect.ActiveDisplay, true);
                        base.Connect.ActiveDisplay.Revert();
                        SelectSymbolsForTimeUpdate(base.Connect.ActiveDisplay, false);
                    }
                
                    SetModeToIdle();
                    this.GetDisplayTimes(true);
                    this.Refresh();
                }
                catch (COMException) {
                }
            }
        }

        /// <summary>
        /// Turning sync on re-queues the current range for all displays if one is active; turning
        /// it off leaves every display at its current range.
        /// </summary>
        private void toolStripButtonSyn_Click(object sender, System.EventArgs e) {
            this.synchronizationOn = !this.synchronizationOn;
            if (this.synchronizationOn) {
                if (base.Connect.ActiveDisplay != null) {
                    this.SyncDisplaysToDisplayRange();
                }

                this.toolStripButtonSyn.ToolTipText = OSIsoft.PB.Toolbars.Playback.Properties.Resources.SyncOnToolTip;
            }
            else {
                this.toolStripButtonSyn.ToolTipText = OSIsoft.PB.Toolbars.Playback.Properties.Resources.SyncOffToolTip;
            }
            UpdateControls();
        }

        /// <summary>
        /// Moves the display range back one period and goes active so polling does not pull it
        /// back. A floating tip then shows the playback start.
        /// </summary>
        private void toolStripButtonLeftPan_Click(object sender, EventArgs e)
        {
            mpToolTipFloat.Hide();
            if ((base.Application != null) && (base.Connect.ActiveDisplay != null)) {
                try {
                    this.m_TimeRangeCtrl.moveDROneTimePeriod(true);
                    SetModeToActive();
                    string tip = m_TimeRangeCtrl.getStringDate(m_TimeRangeCtrl.PPTime.GetStartTimeUTC());
                    mpToolTipFloat.SetToolTip(this, tip);
                    m_TimeRangeCtrl.ResetErrorProvider();
                }
                catch (COMException) {
                }
            }
        }

        /// <summary>
        /// Moves the display range forward one period, goes active, and shows the playback end in
        /// the floating tip.
        /// </summary>
        private void toolStripButtonRightPan_Click(object sender, EventArgs e)
        {
            mpToolTipFloat.Hide();
            if ((base.Application != null) && (base.Connect.ActiveDisplay != null)) {
                try {
                    m_TimeRangeCtrl.moveDROneTimePeriod(false);
                    SetModeToActive();
                    mpToolTipFloat.SetToolTip(this, m_TimeRangeCtrl.getStringDate(m_TimeRangeCtrl.PPTime.GetEndTimeUTC()));
                    m_TimeRangeCtrl.ResetErrorProvider();
                }
                catch (COMException) {
                }
            }
        }

        /// <summary>
        /// Shared by both pan buttons, so their tip disappears when the pointer leaves either one.
        /// </summary>
        private void PlayBackButton_MouseLeave(object sender, EventArgs e)
        {
            mpToolTipFloat.Hide();
        }

        /// <summary>
        /// Returns the active display and its start and end strings, substituting INI values for
        /// any that are empty. With no active display, both strings are empty and the result is
        /// null. COM errors are not caught here and reach the caller.
        /// </summary>
        private PBObjLib.Display GetDisplayTimesForCtrl(out string start, out string end) {
            start = "";
            end = "";

            if (base.Connect.ActiveDisplay != null) {
                string TimeZone;
                double lp=0, up=0;
                base.Connect.ActiveDisplay.DisplayTimeZoneInfo(out TimeZone, out lp, out up, out start, out end);
                if (string.IsNullOrEmpty(start)) {
                    start = mIniStartTime;
                }
                if (string.IsNullOrEmpty(end)) {
                    end = mIniEndTime;
                }
                return base.Connect.ActiveDisplay;
            }
            return null;
        }

        // so the user is able to easily back to a live trend
        private void toolStripButtonGoToNow_Click(object sender, EventArgs e) {
            // The control jumps to now, and idle mode then lets polling track the display.
            m_TimeRangeCtrl.GoToNow();
            m_TimeRangeCtrl.ResetErrorProvider();
            this.SetModeToIdle();
        }

		/// <summary>
		/// Click handler for the range button toolStripButtonDR; it opens the control's range
		/// dialog.
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e) {
			m_TimeRangeCtrl.ShowChangeDRDialog();
		}
        #endregion

        #region EDisplay Members

        public void Activate()
        {
        }

        public void AfterAttachmentAdded(PBObjLib.Attachments pAttachments, PBObjLib.Attachment pAttachment)
        {
        }

        public void AfterAttachmentDeleted(PBObjLib.Attachments pAttachments, PBObjLib.Attachment pAttachment)
        {
        }

        public void AfterConnectionBroken(PBObjLib.IDualConnector pConnector, bool bIsFrom, PBObjLib.ConnectionPoint pConnectionPoint)
        {
        }

        public void AfterConnectionMade(PBObjLib.IDualConnector pConnector, bool bIsFrom, PBObjLib.ConnectionPoint pConnectionPoint)
        {
        }

        public void AfterConnectionPointAdded(PBObjLib.ConnectionPoint pConnectionPoint)
        {
        }

        public void AfterConnectionPointDeleted(PBObjLib.Symbol pSymbol, string Name)
        {
        }

        public void AfterConnectionPointNameChanged(PBObjLib.ConnectionPoint pConnPt, string NewName)
        {
        }

        public void AfterDirectionChange(PBObjLib.IDualConnector pConnector, PBObjLib.pbFlowDirection OldConnectionDirection)
        {
        }

        public void AfterSave()
        {
        }

        public void AfterSymbolAdded(PBObjLib.Symbol pSymbol)
        {
        }

        public void AfterSymbolAttached(PBObjLib.Symbol pSymbol, PBObjLib.Symbol pSymbolAttached)
        {
        }

        public void AfterSymbolDetached(PBObjLib.Symbol pSymbol, PBObjLib.Symbol pSymbolDetached)
        {
        }

        public void BeforeAttachmentAdded(PBObjLib.Attachments pAttachments, PBObjLib.Attachment pAttachment, ref bool Cancel)
        {
        }

        public void BeforeAttachmentDeleted(PBObjLib.Attachments pAttachments, PBObjLib.Attachment pAttachment, ref bool Cancel)
        {
        }

        public void BeforeClose(ref bool bCancelDefault)
        {
        }

        public void BeforeConnectionBroken(PBObjLib.IDualConnector pConnector, bool bIsFrom, PBObjLib.ConnectionPoint pConnectionPoint, ref bool Cancel)
        {
        }

        public void BeforeConnectionMade(PBObjLib.IDualConnector pConnector, bool bIsFrom, PBObjLib.ConnectionPoint pConnectionPoint, ref bool Cancel)
        {
        }

        public void BeforeConnectionPointAdded(PBObjLib.Symbol pSymbol, string Name, double WidthRatio, double HeightRatio, ref PBObjLib.pbConnPtAddAction Action, PBObjLib.IDualConnector pConnector, bool bIsFrom, ref PBObjLib.ConnectionPoint pOverrideConnectionPoint)
        {
        }

        public void BeforeConnectionPointDeleted(PBObjLib.ConnectionPoint pConnectionPoint, ref PBObjLib.pbConnPtDeleteAction Action)
        {
        }

        public void BeforeConnectionPointNameChanged(PBObjLib.ConnectionPoint pConnPt, string NewName, ref PBObjLib.pbConnPtRenameAction Action)
        {
        }

        public void BeforeDirectionChange(PBObjLib.IDualConnector pConnector, PBObjLib.pbFlowDirection ConnectionDirection, ref bool Cancel)
        {
        }

        public void BeforeDoubleClick(ref bool bCancelDefault, int lvarX, int lvarY)
        {
        }

        public void BeforePrint(ref bool bCancel)
        {
        }

        public void BeforeRightClick(ref bool bCancelDefault, int lvarX, int lvarY)
        {
        }

        public void BeforeSave(bool bSaveAsUi, ref bool bCancel)
        {
        }

        public void BeforeSymbolAdded(PBObjLib.Symbol pSymbol, ref bool CancelDefault)
        {
        }

        public void BeforeSymbolAttached(PBObjLib.Symbol pSymbol, PBObjLib.Symbol pSymbolToAttach, ref bool bCancel)
        {
        }

        public void BeforeSymbolDelete(PBObjLib.Symbol pSymbol, ref bool CancelDefault)
        {
        }

        public void BeforeSymbolDetached(PBObjLib.Symbol pSymbol, PBObjLib.Symbol pSymbolToDetach, ref bool bCancel)
        {
        }

        public void Click(int lvarX, int lvarY)
        {
        }

        public void ConnectionPointCursor(PBObjLib.ConnectionPoint pConnectionPoint, bool bIsFrom, ref int hCursor)
        {
        }

        public void ConnectionPointToolTipText(ref string ToolTip, PBObjLib.ConnectionPoint pConnectionPoint)
        {
        }

        public void DataUpdate()
        {
        }

        public void Deactivate()
        {
            // Display-level deactivation also returns the control to its defaults in idle mode.
            SetScrollPeriodDisplayDefaults();
        }

        public void OnOleDrop(PBObjLib.PBDataObject pData, int DropEffect, int lvarX, int lvarY, ref bool CancelDefault)
        {
        }

        /// <summary>
        /// With sync on, a newly opened display receives the shared range once it is open. If the
        /// control is Updating, it gets the stored strings when both are set, or the active
        /// display's own range otherwise; a control that is not Updating re-queues its UTC range.
        /// With sync off, the display's times are simply read.
        /// </summary>
        public void Open()
        {
            if (base.Connect.ActiveDisplay != null) {
                //
                // since we cannot run the time range changes on each symbol without selecting them
                // we need to wait until the display is open to do the synchronization or we will
                // get an error when open is fired on synchronization being turned on
                //
                if (synchronizationOn) {
                    if (this.m_TimeRangeCtrl.Updating) {
                        if (this.m_sStart.CompareTo(string.Empty) != 0 && this.m_sEnd.CompareTo(string.Empty) != 0) {
                            SelectSymbolsForTimeUpdate(base.Connect.ActiveDisplay, true);
                            base.Connect.ActiveDisplay.SetTimeRange(this.m_sStart, this.m_sEnd);
                            base.Connect.ActiveDisplay.Refresh();
                            SelectSymbolsForTimeUpdate(base.Connect.ActiveDisplay, false);
                        }
                        else {
                            SyncDisplaysToDynamicDisplayRange(string.Empty, string.Empty);
                        }
                    }
                    else {
                        SyncDisplaysToDisplayRange();
                    }
                }
                else {
                    GetDisplayTimes(true);
                }
            }
        }

        public void Scroll(int lLeft, int lTop, int lWidth, int lHeight, int lDeltaX, int lDeltaY)
        {
        }

        public void SelectionChange()
        {
        }
        
        public void Size(int lWidth, int lHeight, int lDeltaX, int lDeltaY)
        {
        }

        public void Terminate()
        {
        }

        public void TimeRangeChange(string StartTime, string EndTime)
        {
        }

        public void TimeRangeChangeUTC(double StartTime, double EndTime)
        {
        }

        public void ToolTipText(ref string ToolTip, ref PBObjLib.Symbol ttsym)
        {
        }

        /// <summary>
        /// Both out parameters are set to null first. The method then pauses play with display sync
        /// and, when active, re-queues the current range so displays receive it after the context
        /// switch.
        /// </summary>
        public void ContextChanged(out PBObjLib.Display FromDisplay, out PBObjLib.ContextHandler FromContextHandler)
        {
            FromDisplay = null;
            FromContextHandler = null;
            if (m_PlayMode == PlayMode.Play) {
                Pause(true);
            }
            if (this.IsCtrlInActive()) {
                this.SyncDisplaysToDisplayRange();
            }
        }
        #endregion
    }
}
