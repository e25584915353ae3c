/*
 * Delegate matching EXYPlot.CursorRemoved; the cancel flag is passed by ref.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_CursorRemovedEventHandler([In, Out] ref bool bCancel, [In] short nCursor);
}
