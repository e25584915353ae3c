using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;

namespace SvgConverter
{
    [Guid("A7301F98-1010-4840-BB5D-C7EE517D22CA")]
    [ProgId("SvgConverter.SymbolBase")]
    public class SymbolBase : _SymbolBase
    {
        private Frame oFrame;

        /// <summary>
        /// Each instance creates its own Frame when it is constructed.
        /// </summary>
        public SymbolBase() : base()
        {
            oFrame = new Frame();
        }

        /// <summary>
        /// Writes what every symbol shares onto the symbol's own element (oPElem): its id, type,
        /// colours, line style, visibility, scripting flag and layers (the rotation is
        /// FinishRotation's).
        /// </summary>
        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            DomServices oDom = Globals_Renamed.goDomServices;
            oPElem.setAttribute(Globals_Renamed.ATTRIB_ID, oPbSymbol.Name);
            oDom.AddPbAttributeToElement(oPElem, Globals_Renamed.ATTRIB_PB_TYPE, Conversions.ToString(oPbSymbol.Type), Globals_Renamed.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals_Renamed.ATTRIB_PB_LINE_COLOR, Conversions.ToString(oPbSymbol.LineColor), Globals_Renamed.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals_Renamed.ATTRIB_PB_FILL_COLOR, Conversions.ToString(oPbSymbol.FillColor), Globals_Renamed.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals_Renamed.ATTRIB_PB_LINE_WIDTH, Conversions.ToString(oPbSymbol.LineStyle.Weight), Globals_Renamed.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals_Renamed.ATTRIB_PB_LINE_STYLE_ARROWS, Conversions.ToString(oPbSymbol.LineStyle.End), Globals_Renamed.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals_Renamed.ATTRIB_PB_VISIBLE, Conversions.ToString(oPbSymbol.Visible), Globals_Renamed.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals_Renamed.ATTRIB_PB_ENABLE_SCRIPTING, Conversions.ToString(oPbSymbol.EnableScript), Globals_Renamed.URI_PROCESS_BOOK);
            oDom.SymbolLayers(oPbSymbol, oPElem);
        }

        /// <summary>
        /// Reading a symbol back is not done here: it raises error 5005, which is logged.
        /// </summary>
        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            ProjectData.ClearProjectError();
            try
            {
                Information.Err().Raise(5005, Description: Globals_Renamed.GetResourceString(5005));
            }
            catch (System.Exception e)
            {
                ProjectData.SetProjectError(e);
                string sLocation = "SymbolBase:CreatePBSymbol", sIssueType = "AppError", sDetails = "", sExtra = "";
                string sSymbolName = Conversions.ToString(oNode.attributes.getNamedItem(Globals_Renamed.ATTRIB_ID)?.nodeValue);
                bool bShow = true;
                Globals_Renamed.goLogAndIniServices.LogIssue(ref sLocation, ref sIssueType, ref sSymbolName, ref sDetails, ref bShow, ref sExtra);
                ProjectData.ClearProjectError();
            }
            return null;
        }

        /// <summary>The stroke, fill and stroke width of a drawn shape, from the symbol's colours and line weight.</summary>
        internal static void SetStrokeAndFill(IXMLDOMElement oElem, Symbol oPbSymbol, bool bFilled)
        {
            int lColor = oPbSymbol.LineColor;
            oElem.setAttribute("stroke", Globals_Renamed.goLineStyle.GetSvgColor(ref lColor));
            lColor = bFilled ? oPbSymbol.FillColor : -1;
            oElem.setAttribute("fill", Globals_Renamed.goLineStyle.GetSvgColor(ref lColor));
            oElem.setAttribute("stroke-width", Strings.Trim(Conversion.Str(oPbSymbol.LineStyle.Weight * Globals_Renamed.PB_LINE_WIDTH_FACTOR)) + "px");
        }

        /// <summary>A rect over the whole symbol, stroked (and filled when asked), under the element.</summary>
        internal static void AddFrame(DOMDocument30 oDoc, IXMLDOMElement oElem, Frame oFrame, Symbol oPbSymbol, bool bFilled)
        {
            IXMLDOMElement oFrameElem = oDoc.createElement("rect");
            oFrameElem.setAttribute("x", oFrame.Left_Renamed);
            oFrameElem.setAttribute("y", oFrame.Top);
            oFrameElem.setAttribute("width", oFrame.Width);
            oFrameElem.setAttribute("height", oFrame.Height);
            SetStrokeAndFill(oFrameElem, oPbSymbol, bFilled);
            oElem.appendChild(oFrameElem);
        }

        /// <summary>The symbol's endpoints as an SVG points list "x,y x,y ...".</summary>
        internal static string SvgPoints(Frame oFrame, PBSymLib.Endpoints oEndpoints)
        {
            string sPoints = "";
            for (int i = 1; i <= oEndpoints.Count; i++)
                sPoints += oFrame.GetSvgX(oEndpoints.Item(i).x) + "," + oFrame.GetSvgY(oEndpoints.Item(i).y) + " ";
            return Strings.RTrim(sPoints);
        }

        /// <summary>Gives a rotated symbol its rotation back, and the element its rotation and the matching transform.</summary>
        internal static void FinishRotation(Frame oFrame, IXMLDOMElement oElem)
        {
            if (oFrame.Rotation != 0)
                Globals_Renamed.goDomServices.AddPbAttributeToElement(oElem, Globals_Renamed.ATTRIB_PB_ROTATION, Conversions.ToString(oFrame.Rotation), Globals_Renamed.URI_PROCESS_BOOK);
            if (oFrame.AppliedRotation != 0)
                oElem.setAttribute("transform", "rotate(" + Conversions.ToString(-oFrame.AppliedRotation) + "," + Conversions.ToString(oFrame.CenterPointX) + "," + Conversions.ToString(oFrame.CenterPointY) + ")");
            oFrame.FinalRotate();
        }

        /// <summary>The font attributes of a text element, scaled by gSCALE_FONTS.</summary>
        internal static void SetFont(IXMLDOMElement oElem, Symbol oPbSymbol)
        {
            IDualFont oFont = oPbSymbol.Font;
            oElem.setAttribute(Globals_Renamed.ATTRIB_FONT_FAMILY, oFont.Name);
            oElem.setAttribute(Globals_Renamed.ATTRIB_FONT_SIZE, Globals_Renamed.svgDecimalNumber(Conversions.ToString(oFont.Size * Globals_Renamed.gSCALE_FONTS)));
            oElem.setAttribute(Globals_Renamed.ATTRIB_FONT_WEIGHT, oFont.Bold ? "bold" : "normal");
            oElem.setAttribute(Globals_Renamed.ATTRIB_FONT_STYLE, oFont.Italic ? "italic" : "normal");
            int lColor = oPbSymbol.LineColor;
            oElem.setAttribute("fill", Globals_Renamed.goLineStyle.GetSvgColor(ref lColor));
        }
    }
}
