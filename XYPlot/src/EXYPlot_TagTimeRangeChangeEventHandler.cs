/*
 * Delegate matching EXYPlot.TagTimeRangeChange; both time strings are marshaled as BSTR, hidden
 * from COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_TagTimeRangeChangeEventHandler([In] short nTag, [In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);
}
