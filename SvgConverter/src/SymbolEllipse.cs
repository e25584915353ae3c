/*
 * Converts a ProcessBook ellipse to an SVG ellipse and back. Export takes the centre from the
 * frame and halves its width and height for the radii. Import reads the node's coordinates into
 * the frame and turns the centre point and size back into a top-left box.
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

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("ellipse");
            oElem.setAttribute("cx", oFrame.CenterPointX);
            oElem.setAttribute("cy", oFrame.CenterPointY);
            // Halving can give fractional radii: a width of 25 gives 12.5 before svgDecimalNumber
            // formats it.
            oElem.setAttribute("rx", Globals.svgDecimalNumber(Conversions.ToString(oFrame.Width / 2.0)));
            oElem.setAttribute("ry", Globals.svgDecimalNumber(Conversions.ToString(oFrame.Height / 2.0)));
            SymbolBase.SetStrokeAndFill(oElem, oPbSymbol, true);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            // The centre and radii give the box.
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolEllipse, oNode);
            oFrame.CreateCoordinateArray(oNode);
            oSymbol.Width = oFrame.Width;
            oSymbol.Height = oFrame.Height;
            // Frame point 1 is taken as the centre, and Top lies above it because Y grows upward.
            // For example, centre (100, 50) with size 40 by 20 gives Left 80 and Top 60.
            oSymbol.Left = oFrame[1] - oFrame.Width / 2;
            oSymbol.Top = oFrame.get_GetEndpointY(1) + oFrame.Height / 2;
            return oSymbol;
        }
    }
}
