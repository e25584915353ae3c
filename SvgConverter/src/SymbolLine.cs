/*
 * Converts a ProcessBook line to an SVG group holding a line element plus any arrow markup, and
 * back. Export maps both endpoints through the frame into SVG coordinates and styles the line. It
 * then lets goLineStyle add arrows to the group before the shared SymbolBase step and rotation.
 * Import reads coordinates from the group's line child, or from the node itself, and writes them
 * to the symbol's endpoints.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using PBObjLib;
using MSXML2;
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

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // A group holds the line and its arrows, so the arrows take the line's colour.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("g");
            IXMLDOMElement oLine = oDoc.createElement("line");
            PBSymLib.Endpoints oEndpoints = ((PBSymLib.Line)oPbSymbol).Endpoints;
            // The _Line suffix gives the inner element its own id, built from the symbol name.
            oLine.setAttribute("id", oPbSymbol.Name + "_Line");
            // Endpoints are indexed from 1, and only points 1 and 2 are written.
            oLine.setAttribute("x1", oFrame.GetSvgX(oEndpoints.Item(1).x));
            oLine.setAttribute("y1", oFrame.GetSvgY(oEndpoints.Item(1).y));
            oLine.setAttribute("x2", oFrame.GetSvgX(oEndpoints.Item(2).x));
            oLine.setAttribute("y2", oFrame.GetSvgY(oEndpoints.Item(2).y));
            SymbolBase.SetStrokeAndFill(oLine, oPbSymbol, false);
            oElem.appendChild(oLine);
            // This runs after the line is appended, so any arrow markup follows the line inside
            // the group.
            Globals.goLineStyle.CreateSvgArrow(oDoc, oElem, oPbSymbol);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            // The line is the group's line child (or the node itself).
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolLine, oNode);
            oFrame.CreateCoordinateArray(oNode.selectSingleNode("line") ?? oNode);
            SymbolBase.PlaceOnPoints(oSymbol, ((PBSymLib.Line)oSymbol).Endpoints, oFrame);
            return oSymbol;
        }
    }
}
