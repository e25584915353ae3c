using System.Runtime.InteropServices;

namespace SvgConverter
{
    /// <summary>
    /// COM-visible converter; its Guid and ProgId must stay stable for registered clients.
    /// </summary>
    [Guid("0154EE3F-E5FA-44DE-AC58-844DF0B0AE32")]
    [ProgId("SvgConverter.SymbolComposite")]
    public class SymbolComposite : _SymbolBase
    {
        private _SymbolBase oSymbolBase;

        private Frame oFrame;

        public SymbolComposite()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }
    }
}
