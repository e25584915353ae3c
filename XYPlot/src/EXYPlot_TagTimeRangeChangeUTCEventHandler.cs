/*
 * Delegate matching EXYPlot.TagTimeRangeChangeUTC; the times are doubles, hidden from COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_TagTimeRangeChangeUTCEventHandler([In] short nTag, [In] double StartTime, [In] double EndTime);
}
