/*
 * Delegate matching EXYPlot.DropCursor; the cancel flag is passed by ref.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_DropCursorEventHandler([In, Out] ref bool bCancel, [In] short nCursor);
}
