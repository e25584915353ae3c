/*
 * Converts an XY plot symbol into an SVG group holding only its frame and the shared symbol
 * attributes, and places a new plot on the first rect of such a group. The constants name the PB:
 * nodes and attributes for plot data, and codes for axis and grid line kinds. The helpers work on
 * instance state. ResolveTagName sets mTagInfoType and mResolvedTagName, which GetTagDetails then
 * uses to look up point attributes. XTag and YTag walk oTagDataColl, so that collection must be
 * assigned before they are called. LineStyle and RmExSvr are pure string helpers.
 */
using Microsoft.VisualBasic.CompilerServices;
using PBObjLib;
using MSXML2;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SvgConverter
{
    [Guid("C421FA8D-42C4-4123-B98A-1DF97BC1DB72")]
    [ProgId("SvgConverter.SymbolXYPlot")]
    public class SymbolXYPlot : _SymbolBase
    {
        #region Constants
        // XML Nodes, NameSpaces, Attributes
        private const string PB_XY_LOGICAL = "PB:XYLogical";
        private const string PB_XY_DEFINITION = "PB:XYDefinition";
        private const string PB_XY_TAG = "PB:XYTag";
        private const string PB_LAYERS = "PB:Layers";
        private const string PB_LAYER = "PB:Layer";
        private const string PB_NAMED_VALUES = "PB:NamedValues";
        private const string PB_NAMED_VALUE = "PB:NamedValue";
        private const string PB_SYMBOL_ATTACHMENTS = "PB:SymbolAttachments";
        private const string PB_SYMBOL_ATTACHMENT = "PB:SymbolAttachment";
        private const string PB_XY_ELEMENT = "PB:XYElement";
        private const string PB_XY_FORMAT = "PB:XYFormat";

        // PB XYPlot Attributes
        private const string ATTRIB_PB_COUNT = "PB:Count";
        private const string ATTRIB_PB_MULTIPLE_Y_SCALES = "PB:MultipleYScales";
        private const string ATTRIB_PB_TAGS_COUNT = "PB:TagsCount";
        private const string ATTRIB_PB_XYTITLE = "PB:XYTitle";
        private const string ATTRIB_PB_ABSOLUTE_MAX = "PB:AbsoluteMax";
        private const string ATTRIB_PB_ABSOLUTE_MIN = "PB:AbsoluteMin";
        private const string ATTRIB_PB_MIN = "PB:Min";
        private const string ATTRIB_PB_MAX = "PB:Max";
        private const string ATTRIB_PB_RETRIEVAL_METHOD = "PB:RetrievalMethod";
        private const string ATTRIB_PB_IS_X_TAG = "PB:IsXTag";
        private const string ATTRIB_PB_DRAWING_FROM_DIRECTION = "PB:DrawingFromDirection";
        private const string ATTRIB_PB_HEIGHT_RATIO = "PB:HeightRatio";
        private const string ATTRIB_PB_SYMBOL_NAME = "PB:SymbolName";
        private const string ATTRIB_PB_WIDTH_RATIO = "PB:WidthRatio";
        private const string ATTRIB_PB_IS_ATTACHMENTTOSYMBOL = "PB:IsAttachmentToSymbol";
        private const string ATTRIB_PB_IS_ATTACHMENTTOCONNECTOR = "PB:IsAttachmentToConnector";
        private const string ATTRIB_PB_IS_CONNECTED = "PB:IsConnected";
        private const string ATTRIB_PB_IS_MAXIMIZED = "PB:IsMaximized";
        private const string ATTRIB_PB_IS_MULTISTATE = "PB:IsMultistate";
        private const string ATTRIB_PB_LINE_STYLE_END = "PB:LineStyleEnd";
        private const string ATTRIB_PB_LINE_STYLE_PARENT_NAME = "PB:LineStyleParentName";
        private const string ATTRIB_PB_LINE_STYLE_STYLE = "PB:LineStyleStyle";
        private const string ATTRIB_PB_LINE_STYLE_WEIGHT = "PB:LineStyleWeight";
        private const string ATTRIB_PB_PT_COUNT = "PB:PtCount";
        private const string ATTRIB_PB_SELECTED = "PB:Selected";
        private const string ATTRIB_PB_TYPE_MODIFIER = "PB:TypeModifier";
        private const string ATTRIB_PB_APPLICATION_NAME = "PB:ApplicationName";
        private const string ATTRIB_PB_ACTIVE = "PB:Active";
        private const string ATTRIB_PB_INDEX = "PB:Index";
        private const string ATTRIB_PB_LOCKED = "PB:Locked";
        private const string ATTRIB_PB_SORTED = "PB:Sorted";
        private const string ATTRIB_PB_VALUE = "PB:Value";
        private const string ATTRIB_PB_ELEMENTS_COUNT = "PB:ElementsCount";
        private const string ATTRIB_PB_SHOW_COEFFICIENT = "PB:ShowCoEfficient";
        private const string ATTRIB_PB_SHOW_CONNECTING_LINES = "PB:ShowConnectingLines";
        private const string ATTRIB_PB_SHOW_LINEAR_CORRELATION = "PB:ShowLinearCorrelation";
        private const string ATTRIB_PB_COLOR = "PB:Color";
        private const string ATTRIB_PB_TIME_INTERVAL = "PB:TimeInterval";
        #endregion Constants

        #region Local Constants

        /// <summary>
        /// Codes for the horizontal and vertical axis lines and their major and minor grid lines.
        /// </summary>
        private const short PB_H_AXIS = 0;
        private const short PB_H_MAJOR = 1;
        private const short PB_H_MINOR = 2;
        private const short PB_V_AXIS = 3;
        private const short PB_V_MAJOR = 4;
        private const short PB_V_MINOR = 5;
        private const short GRID_LEFT_MARGIN = 6;
        private const short DEFAULT_SPACER = (short)2;  // space from sides of enclosing rectangle
        private const short iMrkrWdth = (short)24;  // arbitrary width for a line which actually is a rectangle, a circle, etc.
        private const short MARKER_WIDTH = (short)24;
        private const short DEFAULT_TRACE_LINE_WIDTH = (short)3;
        private const short DEFAULT_GRID_LINE_WIDTH = (short)2;
        #endregion Local Constants

        #region Module Variables

        private _SymbolBase oSymbolBase;
        private Frame oFrame;
        private string msXYPlotName;
        /// <summary>
        /// XYData entries for the plot's tags. The entry flagged IsXTag is the X tag, and the order
        /// of the rest sets each Y tag's position.
        /// </summary>
        private Microsoft.VisualBasic.Collection oTagDataColl;
        /// <summary>
        /// Tag info type and name set by ResolveTagName; GetTagDetails passes mTagInfoType on to
        /// the attribute lookup.
        /// </summary>
        private short mTagInfoType;
        private string mResolvedTagName;
        #endregion Module Variables

        #region Methods

        /// <summary>
        /// Context tags use their resolved name and type, and other tags use their own. When
        /// AF2Dataset.IsAF2Dataset accepts the name, GetPIPointPath rewrites mResolvedTagName
        /// through its ref argument, and its return value becomes the type.
        /// </summary>
        private void ResolveTagName(ref XYPlot.XYTag oXYTag)
        {
            if (oXYTag.TagInfoType == PBObjLib.pbTagInfoType.pbContext)
            {
                mTagInfoType = (short)oXYTag.ResolvedTagInfoType;
                mResolvedTagName = oXYTag.ResolvedTagName;
            }
            else
            {
                mTagInfoType = (short)oXYTag.TagInfoType;
                mResolvedTagName = oXYTag.TagName;
            }

            OSIsoft.PB.Utilities.AF2Dataset sAFDataset = new OSIsoft.PB.Utilities.AF2Dataset();
            if (sAFDataset.IsAF2Dataset(mResolvedTagName))
                mTagInfoType = (short)(sAFDataset.GetPIPointPath(ref mResolvedTagName));
        }

        /// <summary>
        /// Maps a line style code to a CSS stroke-dasharray. Codes 0, -1 and any unknown code give
        /// an empty string, and the prefix is added only to non-empty results. For example, code 2
        /// with ";" gives ";stroke-dasharray:10 10", and code 0 gives "".
        /// </summary>
        private string LineStyle(ref short iLineStyle, [Optional, DefaultParameterValue("")] ref string sSColon)
        {
            string LineStyle;

            // LineStyle returns a CSS Style attribute
            switch (iLineStyle)
            {
                case 1:
                    LineStyle = "stroke-dasharray:40 10 40 10";
                    break;
                case 3:
                    LineStyle = "stroke-dasharray:40 10 10 10";
                    break;
                case 4:
                    LineStyle = "stroke-dasharray:40 10 10 10 10 10";
                    break;
                case 2:
                    LineStyle = "stroke-dasharray:10 10";
                    break;
                case (-1):
                    LineStyle = "";
                    break;
                case 0:
                    LineStyle = "";
                    break;
                default:
                    LineStyle = "";
                    break;
            }

            if (LineStyle != "")
                LineStyle = sSColon + LineStyle;

            return LineStyle;
        }

        private void GetTagDetails(ref string sTag, ref XYData oTagData, ref XYPlot.XYPlot oXYPLot)
        {
            string sDataPoint = "";
            string sDataSource = "";
            cPointAttributes oPointAttrs;
            string sCalcTagName = "";

            // The second and third ParseTagName outputs go to GetTagAttributes in the order they
            // come out. Only standard tags are looked up.
            if (Globals.ParseTagName(ref sTag, ref sDataPoint, ref sDataSource, ref sCalcTagName) == PBSymLib.pbTagInfoType.pbTagInfoStandard)
            {
                oPointAttrs = Globals.GetTagAttributes(sDataPoint, sDataSource, mTagInfoType);
            }
            else
            {
                // Other tags get fixed defaults: they are flagged as a dataset, with zero and span
                // 0, DisplayDigits -5 and no units.
                oPointAttrs = new cPointAttributes();
                {
                    cPointAttributes withBlock = oPointAttrs;
                    // The format is built from the local separators; with comma and period it is
                    // "###,###,##0.".
                    withBlock.NumericFormat = "###" + Globals.LocalThousandSeparator + "###" + Globals.LocalThousandSeparator + "##0" + Globals.LocalDecimalSeparator;
                    withBlock.DisplayDigits = -5;
                    withBlock.EngUnits = null;
                    withBlock.IsDataSet =true;
                    withBlock.Zero=(0d);
                    withBlock.Span=(0d);
                }
            }
            oTagData.oPointAttrs = oPointAttrs;
        }

        /// <summary>
        /// Returns the first entry flagged IsXTag, or null when there is none.
        /// </summary>
        private XYData XTag()
        {
            XYData oXTag = default(XYData);
            foreach (XYData oTagData in oTagDataColl)
            {
                if (oTagData.IsXTag)
                {
                    oXTag = oTagData;
                    break;
                }
            }
            return oXTag;
        }

        /// <summary>
        /// Returns the iPos-th entry not flagged IsXTag, counting from 1. For example, in [Y1, X,
        /// Y2], YTag(2) is Y2. A position past the end gives null.
        /// </summary>
        private XYData YTag(short iPos = 1)
        {
            XYData oYTag = default(XYData);
            short k = 0;
            foreach (XYData oTagData in oTagDataColl)
            {
                if (!oTagData.IsXTag)
                {
                    k = (short)(k + 1);
                    if (k == iPos)
                    {
                        oYTag = oTagData;
                        break;
                    }
                }
            }
            return oYTag;
        }

        /// <summary>
        /// Both searches are made on the upper-cased original text, so they ignore case. A
        /// "\ALIAS.|" found past position 3 drops everything up to and including its backslash. A
        /// "MODULECONTEXT.|" found past position 1 then overrides that result by starting the text
        /// there. For example, "\\srv\Alias.|T" gives "Alias.|T".
        /// </summary>
        public string RmExSvr(ref string sText)
        {
            string RmExSvr = sText;
            short i = (short)Strings.InStr(Strings.UCase(sText), "\\ALIAS.|");
            if (i > 3)
                RmExSvr = Strings.Mid(sText, (i + 1));
            i = (short)Strings.InStr(Strings.UCase(sText), "MODULECONTEXT.|");
            if (i > 1)
                RmExSvr = Strings.Mid(sText, i);
            return RmExSvr;
        }

        private new void Class_Initialize()
        {
        }
        #endregion Methods

        #region Construction

        /// <summary>
        /// The helper objects are created before Class_Initialize runs, so the initializer
        /// can use them.
        /// </summary>
        public SymbolXYPlot()
        {

            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
            Class_Initialize();
        }

        #endregion Construction

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // The plot's frame with the shared attributes.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("g");
            // The frame is the plot's whole SVG content; the shared step and rotation follow, as
            // for the other symbols.
            SymbolBase.AddFrame(oDoc, oElem, oFrame, oPbSymbol, true);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolXYPlot, oNode);
            // The box comes from the group's first rect child, or from the group itself. No tags
            // or plot settings are restored.
            IXMLDOMNode oFrameNode = oNode.selectSingleNode("rect") ?? oNode;
            oFrame.CreateCoordinateArray(oFrameNode);
            SymbolBase.PlaceOnBox(oSymbol, oFrame);
            return oSymbol;
        }
    }
}
