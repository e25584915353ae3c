using System;
using System.Text;

using PISDK;
using PISDKCommon;
using PITimeServer;
using OSIsoft.PB.Utilities;

namespace OSIsoft.PB.ToolTipStatistics
{
    /// <summary>
    /// Builds a symbol's tooltip: the host's text followed by the PI summary statistics of the
    /// symbol's point over the display's time range, one line for each statistic ticked in the
    /// [StatisticsToolTip] preferences, and the point's descriptor. An empty result keeps the
    /// host's text: statistics not shown, a tag that is no PI point, or any PI error.
    /// </summary>
    class StatisticsToolTip : IDisposable
    {
        /// <summary>
        /// The value a summary holds when the server could not calculate it.
        /// </summary>
        private const int CALC_FAILED = -2147219947;
        private static readonly string[] Statistics = { Const_String.AVERAGE, Const_String.COUNT, Const_String.MINIMUM,
            Const_String.MAXIMUM, Const_String.RANGE, Const_String.STDDEV, Const_String.PSTDDEV };
        private PBObjLib.Application m_theApp;
        private PISDK.PISDK m_pisdk;

        public StatisticsToolTip(PBObjLib.Application app)
        {
            m_theApp = app;
            m_pisdk = new PISDKClass();
        }

        public string ToolTip(string hostText, PBObjLib.Symbol sym, PBObjLib.Display display)
        {
            try
            {
                string[] iniFiles = INI.GetINIFiles(m_theApp);
                if (Setting(Const_String.SHOWSTATISTICSTOOLTIPS, iniFiles) != "1")
                    return "";

                // The tag is \\server\tag, or a tag on the default server.
                string tag = sym.GetTagName(1);
                Server piServer = m_pisdk.Servers.DefaultServer;
                if (tag.StartsWith(@"\\"))
                {
                    int slash = tag.IndexOf('\\', 2);
                    piServer = m_pisdk.Servers[tag.Substring(2, slash - 2)];
                    tag = tag.Substring(slash + 1);
                }
                PIPoint pipoint = piServer.PIPoints[tag];

                // The display's time range, else the trend definition's defaults.
                string startTime = display.StartTime;
                string endTime = display.EndTime;
                if (String.IsNullOrEmpty(startTime))
                    startTime = INI.ReadINIFiles(Const_String.TREND_DEFINITION, Const_String.START_TIME, "*-8h", iniFiles);
                if (String.IsNullOrEmpty(endTime))
                    endTime = INI.ReadINIFiles(Const_String.TREND_DEFINITION, Const_String.END_TIME, "*", iniFiles);

                bool bEventWeighted = Setting(Const_String.EVENTWEIGHTED, iniFiles) == "1";
                NamedValues nvSumm = pipoint.Data.Summaries(startTime, endTime,
                                                            BoundaryTypeConstants.btAuto,
                                                            ArchiveSummariesTypeConstants.asAll,
                                                            1,
                                                            bEventWeighted ? CalculationBasisConstants.cbEventWeighted : CalculationBasisConstants.cbTimeWeighted,
                                                            null);

                StringBuilder text = new StringBuilder(hostText);
                foreach (string name in Statistics)
                {
                    if (Setting(name, iniFiles) != "1")
                        continue;
                    foreach (INamedValue2 val in nvSumm)
                    {
                        if (val.Name.ToUpper() != name)
                            continue;
                        IPIValue3 ipivVal = (IPIValue3)((IPIValues2)val.Value)[1];
                        // A failed calculation gives no line.
                        if (ipivVal.Value is int && (int)ipivVal.Value == CALC_FAILED)
                            break;
                        text.Append(Environment.NewLine + name + ": " + Convert.ToDouble(ipivVal.Value).ToString("0.###"));
                        // The minimum and maximum carry the time of that value.
                        foreach (INamedValue2 valattr in ipivVal.ValueAttributes)
                        {
                            if (valattr.Name == Const_String.TimeOfMinVal || valattr.Name == Const_String.TimeOfMaxVal)
                            {
                                PITimeFormat time = new PITimeFormatClass();
                                time.TimeZoneInfo = piServer.PITimeZoneInfo;
                                time.UTCSeconds = ((PITime)valattr.Value).UTCSeconds;
                                text.Append(" (" + time.OutputString + ")");
                            }
                        }
                        break;
                    }
                }
                if (Setting(Const_String.DESCRIPTOR, iniFiles) == "1")
                    text.Append(Environment.NewLine + Const_String.DESCRIPTOR + ": " + pipoint.PointAttributes.CommonAttribute(CommonAttributeConstants.cmnatrDescriptor).Value);
                return text.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static string Setting(string key, string[] iniFiles)
        {
            return INI.ReadINIFiles(Const_String.STATISTICSTOOLTIP, key, "", iniFiles);
        }

        public void Dispose()
        {
            m_pisdk = null;
            m_theApp = null;
        }
    }
}
