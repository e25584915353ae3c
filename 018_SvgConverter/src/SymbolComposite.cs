using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using PBObjLib;
using MSXML2;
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

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // A group whose members are written by their own handlers.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("g");
            foreach (Symbol oMember in ((Composite)oPbSymbol).GroupedSymbols)
            {
                Symbol oSym = oMember;
                PbConverter.ConvertPBSymbol2SVG(ref oSym, ref oDoc, ref oElem);
            }
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            return oSymbolBase.CreatePBSymbol(ref oNode, ref collSymbols);
        }
    }
}
