/*
 * Delegate matching EXYPlot.Click with its two integer coordinates; hidden from COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_ClickEventHandler([In] int lvarX, [In] int lvarY);
}
