/*
 * Converts a bar symbol into an SVG group holding its frame and a fill rectangle, and places a new
 * bar on such a group. CreateSvgNode parses the symbol's first tag and looks up its zero and span.
 * It reads the current value and sizes the fill to that value's share of the span, growing up from
 * the bottom. It stores the tag and the lower and upper bounds as PB attributes before the shared
 * SymbolBase step and rotation. CreatePBSymbol takes the box from the group's first rect and
 * restores the tag. GetTagType resolves a point's type code through dataset nodes in the document,
 * and DrawHashMarks adds a hatched overlay to an existing SVG node.
 */
using PBObjLib;
using MSXML2;
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
    [Guid("1F1774A6-B774-4485-8079-714F7E4E6800")]
    [ProgId("SvgConverter.SymbolBar")]
    public class SymbolBar : _SymbolBase
    {
        #region Module Variables

        private _SymbolBase oSymbolBase;
        private Frame oFrame;
        private short mTagInfoType;
        #endregion Module Variables

        #region Construction

        public SymbolBar()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }
        #endregion Construction

        #region Methods


        /// <summary>
        /// Returns the point's type code, or 0 when anything fails. Exceptions are swallowed, and
        /// the project error is cleared on the way out. Any parse result other than standard or
        /// context leaves oPointAttrs null, so the read of TagType throws and the catch returns 0.
        /// </summary>
        private int GetTagType(ref MSXML2.DOMDocument30 oDoc, string sServerTag, ref PBSymLib.Bar oPbSymbol)
        {
            // Keeps the VB Err object cleared, matching the VB-style error handling around the try
            // block.
            ProjectData.ClearProjectError();
            int Result=default(int);

            try
            {
                Result = 0;
                string sDataSource = null;
                string sDataPoint = null;
                string sCalcTagName = "";
                cPointAttributes oPointAttrs = null;

                switch (Globals.ParseTagName(ref sServerTag, ref sDataSource, ref sDataPoint, ref sCalcTagName))
                {
                    case PBSymLib.pbTagInfoType.pbTagInfoStandard:
                        oPointAttrs = Globals.GetTagAttributes(sDataSource, sDataPoint, mTagInfoType);
                        break;
                    case PBSymLib.pbTagInfoType.pbTagInfoContext:
                        oPointAttrs = Globals.GetTagAttributes(sDataSource, sDataPoint, mTagInfoType, (PBObjLib.Symbol)oPbSymbol);

                        MSXML2.IXMLDOMElement addNode;

                        // check if tag was a dataset, otherwise resolve the address
                        sDataSource = sDataSource + "_DS";
                        sDataPoint = sDataPoint + "_DP";
                        // Context tags are looked up as a Dataset whose id is the source plus
                        // "_DS", holding a DSDatapoint whose id is the point plus "_DP". A
                        // PB:piType attribute on that datapoint replaces the type found by
                        // GetTagAttributes.
                        addNode = (MSXML2.IXMLDOMElement)oDoc.selectSingleNode("*/PB:Dataset[@id='" + sDataSource + "']/PB:DSDatapoint[@id='" + sDataPoint + "']");
                        if (!(addNode == null))
                        {
                            MSXML2.IXMLDOMAttribute oAttrib;
                            oAttrib = (MSXML2.IXMLDOMAttribute)addNode.attributes.getNamedItem("PB:piType");
                            if (oAttrib != null)
                                oPointAttrs.TagType = Conversions.ToShort(oAttrib.value);
                            else
                            {
                                // specified tag is not a "dataset" so resolve the pi point name
                                addNode = (MSXML2.IXMLDOMElement)oDoc.selectSingleNode("*/PB:Dataset[" + Globals.TranslateCase("@id", sDataSource) + "]");
                                // Without PB:piType, the dataset's PB:ExpTag element names the
                                // real point in PB:ExpTagName. That element must exist, or the
                                // read below throws and the method returns 0.
                                addNode = (MSXML2.IXMLDOMElement)addNode.selectSingleNode("PB:ExpTag");

                                oAttrib = (MSXML2.IXMLDOMAttribute)addNode.attributes.getNamedItem("PB:ExpTagName");
                                if (!(oAttrib == null))
                                {
                                    sDataPoint = oAttrib.text;
                                    short i;
                                    // The name is split at its last backslash. The source starts
                                    // at the third character, and the point is everything after
                                    // the split. For example, "\\srv\tag" gives source "srv" and
                                    // point "tag".
                                    i = ((short)(Strings.InStrRev(sDataPoint, "\\", -1, CompareMethod.Binary)));
                                    if (i > 0)
                                    {
                                        sDataSource = Strings.Mid(sDataPoint, 3, (i - 3));
                                        sDataPoint = Strings.Mid(sDataPoint, (i + 1));
                                    }
                                }


                                oPointAttrs = Globals.GetTagAttributes(sDataSource, sDataPoint, mTagInfoType, (PBObjLib.Symbol)oPbSymbol);
                            }
                        }
                        break;
                }

                Result = oPointAttrs.TagType;

            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                ProjectData.ClearProjectError();
            }
            return Result;
        }

        /// <summary>
        /// Uses the first child of objCurrentNode as a rectangle, then appends a nested svg of the
        /// same x, y, width and height. Inside it goes a faint gray rect at opacity 0.1 and a path
        /// of parallel diagonal lines. Returns true on success and false if any attribute is
        /// missing or unreadable.
        /// </summary>
        private bool DrawHashMarks(ref MSXML2.IXMLDOMNode objCurrentNode)
        {
            ProjectData.ClearProjectError();
            bool DrawHashMarks;
            MSXML2.IXMLDOMElement objPath;
            MSXML2.IXMLDOMElement newNode;
            MSXML2.IXMLDOMElement newRect;

            try {
                string sId;
                MSXML2.IXMLDOMNode objRectangle = objCurrentNode.childNodes[0];
                sId=Conversions.ToString(objCurrentNode.attributes.getNamedItem("id").nodeValue);
                double dHeight = Conversions.ToDouble(objRectangle.attributes.getNamedItem("height").nodeValue);
                double dY= Conversions.ToDouble(objRectangle.attributes.getNamedItem("y").nodeValue);
                double dWidth= Conversions.ToDouble(objRectangle.attributes.getNamedItem("width").nodeValue);
                double dX=Conversions.ToDouble(objRectangle.attributes.getNamedItem("x").nodeValue);

                double dGraphHeight = dHeight; //For Vertical
                double dEndPoint=dX+dWidth;
                string sStrokeColor="none"; // For proper operation this can not be changed

                // create a new path list
                objPath = objCurrentNode.ownerDocument.createElement("path");

                newNode = objCurrentNode.ownerDocument.createElement("svg");
                newNode.setAttribute("height", Conversions.ToString(dGraphHeight));
                newNode.setAttribute("width", Conversions.ToString(dWidth));
                newNode.setAttribute("y", Conversions.ToString(dY));
                newNode.setAttribute("x", Conversions.ToString(dX));
                newNode.setAttribute("id", sId + "_HashMarks");

                // set style for path
                objPath.setAttribute("stroke-width", "4");
                objPath.setAttribute("stroke", sStrokeColor);

                double dSpacing = 25;

                string sHeight,sPath="";
                sHeight=Conversions.ToString(dGraphHeight);
                // Each line runs from (dV1, 0) down to (dV1 - height, height), so every line
                // slants by the full height. Lines are spaced 25 apart.
                double dV1 = dSpacing;
                double dV2 = dSpacing - dGraphHeight;

                // Lines are added while the lower end lies left of x + width. For example, x 0,
                // width 100 and height 50 give lower ends at -25, 0, 25, 50 and 75: five lines.
                while (dV2 < dEndPoint)
                {
                    sPath += "M" + Conversions.ToString(dV1) + ",0" + " L" + Conversions.ToString(dV2) + "," + sHeight + " ";
                    dV1 += dSpacing;
                    dV2 += dSpacing;
                }

                objPath.setAttribute("d", sPath);

                // Add ORM Rect
                newRect = objCurrentNode.ownerDocument.createElement("rect");
                newRect.setAttribute("fill", "gray");
                newRect.setAttribute("opacity", "0.1");
                newRect.setAttribute("x", "0");
                newRect.setAttribute("y", "0");
                newRect.setAttribute("height", Conversions.ToString(dGraphHeight));
                newRect.setAttribute("width", Conversions.ToString(dWidth));

                // The overlay is appended after the node's existing children, so it draws over
                // them.
                objCurrentNode.appendChild(newNode);
                newNode.appendChild(newRect);
                newNode.appendChild(objPath);
                
                DrawHashMarks = true;

                objPath = null;
                newNode = null;
                newRect = null;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                DrawHashMarks = false;

                objPath = null;
                newNode = null;
                newRect = null;
                ProjectData.ClearProjectError();
            }
            return DrawHashMarks;
        }

        #endregion Methods

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // A frame and, from its bottom, a bar filled to the value's share of the point's span.
            oFrame.ExtractSvgProperties(oPbSymbol);
            var oBar = (PBSymLib.Bar)oPbSymbol;
            IXMLDOMElement oElem = oDoc.createElement("g");
            SymbolBase.AddFrame(oDoc, oElem, oFrame, oPbSymbol, false);
            // Only the first tag drives the bar. It is stored on the group both as a PB attribute
            // and through AddPersistStr.
            string sTag = oPbSymbol.GetTagName(1);
            Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_PT_TAG_NAME, sTag, Globals.URI_PROCESS_BOOK_DATA);
            Globals.AddPersistStr(sTag, oElem);
            string sServer = "", sPoint = "", sExtra = "";
            PBSymLib.pbTagInfoType eInfo = Globals.ParseTagName(ref sTag, ref sServer, ref sPoint, ref sExtra);
            // The parse result is passed on as the tag info type for the attribute lookup.
            cPointAttributes oAttrs = Globals.GetTagAttributes(sServer, sPoint, (short)eInfo);
            object vDate, vStatus;
            object vValue = oPbSymbol.GetValue(out vDate, out vStatus);
            double fShare = 0;
            // A share is computed only for a numeric value with a positive span; otherwise it
            // stays 0 and the bar is empty. The result is clamped to 0..1. For example, zero 0,
            // span 200 and value 50 give 0.25, while a value of 250 gives 1.
            if (Versioned.IsNumeric(vValue) && oAttrs.Span > 0)
                fShare = Math.Max(0, Math.Min(1, (Conversions.ToDouble(vValue) - oAttrs.Zero) / oAttrs.Span));
            // The share becomes whole units of frame height: 0.25 of 80 is 20.
            int iHeight = (int)Math.Round(oFrame.Height * fShare);
            IXMLDOMElement oFill = oDoc.createElement("rect");
            oFill.setAttribute("x", oFrame.Left);
            // The fill sits on the frame's bottom edge and grows upward. In the example above, y
            // is top + 80 - 20.
            oFill.setAttribute("y", oFrame.Top + oFrame.Height - iHeight);
            oFill.setAttribute("width", oFrame.Width);
            oFill.setAttribute("height", iHeight);
            SymbolBase.SetStrokeAndFill(oFill, oPbSymbol, true);
            // Marks the fill rectangle as the element that shows the tag's value.
            Globals.goDomServices.AddPbAttributeToElement(oFill, Globals.ATTRIB_PBD_PROPERTY, Globals.PBD_PROPERTY_IS_TAG_VALUE, Globals.URI_PROCESS_BOOK_DATA);
            oElem.appendChild(oFill);
            // The lower bound is the zero and the upper bound is zero plus span; for the example
            // above, 0 and 200.
            Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_LOWER, Conversions.ToString(oAttrs.Zero), Globals.URI_PROCESS_BOOK);
            Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_UPPER, Conversions.ToString(oAttrs.Zero + oAttrs.Span), Globals.URI_PROCESS_BOOK);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolBar, oNode);
            // The box comes from the group's first rect child, or from the group itself when there
            // is none.
            IXMLDOMNode oFrameNode = oNode.selectSingleNode("rect") ?? oNode;
            oFrame.CreateCoordinateArray(oFrameNode);
            SymbolBase.PlaceOnBox(oSymbol, oFrame);
            string sTag = SymbolBase.TagOf(oNode);
            // An empty tag leaves the new bar without a tag name.
            if (sTag.Length > 0)
                ((PBSymLib.Bar)oSymbol).SetTagName(sTag);
            return oSymbol;
        }
    }
}
