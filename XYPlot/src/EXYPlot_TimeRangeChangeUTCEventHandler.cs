/*
 * Delegate matching EXYPlot.TimeRangeChangeUTC; both times are doubles, hidden from COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_TimeRangeChangeUTCEventHandler([In] double StartTime, [In] double EndTime);
}
