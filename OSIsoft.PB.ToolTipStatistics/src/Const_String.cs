/*
 * Gathers fixed strings in one static class so code in this assembly can use them by name instead
 * of repeating literals; being const, each value is copied into its use sites at compile time.
 */
namespace OSIsoft.PB.ToolTipStatistics
{
   static class Const_String
    {
        /// <summary>
        /// These three values keep spaces and title case, unlike the all-capital values below.
        /// </summary>
        internal const string TREND_DEFINITION = "Trend Definition";
        internal const string START_TIME = "Start Time";
        internal const string END_TIME = "End Time"; 

        internal const string STATISTICSTOOLTIP = "StatisticsToolTip";
        internal const string SHOWSTATISTICSTOOLTIPS = "ShowStatisticsToolTip";
        internal const string EVENTWEIGHTED = "EventWeighted";
        /// <summary>
        /// Each of these eight values, AVERAGE through TOTAL, is spelled in capitals and matches
        /// its constant's own name.
        /// </summary>
        internal const string AVERAGE = "AVERAGE";
        internal const string COUNT = "COUNT";
        internal const string MAXIMUM = "MAXIMUM";
        internal const string MINIMUM = "MINIMUM";
        internal const string PSTDDEV = "PSTDDEV";
        internal const string RANGE = "RANGE";
        internal const string STDDEV = "STDDEV";
        internal const string TOTAL = "TOTAL";

        internal const string CONVERSIONFACTOR = "ConversionFactor";
        internal const string TimeOfMaxVal = "TimeOfMaxVal";
        internal const string TimeOfMinVal = "TimeOfMinVal";

        internal const string DESCRIPTOR = "DESCRIPTOR";
        
    }
 }
