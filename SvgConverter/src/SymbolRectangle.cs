/*
 * Converts rectangle symbols: import builds a rectangle symbol placed on the coordinates read from
 * the SVG node, while export writes no SVG and instead raises and logs application error 5005.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;

namespace SvgConverter
{
    internal class SymbolRectangle : _SymbolBase
    {
        private _SymbolBase oSymbolBase;

        private Frame oFrame;

        public SymbolRectangle()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            ProjectData.ClearProjectError();
            string sLocation;
            string sIssueType;
            string sSymbolName;
            string sDetails;
            bool bShow;
            string sExtra;

            try
            {
                // Always raised, so control goes straight to the catch and nothing is appended to
                // oPElem.
                Information.Err().Raise(5005, Description: Globals.GetResourceString(5005));
            }
            catch (global::System.Exception e)
            {
                ProjectData.SetProjectError(e);
                // The issue is logged with the symbol name and the show flag set, then the error
                // state is cleared so nothing propagates to the caller.
                Services oServices = Globals.goLogAndIniServices;
                sLocation = "SymbolRectangle:CreateSvgNode";
                sIssueType = "AppError";
                sSymbolName = oPbSymbol.Name;
                sDetails = "";
                bShow = true;
                sExtra = "";
                oServices.LogIssue(ref sLocation, ref sIssueType, ref sSymbolName, ref sDetails, ref bShow, ref sExtra);
                ProjectData.ClearProjectError();
            }
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolRectangle, oNode);
            // Coordinates come straight from the node, unlike buttons, which prefer a rect child.
            oFrame.CreateCoordinateArray(oNode);
            SymbolBase.PlaceOnBox(oSymbol, oFrame);
            return oSymbol;
        }
    }
}
