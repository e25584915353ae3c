/*
 * Delegate matching EXYPlot.ToolTipText; the BSTR tooltip is passed by ref.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_ToolTipTextEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ToolTip);
}
