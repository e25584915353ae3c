/*
 * Delegate matching EXYPlot.BeforeDelete; ComVisible(false) keeps it out of COM export.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_BeforeDeleteEventHandler([In, Out] ref bool bCancelDefault);
}
