using MSXML2;
using PBObjLib;

namespace SvgConverter
{
    public partial class SymbolPolyline
    {
        /// <summary>Reading a connector back goes through SymbolBase, which does not create symbols.</summary>
        private Symbol CreatePbConnector(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            return oSymbolBase.CreatePBSymbol(ref oNode, ref collSymbols);
        }

        /// <summary>Reading a polyline back goes through SymbolBase, which does not create symbols.</summary>
        private Symbol CreatePbPolyline(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            return oSymbolBase.CreatePBSymbol(ref oNode, ref collSymbols);
        }
    }
}
