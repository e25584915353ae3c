/*
 * Parameterless delegate matching EXYPlot.DataRefresh; ComVisible(false) hides it from COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_DataRefreshEventHandler();
}
