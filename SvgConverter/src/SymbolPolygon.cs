/*
 * Converts ProcessBook rectangles and polygons to SVG and back. On export, the symbol's type
 * decides the element: a rectangle is written as a rect from the frame's box, and any other type
 * handled here as a polygon from its endpoints. Both then get stroke and fill, the shared
 * SymbolBase step and rotation. On import, only a rect element becomes a rectangle placed on its
 * box; every other node becomes a polygon placed on its points.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using PBObjLib;
using MSXML2;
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

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // Rectangles (type 2) are written as rect, polygons as polygon.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem;
            // A rectangle's box is taken directly from the frame, so no point list is written for
            // it.
            if (oPbSymbol.Type == (int)pbSYMBOLTYPE.pbSymbolRectangle)
            {
                oElem = oDoc.createElement("rect");
                oElem.setAttribute("x", oFrame.Left);
                oElem.setAttribute("y", oFrame.Top);
                oElem.setAttribute("width", oFrame.Width);
                oElem.setAttribute("height", oFrame.Height);
            }
            else
            {
                oElem = oDoc.createElement("polygon");
                // The cast to Polygon applies to every non-rectangle type that reaches this
                // converter.
                oElem.setAttribute("points", SymbolBase.SvgPoints(oFrame, ((PBSymLib.Polygon)oPbSymbol).Endpoints));
            }
            SymbolBase.SetStrokeAndFill(oElem, oPbSymbol, true);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            // A rect node is a rectangle; a polygon node gives its points.
            if (oNode.nodeName == "rect")
            {
                Symbol oRectangle = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolRectangle, oNode);
                oFrame.CreateCoordinateArray(oNode);
                SymbolBase.PlaceOnBox(oRectangle, oFrame);
                // Returning here keeps a rect node from also being built as a polygon below.
                return oRectangle;
            }
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolPolygon, oNode);
            oFrame.CreateCoordinateArray(oNode);
            SymbolBase.PlaceOnPoints(oSymbol, ((PBSymLib.Polygon)oSymbol).Endpoints, oFrame);
            return oSymbol;
        }
    }
}
