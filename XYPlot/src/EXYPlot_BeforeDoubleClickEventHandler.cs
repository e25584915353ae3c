/*
 * Delegate matching EXYPlot.BeforeDoubleClick, with the ref cancel flag; hidden from COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_BeforeDoubleClickEventHandler([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
}
