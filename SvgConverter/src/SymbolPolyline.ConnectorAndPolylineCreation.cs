using MSXML2;
using PBObjLib;
using PBSymLib;

namespace SvgConverter
{
    public partial class SymbolPolyline
    {
        /// <summary>A connector from the points of the group's polyline child (or of the node itself).</summary>
        private Symbol CreatePbConnector(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolConnector, oNode);
            oFrame.CreateCoordinateArray(oNode.selectSingleNode("polyline") ?? oNode);
            SymbolBase.PlaceOnPoints(oSymbol, ((Connector)oSymbol).Endpoints, oFrame);
            return oSymbol;
        }

        /// <summary>A polyline from the points of the group's polyline child (or of the node itself).</summary>
        private Symbol CreatePbPolyline(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolPolyline, oNode);
            oFrame.CreateCoordinateArray(oNode.selectSingleNode("polyline") ?? oNode);
            SymbolBase.PlaceOnPoints(oSymbol, ((PBSymLib.Polyline)oSymbol).Endpoints, oFrame);
            return oSymbol;
        }
    }
}
