using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;
using PBSymLib;

namespace SvgConverter
{
    [Guid("2A5524EA-717C-4AF6-A9C9-6B9720557555")]
    [ProgId("SvgConverter.SymbolPolyline")]
    public partial class SymbolPolyline : _SymbolBase
    {
        private _SymbolBase oSymbolBase;

        private Frame oFrame;

        public SymbolPolyline()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }

        /// <summary>
        /// A node whose PB:Type is a connector becomes a connector; a missing or any other type
        /// becomes a polyline.
        /// </summary>
        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol functionReturnValue;
            var strType = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:Type");
            if (strType != null)
            {
                if (Operators.ConditionalCompareObjectEqual(strType.nodeValue, pbSYMBOLTYPE.pbSymbolConnector, false))
                {
                    functionReturnValue = CreatePbConnector(ref oNode, ref collSymbols);
                }
                else
                {
                    functionReturnValue = CreatePbPolyline(ref oNode, ref collSymbols);
                }
            }
            else
            {
                functionReturnValue = CreatePbPolyline(ref oNode, ref collSymbols);
            }
            return functionReturnValue;
        }
    }
}
