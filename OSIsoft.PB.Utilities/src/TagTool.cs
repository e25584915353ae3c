/*
 * Gathers what is needed to show values for a display symbol's data source: the PI server and tag
 * it resolves to, the time range to query and a number format. ProcessTag and ProcessMultiStates
 * each build a TagDetails. Sources whose text starts with AF2. go through AF2Dataset, which may
 * swap the text for a PI point path before it is split into server and tag. Symbol, Display and
 * Application are read during these calls. ProcessTag also keeps its result in m_tag so the
 * trend's time range can be adjusted afterwards.
 */
namespace OSIsoft.PB.Utilities
{
    using PBObjLib;
    using PBSymLib;
    using PISDK;
    using PITimeServer;
    using pbTagInfoType = PBObjLib.pbTagInfoType;
    using System;
    using System.Globalization;

    public class TagTool
    {
        /// <summary>
        /// Set only by ProcessTag; GetTrendStartEndUTCTime reads it and may overwrite its times.
        /// </summary>
        private TagDetails m_tag;
        /// <summary>
        /// One AF2Dataset is reused for every lookup, so its Attribute and UOM name reflect the
        /// most recent call.
        /// </summary>
        private AF2Dataset m_af2;
        private Application m_appl;
        private Display m_display;
        private Symbol m_symbol;

        private const string strDefaultFormat = "G7";
        private const string strGeneral = "GENERAL";
        private const string strSystem = "SYSTEM";
        private const string strScientifc = "SCIENTIFIC";
        private const string strDatabase = "DATABASE";


        internal const string TREND_DEFINITION = "Trend Definition";
        internal const string START_TIME = "Start Time";
        internal const string DEFAULT_START_TIME = "*-8h";

        public TagTool()
        {
            m_af2= new AF2Dataset();
        }

        public Application Application
        {
            get { return m_appl; }
            set { m_appl = value; }
        }

        public Display Display
        {
            get { return m_display; }
            set { m_display = value; }
        }

        public Symbol Symbol
        {
            get { return m_symbol; }
            set { m_symbol = value; }
        }

        public string GetNumberFormatString(string sFormatString, string sPITagName, Server srv)
        {
            if (string.IsNullOrEmpty(sFormatString))
                return strDefaultFormat;
            
            // Keywords match in any case. GENERAL, SYSTEM and empty input give G7, and SCIENTIFIC
            // gives 0.00000E+00. DATABASE reads the point's displaydigits, so -5 gives G5 and 3
            // gives F3; with no server, or if the lookup throws, the result is G7.
            string s = sFormatString.ToUpper();
            if (s == strGeneral || s == strSystem)
                sFormatString = strDefaultFormat;
            else if (s == strScientifc)
                sFormatString = "0.00000E+00";
            else if (s == strDatabase)
            {
                try
                {
                    if (srv == null)
                        throw new Exception(Resources.STR_ERROR_NOPISERVER);
                    PIPoint pt = srv.PIPoints[sPITagName];
                    if (pt != null)
                    {
                        short nDigits = (short)pt.PointAttributes["displaydigits"].Value;
                        if (nDigits < 0)
                            sFormatString = "G" + Math.Abs(nDigits);
                        else
                            sFormatString = "F" + nDigits;
                    }
                }
                catch (Exception)
                {
                    return strDefaultFormat;
                }
            }
            else if (sFormatString[0] == '(' && sFormatString[sFormatString.Length - 1] == ')')
            {
                // A pattern wrapped in parentheses becomes two sections: (0.00) gives 0.00;(0.00),
                // so positives lose the parentheses and negatives show them instead of a minus
                // sign.
                sFormatString = sFormatString.Substring(1, sFormatString.Length - 2) + ";" + sFormatString;
            }
            else
            {
                // Try to setup distinct formats for (positive, negative) numbers
                // Negative number should follow the negative number pattern of the current culture
                NumberFormatInfo numberFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
                // Otherwise a negative section follows the culture's sign position. For patterns 1
                // and 2, 0.00 becomes 0.00;-0.00; for patterns 3 and 4 it becomes 0.00;0.00-. Any
                // other pattern leaves a single section.
                switch (numberFormat.NumberNegativePattern)
                {
                    case 1: //-n
                    case 2: //- n
                        sFormatString = sFormatString + ";" + numberFormat.NegativeSign + sFormatString;
                        break;
                    case 3: //n-
                    case 4: //n -
                        sFormatString = sFormatString + ";" + sFormatString + numberFormat.NegativeSign;
                        break;
                    default:
                        break;
                }
            }
            return sFormatString;
        }

        public string FormatSQCStatString(double dStat, string sFormat)
        {
            string s = "";
            // This exact value is shown as the not-available text instead of a number.
            if (dStat == -10101010.0)
                s = Resources.STR_NA;
            else
                s = Round(dStat, sFormat);
            return s;
        }
        public string Round(string sValue, string sFormatString)
        {
            string s;
            try
            {
                double dVal = 0;
                // Text that does not parse under the current culture, or a format string that
                // throws, leaves the value as given.
                if (double.TryParse(sValue, out dVal))
                    s = dVal.ToString(sFormatString);
                else
                    s = sValue;
            }
            catch (Exception)
            {
                s = sValue;
            }
            return s;
        }
        private string Round(double dValue, string sFormatString)
        {
            try
            {
                // An invalid format string falls back to the default text of the double.
                return dValue.ToString(sFormatString);
            }
            catch (Exception)
            {
                return dValue.ToString();
            }
        }

		#region Time
		public double GetStartTime(double UTCEndTime)
        {
            double dblStartTime = -1;
            try
            {
                // A value of -1 means unset. The symbol's own start wins, then the display's span
                // shifted to end at UTCEndTime, then the configured default. For example, a
                // display from 1000 to 4600 with UTCEndTime 10000 gives 6400.
                if (m_symbol.UTCStartTime > -1)
                {
                    dblStartTime = m_symbol.UTCStartTime;
                }
                else if (m_display.UTCStartTime > -1)
                {
                    dblStartTime = UTCEndTime - (m_display.UTCEndTime - m_display.UTCStartTime); // maintain the same time span
                }
                else   // -1: none of symbol, display settings
                {
					// The trend start-time setting comes from the registry override or the INI
					// files; an empty result falls back to *-8h.
					string sDefaultStartTime = INI.ReadINIFiles(TREND_DEFINITION, START_TIME, string.Empty, INI.GetINIFiles(m_appl));
					sDefaultStartTime = string.IsNullOrEmpty(sDefaultStartTime) ? DEFAULT_START_TIME : sDefaultStartTime;

					// Start time - should use "*" as reference point to compute dynamic time  -"Pick up current time" need its reference time
					PITime refTime = new PITime();
					// Using UTCEndTime as the reference makes * in the setting mean the end time
					// rather than the current clock, so *-8h gives eight hours before the end.
					refTime.UTCSeconds = UTCEndTime;

					DynamicTime dTime = new DynamicTime();
					dTime.ReferenceTime = refTime;
					dTime.InputString = sDefaultStartTime;
					dblStartTime = dTime.UTCSeconds;
				}
            }
            catch
            {
				// do nothing
			}
            // Any exception along the way returns -1.
            return dblStartTime;
        }

        public string TimeInterval(double UTCEndTime, double UTCStartTime)
        {
            string s = "";
            // Picks the largest unit whose limit the span does not exceed and prints two decimals.
            // For example, 5400 seconds is above 3600 and not above 86400, so it prints 1.50 with
            // the hours text. One second or less, including zero or negative spans, uses the
            // singular second text.
            double dDeltaTime = UTCEndTime - UTCStartTime;
            if (dDeltaTime <= 1)
            {
                s = String.Format("{0:0.00}", dDeltaTime) + " " + Resources.STR_TIME_SECOND;
            }
            else if (dDeltaTime <= 60)
            {
                s = String.Format("{0:0.00}", dDeltaTime) + " " + Resources.STR_TIME_SECONDS;
            }
            else if (dDeltaTime <= 3600)
            {
                s = String.Format("{0:0.00}", Math.Round(dDeltaTime / 60, 2)) + " " + Resources.STR_TIME_MINUTES;
            }
            else if (dDeltaTime <= 24 * 3600)
            {
                s = String.Format("{0:0.00}", Math.Round(dDeltaTime / 3600, 2)) + " " + Resources.STR_TIME_HOURS;
            }
            else
            {
                s = String.Format("{0:0.00}", Math.Round(dDeltaTime / 3600 / 24, 2)) + " " + Resources.STR_TIME_DAYS;
            }
            return s;
        }

        private void GetTrendStartEndUTCTime()
        {
            if (m_symbol is Trend)
            {
                Trend trend = (Trend)m_symbol;
                // GetTraceNumber returns 0 for a name not in the trend, so the adjustment runs for
                // any data source other than trace 1.
                if (GetTraceNumber(trend, m_tag.tagName) != 1)
                {
                    // Runs only when the configured start or end is not relative to the current
                    // time and the display uses server time. The symbol's time strings are then
                    // reparsed in the server's zone, replacing the times GetTagInfo set.
                    if (!IsDynamicTime(((IDualTrend)trend).ConfigStartTime) || !IsDynamicTime(((IDualTrend)trend).ConfigEndTime))
                    {
                        if (m_display.DisplayServerTimeZone)
                        {
                            m_tag.dStartTime = GetUTCTime(m_symbol.StartTime, m_tag.PIServer.PITimeZoneInfo);
                            m_tag.dEndTime = GetUTCTime(m_symbol.EndTime, m_tag.PIServer.PITimeZoneInfo);
                        }
                    }
                }
            }
        }

        private double GetUTCTime(string time, PITimeZoneInfo timezone)
        {
            // Parses the string in the given time zone and returns UTC seconds.
            PITimeFormat timeFormat = new PITimeFormatClass();
            timeFormat.TimeZoneInfo = timezone;
            timeFormat.InputString = time;	
            return timeFormat.UTCSeconds;
        }

        public string GetTimeString(double Time, PITimeZoneInfo timezone)
        {
            PITimeFormat t = new PITimeFormatClass();
            // The server zone is applied only when the display shows server time; otherwise the
            // zone is null.
            t.TimeZoneInfo = (m_display.DisplayServerTimeZone) ? timezone : null;
            
            // interpret locale (bug 143679)
            t.LocaleIndependent = (int)(m_appl.TimeFormat) == 0;
            t.UTCSeconds = Time;
            return t.OutputString; 
        }
		#endregion

        #region SDK
        private int GetTraceNumber(Trend trend, string dataSource)
        {
            // Traces are numbered from 1; the comparison is case-sensitive, and 0 is returned when
            // no trace matches.
            for (int i = 1; i <= trend.TraceCount; i++)
            {
                if (string.Compare(dataSource, trend.GetTagName(i)) == 0)
                    return i;
            }
            return 0;
        }

        private bool IsDynamicTime(string time)
        {
            return time.Contains(Resources.PiRelativeCurrent);
        }

        public void GetTagInfo(ref TagDetails m_tag, string canonicalNumberFormat)
        {
            // Must run first: for an AF2. source it may replace resolvedTagName with the PI point
            // path and set the type that decides the split below.
            CheckAFDataset(ref m_tag);

            if (m_tag.tagInfoType == pbTagInfoType.pbPITag)
            {      
                SeparateServerTagName(m_tag.resolvedTagName, ref m_tag.PIServerName, ref m_tag.PITagName);
                m_tag.PIServer = GetPIServer(m_tag.PIServerName);
            }
            // Without a resolved server, dStartTime keeps its earlier value. The end time and
            // format are always set, and an empty format yields G7.
            if (m_tag.PIServer != null)
                m_tag.dStartTime = GetStartTime(m_symbol.UTCEndTime);
            
            m_tag.dEndTime = m_symbol.UTCEndTime;
            m_tag.numberFormat = GetNumberFormatString(canonicalNumberFormat, m_tag.PITagName, m_tag.PIServer);
        }

        /// <summary>
        /// Builds TagDetails for a data source of the current symbol (a trace name or the symbol's
        /// tag) the way GetTagInfo does, and keeps them for the trend's own time range.
        /// </summary>
        public TagDetails ProcessTag(string tagName, bool showUOM)
        {
            // The field is replaced here so that GetTrendStartEndUTCTime, which runs only after
            // GetTagInfo has found a server, works on this tag.
            m_tag = new TagDetails();
            m_tag.symbol = m_symbol;
            m_tag.tagName = m_tag.listTagName = m_tag.resolvedTagName = tagName;
            m_tag.showUOM = showUOM;
            m_tag.tagInfoType = pbTagInfoType.pbPITag;
            GetTagInfo(ref m_tag, string.Empty);
            if (m_tag.PIServer != null)
                GetTrendStartEndUTCTime();
            return m_tag;
        }

        public TagDetails ProcessMultiStates(MultiState multiState)
        {
            // This local hides the field, so the TagDetails kept by ProcessTag is left untouched.
            TagDetails m_tag = new TagDetails();
            m_tag.symbol = m_symbol;
            m_tag.multiState = multiState;

            m_tag.tagInfoType = multiState.TagInfoType;
            m_tag.tagName = multiState.GetPtTagName();
            m_tag.showUOM = true;

            switch (m_tag.tagInfoType)
            {
                case pbTagInfoType.pbPITag:
                    m_tag.PIServerName = multiState.GetPtServerName();
                    m_tag.PITagName = multiState.GetPtTagName();
                    // The resolved name is built from STR_SLASH_SLASH, the server, STR_SLASH and
                    // the tag, the form SeparateServerTagName splits again.
                    m_tag.resolvedTagName = Resources.STR_SLASH_SLASH + m_tag.PIServerName + Resources.STR_SLASH + m_tag.PITagName;
                    m_tag.tagName = m_tag.resolvedTagName;
                    break;
                case pbTagInfoType.pbContext:
                    m_tag.resolvedTagName = multiState.GetResolvedTagName();

                    // A context carries its own resolved type; only a non-empty resolved name is
                    // checked for AF2. and split into server and tag.
                    if (!string.IsNullOrEmpty(m_tag.resolvedTagName))
                    {
                        m_tag.tagInfoType = multiState.ResolvedTagInfoType;
                        CheckAFDataset(ref m_tag);

                        if (m_tag.tagInfoType == pbTagInfoType.pbPITag)
                        {

                            SeparateServerTagName(m_tag.resolvedTagName, ref m_tag.PIServerName, ref m_tag.PITagName);
                        }
                    }
                    break;
                case pbTagInfoType.pbDataSet:
                    {
                        // An AF2. dataset becomes a PI tag when its attribute has a PI point and
                        // otherwise stays a dataset; a non-AF dataset resolves to its own name.
                        string rsltTagName = multiState.GetPtTagName();
                        m_tag.isAFDataset = m_af2.IsAF2Dataset(rsltTagName);
                        if (m_tag.isAFDataset)
                        {
                            m_tag.resolvedTagName_AF2 = rsltTagName;
                            if (m_af2.GetPIPointPath2(ref rsltTagName, ref m_tag.isSimpleAFConfigString) == pbTagInfoType.pbPITag)
                            {
                                m_tag.resolvedTagName = rsltTagName;
                                SeparateServerTagName(m_tag.resolvedTagName, ref m_tag.PIServerName, ref m_tag.PITagName);
                                m_tag.tagInfoType = pbTagInfoType.pbPITag;
                            }
                        }
                        else
                            m_tag.resolvedTagName = m_tag.tagName;
                        break;
                    }
            }
            
            // The server is looked up only when one of the branches set a server name.
            if (!string.IsNullOrEmpty(m_tag.PIServerName)) 
				m_tag.PIServer = GetPIServer(m_tag.PIServerName);
            
            // Bug 128863: TD 2007 MultiState: PI Pro does not acknowledge the time span specified in the MultiState dialog
            m_tag.dEndTime = multiState.UTCEndTime; 
            // Unlike GetTagInfo, the start time is computed whether or not a server was found,
            // using the multi-state's end time.
            m_tag.dStartTime = GetStartTime(multiState.UTCEndTime);
            
            m_tag.numberFormat = strDefaultFormat;
            m_tag.listTagName = m_tag.tagName;
            return m_tag;
        }

        private void CheckAFDataset(ref TagDetails m_tag)
        {
            // resolvedTagName_AF2 keeps the original AF2. text, while GetPIPointPath2 rewrites
            // resolvedTagName to the point path only when the attribute maps to a PI point.
            if (m_af2.IsAF2Dataset(m_tag.resolvedTagName))
            {
                m_tag.isAFDataset = true;
                m_tag.resolvedTagName_AF2 = m_tag.resolvedTagName;
                m_af2.Attribute = m_af2.GetAttribute(m_tag.resolvedTagName);

                if (m_af2.GetPIPointPath2(ref m_tag.resolvedTagName, ref m_tag.isSimpleAFConfigString) == pbTagInfoType.pbPITag)
                    m_tag.tagInfoType = pbTagInfoType.pbPITag;
                else
                    m_tag.tagInfoType = pbTagInfoType.pbDataSet;
                    
            }
        }

        private void SeparateServerTagName(string sText, ref string sServerName, ref string sTagName)
        {
            // Splits at the last separator and skips the first two characters for the server part;
            // with no separator past position 0, both outputs keep their earlier values.
            int i0 = sText.LastIndexOf(Resources.STR_SLASH);
            if (i0 > 0)
            {
                sTagName = sText.Substring(i0+1);
                sServerName = sText.Substring(2, i0-2);
            }
        }

        private Server GetPIServer(string sServerName)
        {
            Server s = null;
            if (!string.IsNullOrEmpty(sServerName))
            {
                // A new SDK object is created on each call and the server is looked up by name in
                // its Servers collection; an empty name gives null.
                global::PISDK.PISDK sdk = new PISDKClass();
                s = sdk.Servers[sServerName];
            }
            return s;
        }

        #endregion SDK

    }
}
