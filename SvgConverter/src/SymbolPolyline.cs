/*
 * Converts ProcessBook polylines and connectors to an SVG group holding a polyline, and picks the
 * right kind on the way back. Export reads the endpoints through the Connector or Polyline
 * interface, according to the symbol's type, and writes them as the points list. It then lets
 * goLineStyle add arrows before the shared SymbolBase step and rotation. Import checks the PB:Type
 * attribute and hands the node to CreatePbConnector or CreatePbPolyline.
 */
using System;
using Microsoft.VisualBasic;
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
                // The attribute text is compared as an object with the enum's value, so a numeric
                // string equal to the connector type matches.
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

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // Polylines and connectors (type 27) are both written as their points.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("g");
            IXMLDOMElement oLine = oDoc.createElement("polyline");
            // The _Polyline suffix gives the inner element its own id, built from the symbol name.
            oLine.setAttribute("id", oPbSymbol.Name + "_Polyline");
            // Both branches yield the same Endpoints type, but the symbol must be cast to the
            // interface that matches its type to reach them.
            PBSymLib.Endpoints oEndpoints = oPbSymbol.Type == (int)pbSYMBOLTYPE.pbSymbolConnector ? ((PBSymLib.Connector)oPbSymbol).Endpoints : ((PBSymLib.Polyline)oPbSymbol).Endpoints;
            oLine.setAttribute("points", SymbolBase.SvgPoints(oFrame, oEndpoints));
            SymbolBase.SetStrokeAndFill(oLine, oPbSymbol, false);
            oElem.appendChild(oLine);
            Globals.goLineStyle.CreateSvgArrow(oDoc, oElem, oPbSymbol);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }
    }
}
