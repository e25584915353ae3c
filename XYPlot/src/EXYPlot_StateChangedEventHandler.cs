/*
 * Delegate matching EXYPlot.StateChanged; the cancel flag returns to the raiser by ref.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_StateChangedEventHandler([In, Out] ref bool bCancelDefault);
}
