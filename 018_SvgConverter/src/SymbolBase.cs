using OSIsoft.PBSymLib;
using System.Runtime.InteropServices;

namespace SvgConverter
{
    [Guid("A7301F98-1010-4840-BB5D-C7EE517D22CA")]
    [ProgId("SvgConverter.SymbolBase")]
    public class SymbolBase : _SymbolBase
    {
        private Frame oFrame;

        /// <summary>
        /// Each instance creates its own Frame when it is constructed.
        /// </summary>
        public SymbolBase() : base()
        {
            oFrame = new Frame();
        }
    }
}
