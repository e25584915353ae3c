/*
 * Parameterless delegate matching EXYPlot.MouseOver; ComVisible(false) hides it from COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void EXYPlot_MouseOverEventHandler();
}
