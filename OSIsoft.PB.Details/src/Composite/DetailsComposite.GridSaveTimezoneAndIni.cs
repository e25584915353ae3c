/*
 * Exports the visible details grid, or the archive editor's values, as delimited text, and turns
 * PI times into strings using the display's time-zone setting. It also reads settings from a
 * per-user INI file with a PI home INI file as fallback, and connects the control to host displays
 * and selected symbols. All time helpers share the one m_timeFormater, and each sets its
 * TimeZoneInfo before its time input, so a helper leaves the formatter in the state it set.
 * Enabling the control hooks the annotation editor events and activates a display. DisplayActivate
 * detaches the previous display, connects display events and calls SelectionChange, which hands
 * the last selected symbol to ProcessSymbol and Symbol_DataUpdate. Picking a data source rebuilds
 * the list in comboOption.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.DockWindowSupport;
using OSIsoft.PB.Utilities.Events;
using PBObjLib;
using PBSymLib;
using PISDK;
using PISDKCommon;
using PITimeServer;

namespace PB.Details.Composite
{
    public partial class DetailsComposite : AddInDockWindowControl, EDisplay, EApplication
    {
        #region private functions
        /// <summary>
        /// Checks the grids in a fixed order (show-all, the two SQC control-limit grids, plot data,
        /// SQC statistics, statistics) and writes the first visible one; if none is visible it
        /// writes the archive editor's values. Any exception goes to SetError and stops the export,
        /// so the lines already written stay in the stream, and the finally block always restores
        /// the cursor.
        /// </summary>
        private void GridDataSave(StreamWriter streamOut, string delimiter)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (gridShowAll.Visible)
                {
                    // In show-all mode each comboDataSource item before the STR_SHOW_ALL entry
                    // names one data source, and the grid holds their values as blocks of rows
                    // that end at a row with an empty colShowAll2. i walks the combo items and
                    // current is the first row of the block for item i, starting at row 1.
                    int i = 0;
                    int current = 1;
                    // The loop runs until it reaches the STR_SHOW_ALL entry, so it depends on that
                    // entry being in the list.
                    while ((string)comboDataSource.Items[i] != resources.GetString("STR_SHOW_ALL"))
                    {
                        streamOut.WriteLine(resources.GetString("STR_NAME") + delimiter + comboDataSource.Items[i]);
                        streamOut.WriteLine(resources.GetString("STR_DATA_TYPE") + delimiter + GetDataType((string)comboDataSource.Items[i]));
                        int j = 0;
                        int totalcount = 0;

                        // This first pass only counts rows, so the value count can go in the
                        // header before the rows are written. It stops at the same separator row
                        // as the writing pass below.
                        for (j = current; j < gridShowAll.Rows.Count; j++)
                        {
                            if (gridShowAll.Rows[j].Cells["colShowAll2"].Value == null)
                                break;
                            totalcount++;
                        }
                        streamOut.WriteLine(resources.GetString("STR_NUMBER_OF_VALUES") + delimiter + totalcount);
                        streamOut.WriteLine(resources.GetString("STR_TIME") + delimiter + resources.GetString("STR_VALUE") + delimiter + resources.GetString("STR_STATUS"));

                        for (j = current; j < gridShowAll.Rows.Count; j++)
                        {
                            if (gridShowAll.Rows[j].Cells["colShowAll2"].Value == null)
                                break;
                            streamOut.Write(gridShowAll.Rows[j].Cells["colShowAll1"].Value + delimiter + gridShowAll.Rows[j].Cells["colShowAll2"].Value);
                            string StatusStr = "";
                            // The status cells hold icons and are compared by reference with the
                            // cached m_icoQ, m_icoS and m_icoA images, so a flag is written only
                            // when the cell holds that same image object. The letters join in Q,
                            // S, A order, so a questionable and annotated value gets STR_Q
                            // followed by STR_A.
                            if ((Image)gridShowAll.Rows[j].Cells["colShowAll3"].Value == m_icoQ)
                            {
                                StatusStr += resources.GetString("STR_Q");
                            }
                            if ((Image)gridShowAll.Rows[j].Cells["colShowAll4"].Value == m_icoS)
                            {
                                StatusStr += resources.GetString("STR_S");
                            }
                            if ((Image)gridShowAll.Rows[j].Cells["colShowAll5"].Value == m_icoA)
                            {
                                StatusStr += resources.GetString("STR_A");
                            }

                            // With no flags the line ends after the value with no trailing
                            // delimiter, so a row has two fields without flags and three with
                            // them.
                            if (StatusStr == "")
                            {
                                streamOut.WriteLine();
                            }
                            else
                            {
                                streamOut.WriteLine(delimiter + StatusStr);
                            }
                        }
                        // j now sits on the empty separator row, or at Rows.Count. Adding one
                        // skips the separator. Example: values in rows 1 to 3 and an empty row 4
                        // give totalcount 3, and the next block starts at row 5.
                        current = j + 1;
                        i++;
                    }
                }
                else if (gridSQCControlLimit.Visible)
                {
                    streamOut.WriteLine(comboDataSource.Text);
                    // The header text comes from gridStatistics columns 0 and 1, not from the grid
                    // being written. The SQC statistics branch below does the same.
                    streamOut.WriteLine(gridStatistics.Columns[0].HeaderText + delimiter + gridStatistics.Columns[1].HeaderText);

                    for (int i = 0; i < gridSQCControlLimit.Rows.Count; i++)
                    {
                        streamOut.WriteLine(gridSQCControlLimit.Rows[i].Cells[0].Value + delimiter + gridSQCControlLimit.Rows[i].Cells[1].Value.ToString());
                    }
                }
                else if (gridSqcControlLimits.Visible)
                {
                    streamOut.WriteLine(comboDataSource.Text);
                    streamOut.WriteLine(gridStatistics.Columns[0].HeaderText + delimiter + gridStatistics.Columns[1].HeaderText);

                    for (int i = 0; i < gridSqcControlLimits.Rows.Count; i++)
                    {
                        streamOut.WriteLine(gridSqcControlLimits.Rows[i].Cells[0].Value + delimiter + gridSqcControlLimits.Rows[i].Cells[1].Value.ToString());
                    }
                }
                else if (gridSqcPlotData.Visible)
                {
                    streamOut.WriteLine(comboDataSource.Text);
                    // Plot data has eight columns. The header and every row write all eight, with
                    // the delimiter between them.
                    streamOut.WriteLine(gridSqcPlotData.Columns[0].HeaderText + delimiter + gridSqcPlotData.Columns[1].HeaderText + delimiter + gridSqcPlotData.Columns[2].HeaderText + delimiter + gridSqcPlotData.Columns[3].HeaderText + delimiter + gridSqcPlotData.Columns[4].HeaderText + delimiter + gridSqcPlotData.Columns[5].HeaderText + delimiter + gridSqcPlotData.Columns[6].HeaderText + delimiter + gridSqcPlotData.Columns[7].HeaderText);

                    for (int i = 0; i < gridSqcPlotData.Rows.Count; i++)
                    {
                        streamOut.WriteLine(gridSqcPlotData.Rows[i].Cells[0].Value + delimiter + gridSqcPlotData.Rows[i].Cells[1].Value.ToString() + delimiter + gridSqcPlotData.Rows[i].Cells[2].Value.ToString() + delimiter + gridSqcPlotData.Rows[i].Cells[3].Value.ToString() + delimiter + gridSqcPlotData.Rows[i].Cells[4].Value.ToString() + delimiter + gridSqcPlotData.Rows[i].Cells[5].Value.ToString() + delimiter + gridSqcPlotData.Rows[i].Cells[6].Value.ToString() + delimiter + gridSqcPlotData.Rows[i].Cells[7].Value.ToString());
                    }
                }
                else if (gridSqcStatistics.Visible)
                {
                    streamOut.WriteLine(comboDataSource.Text);
                    streamOut.WriteLine(gridStatistics.Columns[0].HeaderText + delimiter + gridStatistics.Columns[1].HeaderText);

                    for (int i = 0; i < gridSqcStatistics.Rows.Count; i++)
                    {
                        streamOut.WriteLine(gridSqcStatistics.Rows[i].Cells[0].Value + delimiter + gridSqcStatistics.Rows[i].Cells[1].Value.ToString());
                    }
                }
                else if (gridStatistics.Visible)
                {
                    streamOut.WriteLine(comboDataSource.Text);
                    // Columns 0 and 1 are always written. The third header appears only when
                    // column 2 is visible, but each row adds its third cell whenever that cell has
                    // a value.
                    streamOut.Write(gridStatistics.Columns[0].HeaderText + delimiter + gridStatistics.Columns[1].HeaderText);
                    if (gridStatistics.Columns[2].Visible)
                    {
                        streamOut.WriteLine(delimiter + gridStatistics.Columns[2].HeaderText);
                    }
                    else
                    {
                        streamOut.WriteLine();
                    }
                    for (int i = 0; i < gridStatistics.Rows.Count; i++)
                    {
                        streamOut.Write(gridStatistics.Rows[i].Cells[0].Value + delimiter + gridStatistics.Rows[i].Cells[1].Value.ToString());
                        if (gridStatistics.Rows[i].Cells[2].Value != null)
                            streamOut.WriteLine(delimiter + gridStatistics.Rows[i].Cells[2].Value.ToString());
                        else
                            streamOut.WriteLine();
                    }
                }
                else
                {
                    // This branch exports the raw archive values for m_datasource. PIValues is
                    // indexed from 1, so the loop below runs from 1 to Count inclusive.
                    PIValues pivalues = piArchiveEditor1.PIValuesCollection;
                    streamOut.WriteLine(resources.GetString("STR_NAME") + delimiter + m_datasource);
                    streamOut.WriteLine(resources.GetString("STR_DATA_TYPE") + delimiter + GetDataType(m_datasource));
                    streamOut.WriteLine(resources.GetString("STR_NUMBER_OF_VALUES") + delimiter + pivalues.Count);
                    streamOut.WriteLine(resources.GetString("STR_TIME") + delimiter + resources.GetString("STR_VALUE") + delimiter + resources.GetString("STR_STATUS"));
                    // The data type is looked up once, before the loop, and compared with the
                    // localized digital type name. It decides whether values are written as
                    // digital state names.
                    bool isDigital = resources.GetString("STR_DT_DIGITAL") == GetDataType(m_datasource);
                    for (int i = 1; i <= pivalues.Count; i++)
                    {
                        PIValue _piValue = pivalues[i];
                        string StatusStr = "";
                        // Each flag attribute is matched by comparing its name, in lower case,
                        // with the localized name, and it adds a letter only when its value is
                        // true. The letters follow the order in which ValueAttributes enumerates
                        // them.
                        foreach (NamedValue2 nameVal in _piValue.ValueAttributes)
                        {
                            if (nameVal.Name.ToLower() == resources.GetString("STR_QUESTIONABLE").ToLower() && (bool)nameVal.Value)
                            {
                                StatusStr += resources.GetString("STR_Q");
                            }
                            else if (nameVal.Name.ToLower() == resources.GetString("STR_SUBSTITUTED").ToLower() && (bool)nameVal.Value)
                            {
                                StatusStr += resources.GetString("STR_S");
                            }
                            else if (nameVal.Name.ToLower() == resources.GetString("STR_ANNOTATED").ToLower() && (bool)nameVal.Value)
                            {
                                StatusStr += resources.GetString("STR_A");
                            }
                        }
                        // Without flags, SQC symbol values and good numeric values go through
                        // Round with m_tagDetails.numberFormat. Digital tags, and non-good values
                        // of other tags, write the DigitalState name. With flags, the numeric
                        // value is written through ToString without Round, and the flag letters
                        // are added as a third field.
                        if (StatusStr == "")
                        {
                            // The timestamp is formatted in the time zone of the data source's
                            // clock source. GetTimeString uses that zone only when the display
                            // shows server time zones.
                            if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolSQC)
                                streamOut.WriteLine(GetTimeStringFromClocksource(_piValue.TimeStamp, GetClockSource(m_symbol, m_datasource)) + delimiter + Round(_piValue.Value.ToString(), m_tagDetails.numberFormat));
                            else if (isDigital)
                            {
                                streamOut.WriteLine(GetTimeStringFromClocksource(_piValue.TimeStamp, GetClockSource(m_symbol, m_datasource)) + delimiter + ((DigitalState)_piValue.Value).Name);
                            }
                            else
                            {
                                if (_piValue.IsGood())
                                {
                                    streamOut.WriteLine(GetTimeStringFromClocksource(_piValue.TimeStamp, GetClockSource(m_symbol, m_datasource)) + delimiter + Round(_piValue.Value.ToString(), m_tagDetails.numberFormat));

                                }
                                else
                                {
                                    streamOut.WriteLine(GetTimeStringFromClocksource(_piValue.TimeStamp, GetClockSource(m_symbol, m_datasource)) + delimiter + ((DigitalState)_piValue.Value).Name);
                                }
                            }
                        }
                        else
                        {
                            if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolSQC)
                                streamOut.WriteLine(GetTimeStringFromClocksource(_piValue.TimeStamp, GetClockSource(m_symbol, m_datasource)) + delimiter + _piValue.Value.ToString() + delimiter + StatusStr);
                            else if (isDigital)
                                streamOut.WriteLine(GetTimeStringFromClocksource(_piValue.TimeStamp, GetClockSource(m_symbol, m_datasource)) + delimiter + ((DigitalState)_piValue.Value).Name + delimiter + StatusStr);
                            else
                            {
                                if (_piValue.IsGood())
                                {
                                    streamOut.WriteLine(GetTimeStringFromClocksource(_piValue.TimeStamp, GetClockSource(m_symbol, m_datasource)) + delimiter + _piValue.Value.ToString() + delimiter + StatusStr);
                                }
                                else
                                {
                                    streamOut.WriteLine(GetTimeStringFromClocksource(_piValue.TimeStamp, GetClockSource(m_symbol, m_datasource)) + delimiter + ((DigitalState)_piValue.Value).Name + delimiter + StatusStr);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The message goes to the control's error display rather than being thrown to the
                // caller.
                SetError(e.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Parses with Double.TryParse under the current culture and formats with sFormatString.
        /// Example: "12.3456" with "0.00" gives "12.35", using the culture's decimal separator.
        /// Text that does not parse, or a format string that ToString rejects, comes back
        /// unchanged.
        /// </summary>
        private string Round(string sValue, string sFormatString)
        {
            try
            {
                double dValue = 0;
                if (Double.TryParse(sValue, out dValue))
                {
                    return dValue.ToString(sFormatString);
                }
                else
                    return sValue;
            }
            catch (Exception)
            {
                return sValue;
            }
        }
        /// <summary>
        /// Falls back to the default ToString when sFormatString is rejected.
        /// </summary>
        private string Round(double dValue, string sFormatString)
        {
            try
            {
                return dValue.ToString(sFormatString);
            }
            catch (Exception)
            {
                return dValue.ToString();
            }
        }

        #region Timezone Functions
        /// <summary>
        /// Parses sTime as a time in fromZone. Switching TimeZoneInfo to toZone then gives
        /// LocalDate for the same instant in the other zone. A local formatter is used, so the
        /// shared m_timeFormater is left as it was.
        /// </summary>
        private string TimezoneConvert(string sTime, PITimeZoneInfo fromZone,
                                        PITimeZoneInfo toZone)
        {
            PITimeFormat m_timeFormater1 = new PITimeFormat() {TimeZoneInfo = fromZone, InputString = sTime};
		    
		    // The second line converts from the input time zone to the output time zone. 
            m_timeFormater1.TimeZoneInfo = toZone;

            return m_timeFormater1.LocalDate.ToString();
        }

        /// <summary>
        /// Runs the seconds through the shared formatter and copies its UTCSeconds into a new
        /// PITime. The call leaves m_timeFormater set to the zone chosen here, and later calls that
        /// do not set a zone use it.
        /// </summary>
        private PITime GetPITime(double Time, IClockSource clocksrc)
        {
            PITime Time1 = new PITimeClass();
            if (clocksrc != null)
            {
                // The clock source's zone is used only when the display shows server time zones;
                // otherwise the zone is set to null.
                m_timeFormater.TimeZoneInfo = ((IDualDisplay)m_display).DisplayServerTimeZone ? clocksrc.TimeZoneInfo : null;

            }
            else
                m_timeFormater.TimeZoneInfo = null;

            m_timeFormater.UTCSeconds = Time;
            Time1.UTCSeconds = m_timeFormater.UTCSeconds;
            return Time1;
        }
        /// <summary>
        /// Same as the overload above, but it always clears the shared formatter's zone.
        /// </summary>
        private PITime GetPITime(double Time)
        {
            PITime Time1 = new PITimeClass();


            m_timeFormater.TimeZoneInfo = null;

            m_timeFormater.UTCSeconds = Time;
            Time1.UTCSeconds = m_timeFormater.UTCSeconds;
            return Time1;
        }
        /// <summary>
        /// Uses the given zone only when the display shows server time zones. It does not set
        /// LocaleIndependent, so the value left by the last helper that set it still applies.
        /// </summary>
        private String GetTimeString(PITime Time, PITimeZoneInfo timezone)
        {
            m_timeFormater.TimeZoneInfo =
                ((IDualDisplay) m_display).DisplayServerTimeZone ? timezone : null;

            m_timeFormater.UTCSeconds = Time.UTCSeconds;

            return m_timeFormater.OutputString;
        }
        /// <summary>
        /// A null clock source gives a null zone, so the time is formatted with no server zone.
        /// </summary>
        private String GetTimeStringFromClocksource(PITime Time, IClockSource clocksrc)
        {
            if (clocksrc != null)
            {
                return GetTimeString(Time, clocksrc.TimeZoneInfo);
            }
            else
                return GetTimeString(Time, (PITimeZoneInfo)null);

        }
        /// <summary>
        /// LocaleIndependent is on only when the application's time format is pbPITimeFormat, and
        /// it stays that way for later calls that use the shared formatter.
        /// </summary>
        private String GetTimeString(double Time, PITimeZoneInfo timezone)
        {
            m_timeFormater.TimeZoneInfo =
                ((IDualDisplay) m_display).DisplayServerTimeZone ? timezone : null;
            // This is to remove dependence between locale setting in ProcessBook and locale on the OS itself.
            m_timeFormater.LocaleIndependent = ((IDualApplication) Application).TimeFormat == pbTimeFormat.pbPITimeFormat;
            m_timeFormater.UTCSeconds = Time;

            return m_timeFormater.OutputString;
        }
        /// <summary>
        /// The only helper that creates m_timeFormater when it is null; the others use it without a
        /// check, so it must already exist when they are called. Output here is always
        /// locale-independent.
        /// </summary>
        private String GetTimeString2(double Time, PITimeZoneInfo timezone)
        {
            if (m_timeFormater == null)
            {
                m_timeFormater = new PITimeFormatClass();
            }
            m_timeFormater.TimeZoneInfo =
                ((IDualDisplay)m_display).DisplayServerTimeZone ? timezone : null;
            // This is to remove dependence between locale setting in ProcessBook and locale on the OS itself.
            // The requirement for serializing data source tags
            m_timeFormater.LocaleIndependent = true;
            m_timeFormater.UTCSeconds = Time;

            return m_timeFormater.OutputString;
        }
        /// <summary>
        /// The seconds-based form of the clock-source helper. A null clock source gives a null
        /// zone.
        /// </summary>
        private String GetTimeStringFromClocksource(double Time, IClockSource clocksrc)
        {
            if (clocksrc != null)
            {
                return GetTimeString(Time, clocksrc.TimeZoneInfo);
            }
            else
                return GetTimeString(Time, (PITimeZoneInfo)null);

        }
        /// <summary>
        /// The string is parsed as a time in the chosen zone and then formatted back through
        /// OutputString. Setting the zone first means InputString is read in that zone.
        /// </summary>
        private String GetTimeString(String Time, PITimeZoneInfo timezone)
        {
            m_timeFormater.TimeZoneInfo =
                ((IDualDisplay) m_display).DisplayServerTimeZone ? timezone : null;
            m_timeFormater.InputString = Time;

            return m_timeFormater.OutputString;
        }
        /// <summary>
        /// The text-based form of the clock-source helper. A null clock source gives a null zone.
        /// </summary>
        private String GetTimeStringFromClocksource(String Time, IClockSource clocksrc)
        {
            if (clocksrc != null)
            {
                return GetTimeString(Time, clocksrc.TimeZoneInfo);
            }
            else
                return GetTimeString(Time, (PITimeZoneInfo)null);

        }

        /// <summary>
        /// Unlike the GetTimeString overloads, the zone here is used whatever the display setting,
        /// because the caller has already chosen it. The text is read as a time in that zone and
        /// returned as UTC seconds.
        /// </summary>
        private double GetUTCTime(String time, PITimeZoneInfo timezone)
        {
            m_timeFormater.TimeZoneInfo = timezone;
            m_timeFormater.InputString = time;

            return m_timeFormater.UTCSeconds;
        }
        #endregion

        #region INI File Functions

        /// <summary>
        /// Looks in the user's settings file first, then in the PI home settings file with
        /// DefaultValue as the fallback, which is also returned when PIHOME is not found.
        /// Values are read into a 255-character buffer.
        /// </summary>
        private string GetINIString(string SectionName, string KeyName, string DefaultValue)
        {
            //Gets the string from the INI file name (based on path).
            //If the file doesn't exist in the path, look to the default locaion.
            StringBuilder lpReturnValue = new StringBuilder(255);
            // Element 0 is the per-user file and element 1 the file under PI home.
            string[] IniFilenamePath = GetINIFiles(Application);
            // An empty first path means PIHOME could not be found.
            if (IniFilenamePath[0].Length == 0)
            {
                return DefaultValue;
            }
            // The user file is read with an empty default, so an empty buffer means the key is
            // missing or blank there. Only then is the PI home file read, this time with
            // DefaultValue as its default.
            GetPrivateProfileString(SectionName, KeyName, "", lpReturnValue, 255, IniFilenamePath[0]);
            if (lpReturnValue.Length == 0)
            {
                GetPrivateProfileString(SectionName, KeyName, DefaultValue, lpReturnValue, 255, IniFilenamePath[1]);
                if (lpReturnValue.Length == 0)
                    return DefaultValue;
                return lpReturnValue.ToString();
            }
            return lpReturnValue.ToString();
        }

        /// <summary>
        /// gets the pibin path from the pihome key defined in pipc.ini
        /// 
        /// if not found use default time.
        /// </summary>
        /// <returns>
        /// string [] with the first element = path to the user's procbook.ini
        /// 2nd = pihome\dat\procbook.ini
        /// </returns>
        private string[] GetINIFiles(PBObjLib.Application app)
        {
            StringBuilder piBinPath = new StringBuilder(255);
            // PIHOME comes from the PIPC_INI file, under INI_SECTION_PIPC and INI_KEY_PIHOME.
            GetPrivateProfileString(INI_SECTION_PIPC, INI_KEY_PIHOME, "", piBinPath, 255, PIPC_INI);
            if (piBinPath.Length == 0)     //Uh oh pipc.ini doesn't exist or no pihome.  
            {
                // An empty first element is the signal GetINIString checks for.
                return new string[] { "", DEFAULT_START_TIME };
            }
            string somechar = resources.GetString("STR_SLASH");
            // The separator comes from the STR_SLASH resource. The path is PI home, then DAT, then
            // PROCBOOK_INI.
            string piBinPathProcbook = piBinPath.ToString() + somechar + "DAT" + somechar + PROCBOOK_INI;

            // A specific culture such as fr-FR is replaced by its parent, fr. If the result is
            // still not neutral, as with the invariant culture, "en" is used instead. This choice
            // names the culture folder of the user file.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            if (!culture.IsNeutralCulture)
            {
                culture = culture.Parent;
            }

            string strCulture;
            if (culture.IsNeutralCulture)
            {
                strCulture = culture.ToString();
            }
            else
            {
                strCulture = "en";
            }

            // The user file sits in a culture folder under the APPDATA environment variable, so
            // each UI language has its own copy.
            string piPatchUserProcbook = Environment.GetEnvironmentVariable("APPDATA") +
                somechar + "PISYSTEM" + somechar + "PI-PROCESSBOOK" + somechar + strCulture + somechar + PROCBOOK_INI;
            return new string[] { piPatchUserProcbook, piBinPathProcbook };
        }

        /// <summary>
        /// Gets the current culture the user interface is using.
        /// </summary>
        /// <returns></returns>
        public static string GetCurrUILanguage()
        {
            // Resolves the culture the same way as GetINIFiles: a specific culture maps to its
            // neutral parent, and anything still not neutral maps to "en".
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            if (!culture.IsNeutralCulture)
            {
                culture = culture.Parent;
            }

            string strCulture;
            if (culture.IsNeutralCulture)
            {
                strCulture = culture.ToString();
            }
            else
            {
                strCulture = "en";
            }

            return strCulture;
        }
        #endregion

        /// <summary>
        /// Both branches return early when the state would not change, so the annotation handlers
        /// are never added or removed twice. Any exception in the setter is swallowed.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return m_bEnabled;
            }

            set
            {
                try
                {
                    if (value)
                    {
                        if (m_bEnabled)
                            return;
                        m_bEnabled = value;

                        // Connect to client's annotation editor event



                        piAnnotationEditor1.annotationChanged += piAnnotationEditor1_annotationChanged;
                        piAnnotationEditor1.errorEvent += piAnnotationEditor1_errorEvent;

                        // Enable if client has an active display
                        Display activedisplay = null;
                        // An exception from reading ActiveDisplay is ignored, and activedisplay
                        // stays null.
                        try
                        {
                            activedisplay = Application.ActiveDisplay;
                        }
                        catch
                        {
                        }

                        // DisplayActivate runs when any display is open, even if activedisplay is
                        // null; IsOurDisplay then decides whether anything happens.
                        if (Application.Displays.Count > 0 ||
                            activedisplay != null)
                        {
                            DisplayActivate(activedisplay);
                        }
                    }
                    else
                    {
                        if (!m_bEnabled)
                            return;
                        m_bEnabled = value;

                        // Disabling clears the grids, detaches symbol events and drops the symbol
                        // before unhooking the annotation editor.
                        Clear(true);
                        //Clear tag information
                        SymbolEvents_UnSign();
                        //Clear symbol information
                        m_symbol = null;

                        // Disconnect from client's annotation editor event
                        piAnnotationEditor1.annotationChanged -= piAnnotationEditor1_annotationChanged;
                        piAnnotationEditor1.errorEvent -= piAnnotationEditor1_errorEvent;
                        GC.Collect();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// SelectionChange passes a selected symbol on only while this is true.
        /// </summary>
        public bool DataActive
        {
            get
            {
                return m_DataActive;
            }
            set
            {
                m_DataActive = value;
            }
        }

        /// <summary>
        /// Annotation editor errors are shown through SetError like other errors.
        /// </summary>
        private void piAnnotationEditor1_errorEvent(object sender, OSIsoft.PISDK.Controls.ErrEventArgs e)
        {

            this.SetError(e.message);
        }

        #endregion

        #region properties
        // Returns whether preferring visiblility.
        public bool PreferVisible
        {
            get
            {
                return preferVisible;
            }
            // The dock window is shown only when visibility is preferred and the application is in
            // run mode.
            set
            {
                preferVisible = value;
                DockWindow.Visible = preferVisible && Connect.Application.RunMode;
            }
        }
         #endregion
        #region private methods

        /// <summary>
        /// m_bEnabled is set from RunMode before the display check, so it changes even when the
        /// display is rejected. Exceptions are swallowed.
        /// </summary>
        private void DisplayActivate(Display aDisplay)
        {
            m_bEnabled = Application.RunMode;

            try
            {
                if (!IsOurDisplay(aDisplay))
                    return;

                //Clear tag information
                m_tagDetails = default(TagDetails);
                //Clear before switching display
                DisplayDeactivate(m_display);
                // The old display is deactivated first, so its connection point is disposed before
                // m_display is replaced and the new one is created.
                m_display = aDisplay;

                //Connect to new client's display events
                m_cpDisplay = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_display, this, typeof(EDisplay));

                SelectionChange();
            }
            catch (Exception)
            {
            }
        }
        private void DisplayDeactivate(Display aDisplay)
        {
            try
            {
                // In an ActiveView host this returns at once and the display is never detached.
                if (Connect.IsACView)return;
                if (!IsOurDisplay(aDisplay))
                    return;


                // The order is: stop display events, detach symbol events, clear the symbol
                // through ProcessSymbol, then drop the display.
                if (m_display != null)
                {
                    //Disconnect from old client's display events
                    m_cpDisplay.Dispose();

                    // Disconnect from client's symbol events
                    SymbolEvents_UnSign();
                    //Clear symbol information
                    ProcessSymbol(null, true);

                    // Disconnect from client's display
                    m_display = null;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// With symbols selected, only the last one is used: Item(Count), since the collection
        /// starts at 1. Nothing is processed unless m_DataActive is set. With no selection the
        /// symbol is cleared whatever m_DataActive is. The COM collection is released in both
        /// cases.
        /// </summary>
        public void SelectionChange()
        {
            if (m_display != null)
            {
                SelectedSymbols selectedSymbols = m_display.SelectedSymbols;
                if (selectedSymbols.Count > 0)
                {
                    if (m_DataActive)
                    {
                        Symbol symbol = selectedSymbols.Item(selectedSymbols.Count);
                        //Clear previous selected symbol when symbol processing errors
                        ProcessSymbol(symbol, false);
                        Symbol_DataUpdate();
                    }
                }
                else
                {
                    ProcessSymbol(null, true);
                }
                Interop.ReleaseCOM(selectedSymbols);
            }
        }

        /// <summary>
        /// Widths and heights use fixed pixel offsets from the control and panel sizes.
        /// </summary>
        private void DetailsComposite_Resize(object sender, EventArgs e)
        {
            piArchiveEditor1.Width = this.Width;
            piArchiveEditor1.Height = panelCenter.Height + 6;
            panelTop.Width = this.Width;
            toolsTop.Width = this.Width + 10;
            labelDataSource.Width = panelTop.Width - 150;
            comboDataSource.Width = panelTop.Width - 159;
            labelError.Left = comboDataSource.Width + 10;
            labelSymbolName.Width = panelTop.Width - 176;

            // m_splitterDist is measured from the bottom, so the lower pane keeps its height.
            // Example: a height of 400 and m_splitterDist of 150 give a SplitterDistance of 250.
            if (splitContainer1.Height > m_splitterDist)
            {
                splitContainer1.SplitterDistance = splitContainer1.Height - m_splitterDist;
            }
        }

        /// <summary>
        /// Keeps the archive editor matched to the center panel after the splitter moves.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            piArchiveEditor1.Height = panelCenter.Height + 5;
        }

        /// <summary>
        /// Returns five formats in the order USL, UCL, CL, LCL, LSL, each starting as
        /// sChartTagFormat. Items from index 1 on are looked up in m_sqcControlLimitSelection, and
        /// the index found picks the slot. The text after that slot's localized prefix is the
        /// source whose number format fills it. Example: an item mapped to 1 that reads STR_SQCUCL
        /// followed by tagA puts tagA's format in slot 1. Any item whose lookup or conversion fails
        /// is skipped by the empty catch.
        /// </summary>
        private string[] GetLimitFormats(string sChartTagFormat)
        {
            string[] limitFormats = new string[5];
            for (int i = 0; i < 5; i++)
            {
                limitFormats[i] = sChartTagFormat;
            }

            // With no items the defaults are returned.
            if (comboDataSource.Items.Count < 1)
            {
                return limitFormats;
            }

            for (int i = 1; i < comboDataSource.Items.Count; i++)
            {
                try
                {
                    int selectionIndex = (int)m_sqcControlLimitSelection[comboDataSource.Items[i].ToString()];
                    string limitFormatSource = comboDataSource.Items[i].ToString();
                    switch (selectionIndex)
                    {
                        case 0:
                            limitFormats[0] = GetNumberFormatString(limitFormatSource.Substring(resources.GetString("STR_SQCUSL").Length));
                            break;
                        case 1:
                            limitFormats[1] = GetNumberFormatString(limitFormatSource.Substring(resources.GetString("STR_SQCUCL").Length));
                            break;
                        case 2:
                            limitFormats[2] = GetNumberFormatString(limitFormatSource.Substring(resources.GetString("STR_SQCCL").Length));
                            break;
                        case 3:
                            limitFormats[3] = GetNumberFormatString(limitFormatSource.Substring(resources.GetString("STR_SQCLCL").Length));
                            break;
                        case 4:
                            limitFormats[4] = GetNumberFormatString(limitFormatSource.Substring(resources.GetString("STR_SQCLSL").Length));
                            break;
                    }
                }
                catch
                {

                }
            }
            return limitFormats;
        }

        private void comboDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboDataSource.Enabled = true;
            comboOption.Items.Clear();

            // The selection is stored before GetCurrentSelectedTag runs and before the early
            // return, so it is kept even when there is no symbol or display.
            m_comboDataSourceSelectedIndex = comboDataSource.SelectedIndex;
            m_datasource = comboDataSource.Text;
            m_comboDataSourceSelectedItem = comboDataSource.Text;

            GetCurrentSelectedTag();

            //if no symbol or no display, no need to go any further

            if (m_symbol == null || m_display == null)
                return;

            errNotSupported.Clear();
            labelStatus.Text = "";

            // Every grid is enabled again and the annotation editor is cleared and disabled before
            // the options are rebuilt.
            piArchiveEditor1.Enabled = gridShowAll.Enabled =gridStatistics.Enabled =
            gridSQCControlLimit.Enabled = gridSqcControlLimits.Enabled = gridSqcPlotData.Enabled = gridSqcStatistics.Enabled = true;
            piAnnotationEditor1.PITag = "";
            piAnnotationEditor1.Enabled = false;
            //Determine whether 'Show All' is selected.
            if (comboDataSource.Items.Count - 1 == comboDataSource.SelectedIndex &&
                comboDataSource.Text == resources.GetString("STR_SHOW_ALL"))
            {
                comboOption.Items.Add(resources.GetString("STR_RAW_DATA"));
                comboOption.SelectedIndex = 0;
                return;
            }

            comboOption.Items.Add(resources.GetString("STR_RAW_DATA"));

            // Raw data is always offered. SQC symbols whose listed tag starts with STR_CHART_TAG
            // add statistics, plot data and control limits; control symbols add statistics. Other
            // symbols add statistics only for a resolved PI tag whose type is not digital, blob,
            // string, timestamp or null.
            switch (m_tagDetails.symbol.Type)
            {
                case (int)pbSYMBOLTYPE.pbSymbolSQC:
                    if (m_tagDetails.listTagName.StartsWith(resources.GetString("STR_CHART_TAG")))
                    {
                        comboOption.Items.Add(resources.GetString("STR_STATISTICS"));
                        comboOption.Items.Add(resources.GetString("STR_PLOT_DATA"));
                        comboOption.Items.Add(resources.GetString("STR_CONTROL_LIMITS"));
                    }
                    break;
                case (int)pbSYMBOLTYPE.pbSymbolControl:
                    comboOption.Items.Add(resources.GetString("STR_STATISTICS"));
                    break;
                default:
                    if (!string.IsNullOrEmpty(m_tagDetails.resolvedTagName) && m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
                    {
                        string type = GetDataType(m_tagDetails.resolvedTagName);
                        if (type != resources.GetString("STR_DT_DIGITAL") &&
                            type != resources.GetString("STR_DT_BLOB") &&
                            type != resources.GetString("STR_DT_STRING") &&
                            type != resources.GetString("STR_DT_TIMESTAMP") &&
                            type != resources.GetString("STR_DT_NULL"))
                        {
                            comboOption.Items.Add(resources.GetString("STR_STATISTICS"));
                        }
                    }

                    break;
            }

            // Point attributes are offered for any PI tag, whatever the symbol type.
            if (m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
            {
                comboOption.Items.Add(resources.GetString("STR_POINT_ATTRIBUTES"));

            }
            //Determine default option from INI file.
            int findIndex = comboOption.FindStringExact(this.m_strDefaultOption);
            // The default option from the INI file is used when it matches an item exactly;
            // otherwise the first item, raw data, is selected.
            if (findIndex == -1)
            {
                comboOption.SelectedIndex = 0;
            }
            else
            {
                comboOption.SelectedIndex = findIndex;
            }

        }
        /// <summary>
        /// Adjusts a time taken from a trend's first trace for another data source. Non-trend
        /// symbols and trace 1 get dTime back unchanged. The first branch needs a fixed start or
        /// end time, and the second needs both to be dynamic, so at most one applies.
        /// </summary>
        private double GetTimeForDataSource(string dataSource, Symbol symbol,
            double dTime)
        {
            Trend trend = symbol as Trend;
            if (trend != null && GetTraceNumber(trend, dataSource) != 1)
            {
                if (!IsDynamicTime(trend.ConfigStartTime) || !IsDynamicTime(trend.ConfigEndTime))
                {
                    // For fixed times in server time zone mode, the time is formatted in trace 1's
                    // server zone and read again in the data source's zone, so the clock reading
                    // stays the same. Example: from UTC+0 to UTC+2, 10:00 becomes 08:00 UTC, which
                    // is 7200 seconds earlier.
                    if (((IDualDisplay)m_display).DisplayServerTimeZone)
                    {
                        IClockSource clocksrc1 = GetClockSource(trend, trend.GetTagName(1));
                        IClockSource csb = GetClockSource(trend, dataSource);

                        String sTime = GetTimeStringFromClocksource(dTime, clocksrc1);
                        dTime = GetUTCTime(sTime, csb != null ? csb.TimeZoneInfo : null);
                    }
                }

                // For dynamic times, the difference between the two clock sources' current
                // UTCSeconds is subtracted. Example: 1000 and 990 give an offset of 10, so dTime
                // drops by 10. A missing clock source leaves dTime unchanged.
                if (IsDynamicTime(trend.ConfigStartTime) && IsDynamicTime(trend.ConfigEndTime))
                {
                    IClockSource csa = GetClockSource(trend, trend.GetTagName(1));
                    IClockSource csb = GetClockSource(trend, dataSource);

                    if (csa != null && csb != null)
                    {
                        double offsetTime = csa.UTCSeconds - csb.UTCSeconds;
                        dTime = dTime - offsetTime;
                    }
                }
            }

            return dTime;
        }

        #endregion
    }
}
