/*
 * Converts a ProcessBook composite to an SVG g element and back, handing each member to
 * PbConverter so that the member's own converter does the work. Export writes every grouped member
 * into the new group, then runs the shared SymbolBase step and rotation. Import turns each child
 * node except the layers element into a member of the active display. It then grows a bounding box
 * from those members to place the composite.
 */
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
            // A foreach variable cannot be passed by ref, so each member is copied to oSym before
            // the call that writes it into the group.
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
            // The members are read by their own handlers into the display, then grouped.
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolComposite, oNode);
            Display oDisplay = Globals.App.ActiveDisplay;
            // These starting values let the first member set every bound. Y grows upward, so Top
            // is the largest member Top and Bottom is the smallest Top minus Height. For example,
            // members (Left 10, Width 20, Top 100, Height 30) and (Left 40, Width 10, Top 80,
            // Height 50) give Width 40 and Height 70.
            int lLeft = int.MaxValue, lTop = int.MinValue, lRight = int.MinValue, lBottom = int.MaxValue;
            foreach (IXMLDOMNode tempLoopVar_oChild in oNode.childNodes)
            {
                IXMLDOMNode oChild = tempLoopVar_oChild;
                if (oChild.nodeName == Globals.ELEM_PB_LAYERS)
                    continue;
                string sPbType = SymbolBase.Attribute(oChild, Globals.ATTRIB_PB_TYPE) ?? "";
                Symbol oMember = PbConverter.ConvertSvgSymbol2PB(ref sPbType, ref oChild, ref oDisplay);
                if (oMember == null)
                    continue;
                ((Composite)oSymbol).GroupedSymbols.Add(oMember);
                lLeft = Math.Min(lLeft, oMember.Left);
                lRight = Math.Max(lRight, oMember.Left + oMember.Width);
                lTop = Math.Max(lTop, oMember.Top);
                lBottom = Math.Min(lBottom, oMember.Top - oMember.Height);
            }
            // If no member was added, lLeft is still int.MaxValue and the position and size set by
            // NewSymbol stay untouched.
            if (lLeft != int.MaxValue)
            {
                oSymbol.Left = lLeft;
                oSymbol.Top = lTop;
                oSymbol.Width = lRight - lLeft;
                oSymbol.Height = lTop - lBottom;
            }
            return oSymbol;
        }
    }
}
