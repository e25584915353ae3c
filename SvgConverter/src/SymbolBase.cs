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
            DomServices oDom = Globals.goDomServices;
            oPElem.setAttribute(Globals.ATTRIB_ID, oPbSymbol.Name);
            oDom.AddPbAttributeToElement(oPElem, Globals.ATTRIB_PB_TYPE, Conversions.ToString(oPbSymbol.Type), Globals.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals.ATTRIB_PB_LINE_COLOR, Conversions.ToString(oPbSymbol.LineColor), Globals.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals.ATTRIB_PB_FILL_COLOR, Conversions.ToString(oPbSymbol.FillColor), Globals.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals.ATTRIB_PB_LINE_WIDTH, Conversions.ToString(oPbSymbol.LineStyle.Weight), Globals.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals.ATTRIB_PB_LINE_STYLE_ARROWS, Conversions.ToString(oPbSymbol.LineStyle.End), Globals.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals.ATTRIB_PB_VISIBLE, Conversions.ToString(oPbSymbol.Visible), Globals.URI_PROCESS_BOOK);
            oDom.AddPbAttributeToElement(oPElem, Globals.ATTRIB_PB_ENABLE_SCRIPTING, Conversions.ToString(oPbSymbol.EnableScript), Globals.URI_PROCESS_BOOK);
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
                Information.Err().Raise(5005, Description: Globals.GetResourceString(5005));
            }
            catch (System.Exception e)
            {
                ProjectData.SetProjectError(e);
                string sLocation = "SymbolBase:CreatePBSymbol", sIssueType = "AppError", sDetails = "", sExtra = "";
                string sSymbolName = Conversions.ToString(oNode.attributes.getNamedItem(Globals.ATTRIB_ID)?.nodeValue);
                bool bShow = true;
                Globals.goLogAndIniServices.LogIssue(ref sLocation, ref sIssueType, ref sSymbolName, ref sDetails, ref bShow, ref sExtra);
                ProjectData.ClearProjectError();
            }
            return null;
        }

        /// <summary>
        /// A new symbol of the type for the node, named by its id, with the PB: attributes every
        /// kind shares: colours, line weight and ends, rotation and visibility. Where a colour or
        /// the weight has no PB: attribute, the SVG's stroke, fill and stroke-width give it.
        /// </summary>
        internal static Symbol NewSymbol(Symbols collSymbols, pbSYMBOLTYPE eType, IXMLDOMNode oNode)
        {
            Symbol oSymbol = collSymbols.Add(eType, System.Reflection.Missing.Value);
            string sValue;
            if ((sValue = Attribute(oNode, Globals.ATTRIB_ID)) != null)
                oSymbol.SetName(sValue);
            if ((sValue = Attribute(oNode, Globals.ATTRIB_PB_LINE_COLOR)) != null)
                oSymbol.LineColor = Conversions.ToInteger(sValue);
            else if ((sValue = Attribute(oNode, Globals.ATTRIB_LINE_COLOR)) != null)
                oSymbol.LineColor = Globals.goLineStyle.GetPbColor(ref sValue);
            if ((sValue = Attribute(oNode, Globals.ATTRIB_PB_FILL_COLOR)) != null)
                oSymbol.FillColor = Conversions.ToInteger(sValue);
            else if ((sValue = Attribute(oNode, Globals.ATTRIB_FILL_COLOR)) != null)
                oSymbol.FillColor = Globals.goLineStyle.GetPbColor(ref sValue);
            if ((sValue = Attribute(oNode, Globals.ATTRIB_PB_LINE_WIDTH)) != null)
                NewLateBinding.LateSet(oSymbol.LineStyle, null, "Weight", new object[] { Conversions.ToInteger(sValue) }, null, null);
            else if ((sValue = Attribute(oNode, Globals.ATTRIB_LINE_WIDTH)) != null)
                NewLateBinding.LateSet(oSymbol.LineStyle, null, "Weight", new object[] { (int)System.Math.Ceiling(Conversion.Val(sValue) / Globals.PB_LINE_WIDTH_FACTOR) }, null, null);
            if ((sValue = Attribute(oNode, Globals.ATTRIB_PB_LINE_STYLE_ARROWS)) != null)
                NewLateBinding.LateSet(oSymbol.LineStyle, null, "End", new object[] { Conversions.ToInteger(sValue) }, null, null);
            if ((sValue = Attribute(oNode, Globals.ATTRIB_PB_ROTATION)) != null)
                oSymbol.Rotation = Conversions.ToShort(sValue);
            if ((sValue = Attribute(oNode, Globals.ATTRIB_PB_VISIBLE)) != null)
                oSymbol.Visible = Conversions.ToBoolean(sValue);
            return oSymbol;
        }

        internal static string Attribute(IXMLDOMNode oNode, string sName) => Conversions.ToString(oNode.attributes?.getNamedItem(sName)?.nodeValue);

        /// <summary>Places the symbol on the box whose upper left corner is the frame's first point, with the frame's size.</summary>
        internal static void PlaceOnBox(Symbol oSymbol, Frame oFrame)
        {
            oSymbol.Left = oFrame[1];
            oSymbol.Top = oFrame.get_GetEndpointY(1);
            oSymbol.Width = oFrame.Width;
            oSymbol.Height = oFrame.Height;
        }

        /// <summary>Gives the symbol the frame's points as its endpoints, and their bounding box as its place.</summary>
        internal static void PlaceOnPoints(Symbol oSymbol, PBSymLib.Endpoints oEndpoints, Frame oFrame)
        {
            int lLeft = int.MaxValue, lTop = int.MinValue, lRight = int.MinValue, lBottom = int.MaxValue;
            for (short i = 1; i <= oFrame.GetEndpointCount; i++)
            {
                int x = oFrame[i], y = oFrame.get_GetEndpointY(i);
                oEndpoints.Add(x, y);
                lLeft = System.Math.Min(lLeft, x);
                lRight = System.Math.Max(lRight, x);
                lTop = System.Math.Max(lTop, y);
                lBottom = System.Math.Min(lBottom, y);
            }
            oSymbol.Left = lLeft;
            oSymbol.Top = lTop;
            oSymbol.Width = lRight - lLeft;
            oSymbol.Height = lTop - lBottom;
        }

        /// <summary>
        /// The tag an element names (PBD:PtTagName), restored through its persist string; an
        /// unknown one is asked about, and a removed one gives an empty string. A point is given by
        /// its name alone.
        /// </summary>
        internal static string TagOf(IXMLDOMNode oNode)
        {
            string sTag = Attribute(oNode, Globals.ATTRIB_PB_PT_TAG_NAME);
            if (sTag == null)
                return "";
            sTag = Globals.GetPersistStrTag(sTag, (IXMLDOMElement)oNode, false);
            string sServer = "", sPoint = "", sExtra = "";
            return Globals.ParseTagName(ref sTag, ref sServer, ref sPoint, ref sExtra) == PBSymLib.pbTagInfoType.pbTagInfoContext ? sTag : sPoint;
        }

        /// <summary>The font of a text element (PB:FontName, PB:FontSize, weight and style) onto the symbol.</summary>
        internal static void GetFont(IXMLDOMNode oNode, Symbol oSymbol)
        {
            IDualFont oFont = oSymbol.Font;
            string sValue;
            if ((sValue = Attribute(oNode, Globals.ATTRIB_PB_FONT_NAME) ?? Attribute(oNode, Globals.ATTRIB_FONT_FAMILY)) != null)
                oFont.Name = sValue;
            if ((sValue = Attribute(oNode, Globals.ATTRIB_PB_FONT_SIZE) ?? Attribute(oNode, Globals.ATTRIB_FONT_SIZE)) != null)
                oFont.Size = (int)System.Math.Round(Conversions.ToDouble(Globals.LocalizedDecimalNumber(sValue)) / Globals.gSCALE_FONTS);
            oFont.Bold = Attribute(oNode, Globals.ATTRIB_FONT_WEIGHT) == "bold";
            oFont.Italic = Attribute(oNode, Globals.ATTRIB_FONT_STYLE) == "italic";
        }

        /// <summary>A text element's symbol sits one font height above its baseline.</summary>
        internal static void PlaceText(IXMLDOMNode oNode, Symbol oSymbol, Frame oFrame)
        {
            oFrame.CreateCoordinateArray(oNode);
            oSymbol.Left = oFrame[1];
            oSymbol.Top = oFrame.get_GetEndpointY(1) + oSymbol.Font.Size;
        }

        /// <summary>The stroke, fill and stroke width of a drawn shape, from the symbol's colours and line weight.</summary>
        internal static void SetStrokeAndFill(IXMLDOMElement oElem, Symbol oPbSymbol, bool bFilled)
        {
            int lColor = oPbSymbol.LineColor;
            oElem.setAttribute("stroke", Globals.goLineStyle.GetSvgColor(ref lColor));
            lColor = bFilled ? oPbSymbol.FillColor : -1;
            oElem.setAttribute("fill", Globals.goLineStyle.GetSvgColor(ref lColor));
            oElem.setAttribute("stroke-width", Strings.Trim(Conversion.Str(oPbSymbol.LineStyle.Weight * Globals.PB_LINE_WIDTH_FACTOR)) + "px");
        }

        /// <summary>A rect over the whole symbol, stroked (and filled when asked), under the element.</summary>
        internal static void AddFrame(DOMDocument30 oDoc, IXMLDOMElement oElem, Frame oFrame, Symbol oPbSymbol, bool bFilled)
        {
            IXMLDOMElement oFrameElem = oDoc.createElement("rect");
            oFrameElem.setAttribute("x", oFrame.Left);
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
                Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_ROTATION, Conversions.ToString(oFrame.Rotation), Globals.URI_PROCESS_BOOK);
            if (oFrame.AppliedRotation != 0)
                oElem.setAttribute("transform", "rotate(" + Conversions.ToString(-oFrame.AppliedRotation) + "," + Conversions.ToString(oFrame.CenterPointX) + "," + Conversions.ToString(oFrame.CenterPointY) + ")");
            oFrame.FinalRotate();
        }

        /// <summary>The font attributes of a text element, scaled by gSCALE_FONTS.</summary>
        internal static void SetFont(IXMLDOMElement oElem, Symbol oPbSymbol)
        {
            IDualFont oFont = oPbSymbol.Font;
            oElem.setAttribute(Globals.ATTRIB_FONT_FAMILY, oFont.Name);
            oElem.setAttribute(Globals.ATTRIB_FONT_SIZE, Globals.svgDecimalNumber(Conversions.ToString(oFont.Size * Globals.gSCALE_FONTS)));
            oElem.setAttribute(Globals.ATTRIB_FONT_WEIGHT, oFont.Bold ? "bold" : "normal");
            oElem.setAttribute(Globals.ATTRIB_FONT_STYLE, oFont.Italic ? "italic" : "normal");
            int lColor = oPbSymbol.LineColor;
            oElem.setAttribute("fill", Globals.goLineStyle.GetSvgColor(ref lColor));
        }
    }
}
