using System.Runtime.InteropServices;

namespace SvgConverter
{
    /// <summary>
    /// COM-visible converter; its Guid and ProgId must stay stable for registered clients.
    /// </summary>
    [Guid("8890DFEB-59DC-4D9D-BE46-141179E098FB")]
    [ProgId("SvgConverter.SymbolPolygon")]
    public class SymbolPolygon : _SymbolBase
    {
        private _SymbolBase oSymbolBase;

        private Frame oFrame;

        public SymbolPolygon()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }
    }
}
