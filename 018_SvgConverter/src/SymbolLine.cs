using System.Runtime.InteropServices;

namespace SvgConverter
{
    /// <summary>
    /// COM-visible converter; its Guid and ProgId must stay stable for COM clients.
    /// </summary>
    [Guid("972636FE-8874-44BB-92CF-65FEE7F58D5C")]
    [ProgId("SvgConverter.SymbolLine")]
    public class SymbolLine : _SymbolBase
    {
        private _SymbolBase oSymbolBase;

        private Frame oFrame;

        public SymbolLine()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }
    }
}
