/*
 * Holds shared constants for the assembly: the resource base name, the string "PROCBOOK" with a 3
 * and 1 major/minor pair, and four double values.
 */
using System.Windows.Forms;
using OSIsoft.PB.ToolTipStatistics;

using PISDK;
using PISDKCommon;

namespace OSIsoft.PB.ToolTipStatistics
{
    static class App_Const
    {
        /// <summary>
        /// Resource base name, in namespace-dot-resource-file form.
        /// </summary>
        internal const string RESOURCEROOT = "OSIsoft.PB.ToolTipStatistics.Resource1";
        internal const string PROCBOOK = "PROCBOOK";
        internal const int PB_31_VERSION_Major = 3;
        internal const int PB_31_VERSION_Minor = 1;

        /// <summary>
        /// These doubles are 60, 3600, 86400 and 24, and as const fields their values are compiled
        /// into each place that uses them.
        /// </summary>
        internal const double Second = 60.0;
        internal const double Minute = 3600.0;
        /// <summary>
        /// Evaluates to 24 × 3600 = 86400.
        /// </summary>
        internal const double Hour = 24.0d * 3600.0;
        internal const double Day = 24.0;
    }
}
