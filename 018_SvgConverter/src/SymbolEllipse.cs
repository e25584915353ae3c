using System.Runtime.InteropServices;

namespace SvgConverter
{
    /// <summary>
    /// COM-visible converter; its Guid and ProgId must stay stable for registered clients.
    /// </summary>
    [Guid("87E88E60-09F9-4CD5-A37F-60DBFF90F0D0")]
    [ProgId("SvgConverter.SymbolEllipse")]
    public class SymbolEllipse : _SymbolBase
    {
        private _SymbolBase oSymbolBase;

        private Frame oFrame;

        public SymbolEllipse()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }
    }
}
