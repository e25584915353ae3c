/*
 * Delegate matching EXYPlot.DataUpdate; ntrace is a 16-bit short, hidden from COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_DataUpdateEventHandler([In] short ntrace);
}
