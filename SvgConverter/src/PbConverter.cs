/*
 * Converts between ProcBook displays and SVG documents and is exposed to COM under a fixed GUID
 * and ProgId. Export writes a display-space rect with version and window attributes, then layers,
 * symbols and VBA code, under the document root, using a handler chosen by symbol type. Import
 * maps each SVG node back to a handler by its PB type or element name, and restores the viewport,
 * layer flags and named values from saved attributes. Version reads also set globals, and the
 * host-feature flags set by TestAndSetupApplicationEnvironment decide which layer and named-value
 * paths run. Per-display problems are gathered and reported together by DisplayErrorSummary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using OSIsoft.PB.Utilities;
using PBObjLib;
using PISDKCommon;
using VBIDE;
using Collection = Microsoft.VisualBasic.Collection;

namespace SvgConverter
{
    [Guid("E32B066E-E879-4C44-B274-45BF5622DC41")]
    [ProgId("SvgConverter.PbConverter")]
    [ComVisible(true)]
    public partial class PbConverter
    {
        // List of IP Client servers used by the Book.
        private string[] aServer;

        // Printable dimensions of the PB Display.
        private int mvarsvgDisplayWidth = 0;
        private int mvarsvgDisplayHeight = 0;
        private int mvarPbSymbolHeight = 0;
        private int mvarPbSymbolWidth = 0;
        /// <summary>
        /// Running SVG line counter. It changes only through SetCurSVGLineNumber and is read
        /// through CurSVGLineNumber.
        /// </summary>
        private int wCurSVGLineNumber = 0;

        // Collections with with Errors
        private Collection collDiplaysWithSomeErrors;
        /// <summary>
        /// Both collections hold display names added by IsDocOK2Use and are read by
        /// DisplayErrorSummary with 1-based indexes. They must exist before either method runs.
        /// </summary>
        private Collection collDiplaysWithFatalErrors;

        // Possible SVG document headers
        private const string SVG_BASE_HEADER1 =
            @"<?xml version=""1.0"" standalone=""no""?>";

        private const string SVG_BASE_HEADER2 =
            @"<!DOCTYPE svg PUBLIC ""-//W3C//DTD SVG 20001102//EN"" ""http://www.w3.org/TR/2000/CR-SVG-20001102/DTD/svg-20001102.dtd"">";

        /// <summary>
        /// HEADER3 leaves the svg start tag open. HEADER4 closes it with "&gt;", and HEADER5 adds
        /// an empty defs element and the closing tag, so the three form a well-formed root only
        /// when joined in that order.
        /// </summary>
        private const string SVG_BASE_HEADER3 =
            @"<svg xmlns:svg=""OSI_SVG_20090601"" xmlns:xlink=""http://www.w3.org/1999/xlink"" xmlns:PB=""urn:osisoft-com-pb"" xmlns:PBI=""urn:osisoft-com-interface"" xmlns:PBD=""urn:osisoft-com-data"" xmlns:xsi=""http://www.w3.org/1999/XMLSchema/instance"" svg:sid="""" xlink:xid="""" PB:pid="""" ";

        private const string SVG_BASE_HEADER4 =
            @" width=""DisplayWidth"" height=""DisplayHeight"" viewBox=""xxyyzz"" fill=""rrggbb"" image-rendering=""optimizeSpeed"">";

        private const string SVG_BASE_HEADER5 = @" <defs></defs></svg>";

        private const string PB_ELEMENT_VBACODE = "PB:VBACode",
            PB_ELEMENT_STDMODULES = "PB:STDModules",
            PB_ELEMENT_CLASSES = "PB:Classes",
            PB_ELEMENT_FORMS = "PB:Forms",
            PB_ELEMENT_DISPLAYOBJS = "PB:DisplayObjects",
            PB_ELEMENT_STDMODULE = "PB:STDModule",
            PB_ELEMENT_CLASS = "PB:Class",
            PB_ELEMENT_FORM = "PB:Form",
            PB_ELEMENT_DISPLAYOBJ = "PB:DisplayObj",
            PB_CDATA_CODESECTION = "PB:CodeSection";

        private const short vbext_ct_DisplayObject = 100;

        // Data Transform collection
        private Collection mcolTranforms;

        /// <summary>
        /// IndexerName gives this indexer the metadata name DocMajorVersion; inside the class it is
        /// read as this[doc]. Every read also writes the value into Globals.giMajorSVGDocVersion.
        /// </summary>
        [IndexerName("DocMajorVersion")]
        private short this[MSXML2.DOMDocument oSvgDoc]
        {
            get
            {
                short DocMajorVersion;
                String svgAttr;
                string attName = "PB:DocMajorVersionNum";

                svgAttr = GetVersionAttributeValue(ref oSvgDoc, ref attName);
                // GetVersionAttributeValue returns null when no rect carries the attribute, and
                // Strings.Len counts null as 0. So a missing attribute and an empty one both read
                // as version 0, while a non-numeric value makes Conversions.ToShort throw.
                if (Strings.Len(svgAttr) == 0) svgAttr = "0";
                DocMajorVersion = Conversions.ToShort(svgAttr);
                Globals.giMajorSVGDocVersion = Conversions.ToShort(svgAttr);
                return DocMajorVersion;
            }
        }

        private short get_DocMinorVersion(MSXML2.DOMDocument oSvgDoc)
        {
            short DocMinorVersion;
            string svgAttr;
            string attName = "PB:DocMinorVersionNum";

            svgAttr = GetVersionAttributeValue(ref oSvgDoc, ref attName);
            if (Strings.Len(svgAttr) == 0) svgAttr = "0";
            DocMinorVersion = Conversions.ToShort(svgAttr);
            // As with the major version, every read also copies the minor version into a global.
            Globals.giMinorSVGDocVersion = Conversions.ToShort(svgAttr);
            return DocMinorVersion;
        }

        private short get_DocGroupVersion(MSXML2.DOMDocument oSvgDoc)
        {
            short DocGroupVersion;
            String svgAttr;
            string attName = "PB:DocGroup";

            // get the group version (for RTM this meant "object is allowed to be added to a group in the SDK version -> big endian, little endian issue)
            svgAttr = GetVersionAttributeValue(ref oSvgDoc, ref attName);
            // Missing or empty values become 0 here too, but this reader writes no global.
            if (Strings.Len(svgAttr) == 0) svgAttr = "0";
            DocGroupVersion = Conversions.ToShort(svgAttr);
            return DocGroupVersion;
        }

        internal int PbSymbolWidth
        {
            get { return mvarPbSymbolWidth; }
        }

        internal int PbSymbolHeight
        {
            get { return mvarPbSymbolHeight; }
        }

        internal int svgDisplayHeight
        {
            get { return mvarsvgDisplayHeight; }
        }

        internal int svgDisplayWidth
        {
            get { return mvarsvgDisplayWidth; }
        }

        internal int CurSVGLineNumber
        {
            get { return wCurSVGLineNumber; }
        }

        /// <summary>
        /// Grabs the requested SVG Attribute value from the root node
        /// of the document.
        /// </summary>
        private string GetVersionAttributeValue(ref MSXML2.DOMDocument oSvgDoc, ref string sAttributeName)
        {
            string GetVersionAttributeValue;
            var svgDocElement = (IXMLDOMElement)oSvgDoc.selectSingleNode("*/rect[@" + sAttributeName + "]");
            IXMLDOMAttribute version;
            string versionAttr = default;

            if (svgDocElement != null)
            {
                version = (IXMLDOMAttribute)svgDocElement.attributes.getNamedItem(sAttributeName);
                // The XPath predicate already requires the attribute, so this lookup normally
                // succeeds; the empty-string branch covers a null result.
                if (version != null)
                {
                    versionAttr = Convert.ToString(version.nodeValue);
                }
                else
                {
                    versionAttr = "";
                }
            }
            // When no rect matches, versionAttr keeps its default of null, so callers get null
            // rather than "".
            GetVersionAttributeValue = versionAttr;
            return GetVersionAttributeValue;
        }

        private void SetViewPort(ref MSXML2.DOMDocument oSvgDoc, ref PBObjLib.Display oPbDisplay)
        {
            // The viewport is applied only for documents whose major version is above 2; older
            // documents leave the display's viewport as it is.
            if (this[oSvgDoc] > 2)
            {
                Frame oFrame;
                string docViewBox =
                    Convert.ToString(
                        ((IXMLDOMAttribute)oSvgDoc.documentElement.attributes.getNamedItem("viewBox")).nodeValue);
                string vbX, vbY;
                int vbWidth, vbHeight;
                short spacePos;

                // Returns PB display coords.
                spacePos = (short)Strings.InStr(1, docViewBox, " ", CompareMethod.Text);
                vbY = Strings.Left(docViewBox, spacePos - 1);
                short startPos = spacePos;
                spacePos = (short)Strings.InStr(startPos + 1, docViewBox, " ", CompareMethod.Text);
                vbX = Strings.Mid(docViewBox, startPos + 1, spacePos - (startPos + 1));
                startPos = spacePos;
                spacePos = (short)Strings.InStr(startPos + 1, docViewBox, " ", CompareMethod.Text);
                vbWidth = Conversions.ToInteger(Strings.Mid(docViewBox, startPos + 1, spacePos - (startPos + 1)));
                startPos = spacePos;
                vbHeight = Conversions.ToInteger(Strings.Mid(docViewBox, startPos + 1));
                oFrame = new Frame();
                // The first viewBox value was stored in vbY and the second in vbX. For "10 20 800
                // 600", SetViewPort therefore receives GetPbY("20"), GetPbX("10"), 600 and 800.
                oPbDisplay.SetViewPort(oFrame.GetPbY(vbX), oFrame.GetPbX(vbY), vbHeight, vbWidth);
                string attName = "PB:wnState";
                // The non-short-circuit | evaluates both tests. The display is maximized when the
                // saved PB:wnState is "2" or the active display is already maximized, and a saved
                // zoom is applied before that when present.
                if (Convert.ToString(2) == this.GetVersionAttributeValue(ref oSvgDoc, ref attName) |
                    Globals.App.ActiveDisplay.WindowState == pbWindowState.pbWindowStateMaximized)
                {
                    string Zoom;
                    attName = "PB:Zoom";
                    Zoom = this.GetVersionAttributeValue(ref oSvgDoc, ref attName);
                    if (Strings.Len(Zoom) > 0) oPbDisplay.Zoom = Conversions.ToInteger(Zoom);
                    oPbDisplay.Maximize();
                }

                oFrame = null;
            }
        }

        private void GenSvgDisplaySpace(ref MSXML2.DOMDocument30 oDoc, ref PBObjLib.Display oDisplay,
            [Optional] [DefaultParameterValue(false)] ref bool bSimple)
        {
            IXMLDOMElement svgSpaceElement;
            Frame oFrame;
            PBObjLib.Symbol PBSymbol;
            int lWidth = 0, lHeight = 0;

            svgSpaceElement = oDoc.createElement("rect");
            oFrame = new Frame();
            // The extent starts at 0 and grows to the furthest bottom and right edges in SVG
            // coordinates. Example: a symbol at SVG y 100 with height 50 gives 150.
            foreach (PBObjLib.Symbol tempLoopVar_PBSymbol in oDisplay.Symbols)
            {
                PBSymbol = tempLoopVar_PBSymbol;
                if (Convert.ToDouble(oFrame.GetSvgY(PBSymbol.Top)) + PBSymbol.Height > lHeight)
                {
                    lHeight = Convert.ToInt32(Math.Round(Convert.ToDouble(oFrame.GetSvgY(PBSymbol.Top)) + PBSymbol.Height));
                }

                if (Convert.ToDouble(oFrame.GetSvgX(PBSymbol.Left)) + PBSymbol.Width > lWidth)
                {
                    lWidth = Convert.ToInt32(Math.Round(Convert.ToDouble(oFrame.GetSvgX(PBSymbol.Left)) + PBSymbol.Width));
                }
            }

            // The view rectangle also counts, so with a view at y 0 and height 400 the height
            // becomes 400. The space is therefore never smaller than the visible area, even for a
            // display with no symbols.
            if (Convert.ToDouble(oFrame.GetSvgY(oDisplay.ViewTop)) + oDisplay.ViewHeight > lHeight)
            {
                lHeight =
                    (int)Math.Round(Convert.ToDouble(oFrame.GetSvgY(oDisplay.ViewTop)) + oDisplay.ViewHeight);
            }

            if (Convert.ToDouble(oFrame.GetSvgX(oDisplay.ViewLeft)) + oDisplay.ViewWidth > lWidth)
            {
                lWidth = (int)Math.Round(Convert.ToDouble(oFrame.GetSvgX(oDisplay.ViewLeft)) + oDisplay.ViewWidth);
            }

            svgSpaceElement.setAttribute("x", "0");
            svgSpaceElement.setAttribute("y", "0");
            svgSpaceElement.setAttribute("width", Convert.ToString(lWidth));
            svgSpaceElement.setAttribute("height", Convert.ToString(lHeight));
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:Type",
                Convert.ToString(55),
                "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:DocMajorVersionNum", "3",
                "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:DocMinorVersionNum", "26",
                "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:DocGroup", "1",
                "urn:osisoft-com-pb");

            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:DisplayServerTimeZone",
                Convert.ToString(oDisplay.DisplayServerTimeZone),
                "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:wnHeight",
                Convert.ToString(oDisplay.Height),
                "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:wnWidth",
                Convert.ToString(oDisplay.Width),
                "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:Zoom",
                Convert.ToString(oDisplay.Zoom),
                "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:wnState",
                Convert.ToString((int)oDisplay.WindowState),
                "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(svgSpaceElement, "PB:LocalID",
                GetLocalID(),
                "urn:osisoft-com-pb");

            // Named values are written only on PB 3.0 hosts and only when the caller has not asked
            // for a simple space; & evaluates both operands.
            if (!bSimple & Globals.gbSupportsPB3p0)
                Globals.goDomServices.setNamedValues(svgSpaceElement,
                    oDisplay.NamedValues);
            oDoc.documentElement.appendChild(svgSpaceElement);
        }

        private void GetSvgDisplaySpace(ref IXMLDOMNode oNode, ref PBObjLib.Display oDisplay)
        {
            IXMLDOMAttribute namedValues;
            // Every step here requires PB 3.0 support; on older hosts the display is left
            // unchanged.
            if (Globals.gbSupportsPB3p0)
            {
                namedValues = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:NamedValues");
                if (namedValues != null)
                {
                    Globals.goDomServices.restoreNamedValues(oDisplay.NamedValues,
                        Convert.ToString(namedValues.nodeValue));
                }

                // The saved window size is applied only when the active display is not maximized,
                // so a maximized window keeps its size.
                if (Globals.App.ActiveDisplay.WindowState != pbWindowState.pbWindowStateMaximized)
                {
                    // Explicit width and height could mean you go Full Screen Mode
                    namedValues = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:wnHeight");
                    if (namedValues != null) oDisplay.Height = Conversions.ToInteger(namedValues.nodeValue);
                    namedValues = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:wnWidth");
                    if (namedValues != null) oDisplay.Width = Conversions.ToInteger(namedValues.nodeValue);
                }

                namedValues = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:DisplayServerTimeZone");
                if (namedValues != null)
                    oDisplay.DisplayServerTimeZone = Conversions.ToBoolean(namedValues.nodeValue);
            }
        }

        private bool IsDocOK2Use()
        {
            bool IsDocOK2Use = true;

            // A logged error is sorted by the log service's OK2Use flag. A recoverable error
            // records the display name and still returns true; a fatal one records it and returns
            // false. With no error, nothing is recorded and the result is true.
            if (Globals.goLogAndIniServices.HaveError)
            {
                string PbDisplayName;
                bool unused;
                if (Globals.goLogAndIniServices.OK2Use)
                {
                    PbDisplayName = "";
                    unused = false;
                    collDiplaysWithSomeErrors.Add(
                        Globals.goLogAndIniServices.GetPbDisplayName(ref PbDisplayName, ref unused));
                }
                else
                {
                    PbDisplayName = "";
                    unused = false;
                    collDiplaysWithFatalErrors.Add(
                        Globals.goLogAndIniServices.GetPbDisplayName(ref PbDisplayName, ref unused));
                    IsDocOK2Use = false;
                }
            }

            return IsDocOK2Use;
        }

        private bool LoadXMLFileIntoDOM(string sFileName, ref MSXML2.DOMDocument oDOM)
        {
            bool LoadXMLFileIntoDOM = false;
            bool iFileExists = false;
            string FileErrMsg;
            // Names beginning with "HTTP:" or "HTTPS:", in any case, skip the existence check. A
            // missing local file shows message 5008 and returns false without touching oDOM.
            if (string.Equals(Strings.UCase(Strings.Left(sFileName, 5)), "HTTP:", StringComparison.OrdinalIgnoreCase) |
                string.Equals(Strings.UCase(Strings.Left(sFileName, 6)), "HTTPS:", StringComparison.OrdinalIgnoreCase))
            {
                iFileExists = true;
            }
            else if (!Globals.FileExist(sFileName))
            {
                Interaction.MsgBox(Globals.GetResourceString(5008, sFileName), MsgBoxStyle.Exclamation);
            }
            else
            {
                iFileExists = true;
            }

            if (iFileExists)
            {
                // A DOM instance is created only when the caller passes none, so a
                // caller-supplied instance is reused and kept.
                if (oDOM == null)
                {
                    oDOM = new MSXML2.DOMDocument();
                }

                // With a synchronous load, load returns only after parsing, so parseError
                // describes this load. validateOnParse makes the parser validate against the
                // document's DTD during that parse.
                oDOM.async = false;
                oDOM.validateOnParse = true;

                if (!oDOM.load(sFileName))
                {
                    // The retry replaces every "%" with "%25", so "a%b.svg" is retried as
                    // "a%25b.svg". If the retry also fails, the parser's reason is shown and the
                    // method returns false.
                    sFileName = Strings.Replace(sFileName, "%", "%25", 1, -1, CompareMethod.Text);
                    if (!oDOM.load(sFileName))
                    {
                        FileErrMsg = Globals.GetResourceString(5017, sFileName);
                        FileErrMsg += "\rError: " + oDOM.parseError.reason;
                        Interaction.MsgBox(FileErrMsg, MsgBoxStyle.Exclamation);

                        return LoadXMLFileIntoDOM;
                    }
                }

                // A load that returns true can still leave a nonzero parseError. In that case
                // validate() chooses between messages 5018 and 5019, the reason and hex error code
                // are added, and the method returns false. It returns true only when the load
                // leaves errorCode at 0.
                if (oDOM.parseError.errorCode != 0)
                {
                    if (oDOM.validate().errorCode == 0)
                    {
                        FileErrMsg = Globals.GetResourceString(5018);
                    }
                    else
                    {
                        FileErrMsg = Globals.GetResourceString(5019);
                    }

                    FileErrMsg += Globals.GetResourceString(3016, sFileName);
                    FileErrMsg += Globals.GetResourceString(3017, oDOM.parseError.reason,
                        Conversion.Hex(oDOM.parseError.errorCode));

                    Interaction.MsgBox(FileErrMsg, MsgBoxStyle.OkCancel | MsgBoxStyle.Critical,
                        Globals.GetResourceString(1010));
                }
                else
                {
                    LoadXMLFileIntoDOM = true;
                }
            }

            return LoadXMLFileIntoDOM;
        }

        internal void SetCurSVGLineNumber([Optional] [DefaultParameterValue(null)] ref object lNewLineNumber)
        {
            // An omitted or null argument advances the counter by one, and checked arithmetic
            // throws OverflowException at int.MaxValue instead of wrapping. Any other value is
            // converted to int and replaces the counter, so "40" sets it to 40.
            if (Information.IsNothing(RuntimeHelpers.GetObjectValue(lNewLineNumber)))
            {
                wCurSVGLineNumber = checked(this.wCurSVGLineNumber + 1);
            }
            else
            {
                wCurSVGLineNumber = Conversions.ToInteger(lNewLineNumber);
            }
        }

        internal void ProcessPBSymbols(ref PBObjLib.Display oDisplay, ref MSXML2.DOMDocument30 oSvgDoc)
        {
            // Traverses the symbols
            PBObjLib.Symbols PB_SYMBOLS;
            PBObjLib.Symbol PBSymbol;
            IXMLDOMElement oRootElem;

            // ... in display symbols

            PB_SYMBOLS = oDisplay.Symbols;

            // Without PB 3.0 no layer information is used, and every symbol is written under the
            // root in display order.
            if (!Globals.gbSupportsPB3p0)
            {
                // Go thru symbols
                foreach (PBObjLib.Symbol tempLoopVar_PBSymbol in PB_SYMBOLS)
                {
                    PBSymbol = tempLoopVar_PBSymbol;
                    oRootElem = oSvgDoc.documentElement;
                    ConvertPBSymbol2SVG(ref PBSymbol, ref oSvgDoc, ref oRootElem);
                }
            }
            else
            {
                // Symbols can belong to more than 1 layer,
                // but we do not want to duplicate symbols in the svg file.

                // First Do symbols not part of a layer (a.k.a symbols that all objects/symbols belong to by default)
                foreach (PBObjLib.Symbol tempLoopVar_PBSymbol in PB_SYMBOLS)
                {
                    PBSymbol = tempLoopVar_PBSymbol;
                    // Symbols with no layers are written first; symbols that belong to layers are
                    // handled layer by layer below.
                    if (PBSymbol.Layers.Count == 0)
                    {
                        oRootElem = oSvgDoc.documentElement;
                        ConvertPBSymbol2SVG(ref PBSymbol, ref oSvgDoc, ref oRootElem);
                    }
                }

                // From above, this will not catch all the symbols in the display.

                // Update oSymbols.
                NonPBSymbol(ref oDisplay);

                foreach (PBObjLib.Layer oLayer in oDisplay.Layers)
                {
                    foreach (PBObjLib.Symbol tempLoopVar_PBSymbol in oLayer.LayerSymbols)
                    {
                        PBSymbol = tempLoopVar_PBSymbol;

                        // If the symbol is found by IsSymbolInDisplay and its top layer is the current layer,
                        // then process this PB Symbol...
                        oRootElem = oSvgDoc.documentElement;
                        string symbolName = PBSymbol.Name;
                        // A layered symbol is written only while its layer loop visits the layer
                        // that TopLayer returns, compared ignoring case. A symbol in both layer A
                        // and layer B is therefore written once. It is also skipped unless
                        // IsSymbolInDisplay accepts it.
                        if (!IsSymbolInDisplay(ref oDisplay, ref oRootElem, ref symbolName) || (string.Compare(TopLayer(ref PBSymbol), oLayer.Name, true) != 0)) continue;

                        // The root is fetched again because IsSymbolInDisplay takes it by ref and
                        // may have replaced it.
                        oRootElem = oSvgDoc.documentElement;
                        ConvertPBSymbol2SVG(ref PBSymbol, ref oSvgDoc, ref oRootElem);

                        // Update oSymbols.
                        NonPBSymbol(ref oDisplay);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses a handler from the numeric PB type. Rectangles (2) use the polygon handler, arcs
        /// (27) the polyline handler and pies (11) SymbolArc. Any type not listed is logged as
        /// "UnhandledSymbols" under the symbol's name, and nothing is added to the document.
        /// </summary>
        internal static void ConvertPBSymbol2SVG(ref PBObjLib.Symbol oPbSymbol, ref MSXML2.DOMDocument30 oSvgDoc,
            ref IXMLDOMElement oParentElem)
        {
            _SymbolBase oSymbol;

            // Select properly PB symbol handler given type of symbol.
            switch (oPbSymbol.Type)
            {
                case 0: // Composite
                    oSymbol = new SymbolComposite();
                    break;

                case 1: // Line
                    oSymbol = new SymbolLine();
                    break;

                case 2: // Rectangle
                    oSymbol = new SymbolPolygon();
                    break;

                case 3: // Ellipse
                    oSymbol = new SymbolEllipse();
                    break;

                case 4: // Text
                    oSymbol = new SymbolText();
                    break;

                case 5: // Polyline
                    oSymbol = new SymbolPolyline();
                    break;

                case 6: // Polygon
                    oSymbol = new SymbolPolygon();
                    break;

                case 7: // Value
                    oSymbol = new SymbolValue();
                    break;

                case 9: // Button
                    oSymbol = new SymbolButton();
                    break;

                case 10: // Trend
                    oSymbol = new SymbolTrend();
                    break;

                case 11: // Pie
                    oSymbol = new SymbolArc();
                    break;

                case 12: // Bar
                    oSymbol = new SymbolBar();
                    break;

                case 13: // Bitmap     
                    oSymbol = new SymbolBitmap();
                    break;

                case 16: // Toolbox
                    oSymbol = new SymbolToolBox();
                    break;

                case 27: // Arc
                    oSymbol = new SymbolPolyline();
                    break;

                case 29: // XYPlot
                    oSymbol = new SymbolXYPlot();
                    break;

                default:
                    string sProc = "PbConverter:ProcessPbSymbols";
                    string sIssue = "UnhandledSymbols";
                    string sName = oPbSymbol.Name;
                    string sExtra = "";
                    bool bSupress = true;
                    string sSer = "";
                    Globals.goLogAndIniServices.LogIssue(ref sProc, ref sIssue, ref sName, ref sExtra,
                        ref bSupress, ref sSer);
                    return;
            }

            // Add Symbol to SVG Doc.
            oSymbol.CreateSvgNode(ref oSvgDoc, ref oParentElem, ref oPbSymbol);
        }

        /// <summary>
        /// Compares the PB type string against each known type in turn, using ordinal comparison
        /// that ignores case. "56" flags the node as a null symbol, so no handler is created; "55"
        /// has no case of its own and falls through to the element-name mapping.
        /// </summary>
        internal static PBObjLib.Symbol ConvertSvgSymbol2PB(ref string sPbType, ref IXMLDOMNode oNode,
            ref PBObjLib.Display oDisplay)
        {
            PBObjLib.Symbol ConvertSvgSymbol2PB = default;
            PBObjLib.Symbols syms = oDisplay.Symbols;
            _SymbolBase oSymbol = default;
            PBObjLib.Symbol PBSymbol;

            // Symbol of Type Unknown (55) or Null (56)
            bool bUnknownSymbol = false;

            if (string.Compare(sPbType, Convert.ToString(56), StringComparison.OrdinalIgnoreCase) == 0)
            {
                bUnknownSymbol = true;
            }
            else if (string.Compare(sPbType, Convert.ToString(0), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolComposite();
            }
            else if (string.Compare(sPbType, Convert.ToString(1), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolLine();
            }
            else if (string.Compare(sPbType, Convert.ToString(2), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolRectangle();
            }
            else if (string.Compare(sPbType, Convert.ToString(3), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolEllipse();
            }
            else if (string.Compare(sPbType, Convert.ToString(4), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolText();
            }
            else if (string.Compare(sPbType, Convert.ToString(5), StringComparison.OrdinalIgnoreCase) == 0)
            {
                // A type-5 node stored as a path element goes to SymbolPath; any other element
                // name goes to SymbolPolyline.
                if (string.Compare(oNode.nodeName, "path", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolPath();
                }
                else
                {
                    oSymbol = new SymbolPolyline();
                }
            }
            else if (string.Compare(sPbType, Convert.ToString(6), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolPolygon();
            }
            else if (string.Compare(sPbType, Convert.ToString(7), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolValue();
            }
            else if (string.Compare(sPbType, Convert.ToString(9), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolButton();
            }
            else if (string.Compare(sPbType, Convert.ToString(10), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolTrend();
            }
            else if (string.Compare(sPbType, Convert.ToString(11), StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Type 11 uses SymbolArc when the node carries a PB:Type attribute and SymbolPath
                // otherwise.
                if (oNode.attributes.getNamedItem("PB:Type") != null)
                {
                    oSymbol = new SymbolArc();
                }
                else
                {
                    oSymbol = new SymbolPath();
                }
            }
            else if (string.Compare(sPbType, Convert.ToString(12), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolBar();
            }
            else if (string.Compare(sPbType, Convert.ToString(13), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolBitmap();
            }
            else if (string.Compare(sPbType, Convert.ToString(29), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolXYPlot();
            }
            else if (string.Compare(sPbType, "16", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Toolbox symbols (16) are rebuilt only when the host supports them. Otherwise the
                // node is logged with its element name and id, or "[none]" when it has no id, and
                // no symbol is created.
                if (Globals.gbSupportsToolBoxSymbols)
                {
                    oSymbol = new SymbolToolBox();
                }
                else
                {
                    bUnknownSymbol = true;

                    var elemID = (IXMLDOMAttribute)oNode.attributes.getNamedItem("id");
                    string nodeID = "[none]";
                    if (elemID != null)
                    {
                        nodeID = Convert.ToString(elemID.nodeValue);
                    }

                    string sProc = "PbConverter:ProcessSvgDoc";
                    string sIssue = "UnhandledNodes";
                    string sNode = "<" + oNode.nodeName + ">";
                    string sId = " ID:" + nodeID;
                    bool bSupress = true;
                    string sSer = "";
                    Globals.goLogAndIniServices.LogIssue(ref sProc, ref sIssue, ref sNode, ref sId, ref bSupress, ref sSer);
                }
            }
            else if (string.Compare(sPbType, Convert.ToString(27), StringComparison.OrdinalIgnoreCase) == 0)
            {
                oSymbol = new SymbolPolyline();
            }
            else
            {
                // With no recognised PB type, the SVG element name decides. g, line, polyline,
                // polygon, rect, ellipse, circle, path and text each map to a handler; def and
                // comment nodes are skipped silently; anything else is logged with its id.
                string unsupportedNodeName = oNode.nodeName;
                if (string.Compare(unsupportedNodeName, "def", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    bUnknownSymbol = true;
                }
                else if (string.Compare(unsupportedNodeName, "g", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolComposite();
                }
                else if (string.Compare(unsupportedNodeName, "line", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolLine();
                }
                else if (string.Compare(unsupportedNodeName, "polyline", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolPolyline();
                }
                else if (string.Compare(unsupportedNodeName, "polygon", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolPolygon();
                }
                else if (string.Compare(unsupportedNodeName, "rect", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolRectangle();
                }
                else if (string.Compare(unsupportedNodeName, "ellipse", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolEllipse();
                }
                else if (string.Compare(unsupportedNodeName, "circle", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolEllipse();
                }
                else if (string.Compare(unsupportedNodeName, "path", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolPath();
                }
                else if (string.Compare(unsupportedNodeName, "text", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    oSymbol = new SymbolText();
                }
                else if (string.Compare(unsupportedNodeName, "#comment", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    bUnknownSymbol = true;
                }
                else
                {
                    bUnknownSymbol = true;

                    var elemID = (IXMLDOMAttribute)oNode.attributes.getNamedItem("id");
                    string nodeID = "[none]";
                    if (elemID != null)
                    {
                        nodeID = Convert.ToString(elemID.nodeValue);
                    }

                    string sProc = "PbConverter:ProcessSvgDoc";
                    string sIssue = "UnhandledNodes";
                    string sNode = "<" + oNode.nodeName + ">";
                    string sId = " ID:" + nodeID;
                    bool bSupress = true;
                    string sSer = "";
                    Globals.goLogAndIniServices.LogIssue(ref sProc, ref sIssue, ref sNode, ref sId, ref bSupress, ref sSer);
                }
            }

            // The chosen handler builds the symbol inside the display's Symbols collection. If it
            // returns null, layer registration and scripting are skipped and the method returns
            // null.
            if (!bUnknownSymbol)
            {
                // Convert the SVG Node to a PB symbol...
                PBSymbol = oSymbol.CreatePBSymbol(ref oNode, ref syms);

                if (PBSymbol != null)
                {
                    // The symbol may exist as part of a PB Layer...
                    // Let's add the PB Symbol to the array of PBSymbols in the PBLayer object
                    // in Globals and let's add the symbol to the PB Layer object..  When
                    // the PB Layers are added in Activate Layers, the PB symbols we be all
                    // setup!!!
                    Globals.goDomServices.AddSymbol2Layers(oDisplay,
                        (IXMLDOMElement)oNode);

                    IXMLDOMAttribute scriptingAtt =
                        ((IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:Scripting"));

                    // Scripting is set from PB:Scripting only when that attribute is present;
                    // otherwise EnableScript keeps the value the handler gave it.
                    if (scriptingAtt != null)
                        PBSymbol.EnableScript = Conversions.ToBoolean(scriptingAtt.nodeValue);


                    ConvertSvgSymbol2PB = PBSymbol;
                }
            }
            else if (Conversion.Val(sPbType) == 56D && oDisplay.Symbols.Count > 0) // possible this is the closing tag of a unknown symbol, if so do this...
            {
                ConvertSvgSymbol2PB = oDisplay.Symbols.Item(oDisplay.Symbols.Count);
            }

            return ConvertSvgSymbol2PB;
        }

        private void DisplayErrorSummary([Optional] [DefaultParameterValue("")] ref string sPrefix)
        {
            string sMessage;
            int iCount;
            string sTemp = default;
            string sProcBookPath = default;
            var fSummary = new frmErrorSummary();

            sMessage = sPrefix;
            if (collDiplaysWithSomeErrors.Count != 0)
            {
                // Names of displays with recoverable errors are joined with ", " and the trailing
                // separator is removed: "A" and "B" give "A, B, ", then "A, B", which goes into
                // message 3002.
                for (iCount = 1; iCount <= collDiplaysWithSomeErrors.Count; iCount++)
                {
                    sTemp = Convert.ToString(Operators.ConcatenateObject(
                        Operators.ConcatenateObject((object)sTemp, collDiplaysWithSomeErrors[iCount]), ", "));
                }

                sTemp = Strings.Left(sTemp, Strings.Len(sTemp) - Strings.Len(", "));
                sMessage = Globals.GetResourceString(3002, sTemp) + "\r\n\r\n";
            }

            if (collDiplaysWithFatalErrors.Count != 0)
            {
                sMessage += Globals.GetResourceString(3005);

                // Put to the errors thus far!
                for (iCount = 1; iCount <= collDiplaysWithFatalErrors.Count; iCount++)
                {
                    if (iCount == collDiplaysWithFatalErrors.Count)
                    {
                        sMessage = Convert.ToString(Operators.ConcatenateObject(
                            Operators.ConcatenateObject(
                                Operators.ConcatenateObject(
                                    Operators.ConcatenateObject((object)sMessage,
                                        collDiplaysWithFatalErrors[iCount]), "."), "\r\n"), "\r\n"));
                    }
                    else
                    {
                        sMessage = Convert.ToString(Operators.ConcatenateObject(
                            Operators.ConcatenateObject((object)sMessage, collDiplaysWithFatalErrors[iCount]), ","));
                    }
                }
            }

            // The dialog appears only when the message has text; if there is nothing to report,
            // nothing is shown.
            if (Strings.Len(sMessage) != 0)
            {
                if (Globals.goLogAndIniServices.HaveSymbolErr)
                {
                    sMessage += Globals.GetResourceString(3022, sProcBookPath) + "\r\n\r\n";
                }

                if (Globals.goLogAndIniServices.HaveAppErr)
                {
                    // The workbook's .ini path is built from Globals.gIniPath and the workbook
                    // name, then wrapped in quotes for message 3021.
                    sProcBookPath = Globals.gIniPath + "\\" + Globals.goLogAndIniServices.WorkBookName +
                                    ".ini";
                    sMessage += Globals.GetResourceString(3021, "\"" + sProcBookPath + "\"");
                }

                fSummary.sMsg = sMessage;
                fSummary.ShowDialog();
            }
        }

        private bool TestAndSetupApplicationEnvironment()
        {
            bool TestAndSetupApplicationEnvironment = false;

            // The VB Err state is cleared before and after handling, so an exception caught here
            // does not remain in Err for later code.
            ProjectData.ClearProjectError();
            try
            {
                // Only a host named "Procbook", in any case, is accepted. Any other host shows
                // message 5011 and the method returns false.
                if (string.Compare(Globals.App.Name, "Procbook", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    Interaction.MsgBox(Globals.GetResourceString(5011, Globals.App.Name), MsgBoxStyle.Critical,
                        "SVG AddIn");
                }
                else
                {
                    // Val reads the localized version string up to its first non-numeric
                    // character. "3.1" sets all three flags, "2.5" sets only the toolbox and
                    // endpoint flags, and a version below 2.3 sets none here. True is returned for
                    // any version on an accepted host.
                    double lAppVersion = Conversion.Val(Globals.LocalizedDecimalNumber(Globals.App.Version));

                    // Ok, so these are not tested in an elegant way since they are PB 3.x specific features.
                    if (lAppVersion >= 3.00D)
                    {
                        Globals.gbSupportsToolBoxSymbols = true;
                        Globals.gbSupportsSVGEndpoints = true;
                        Globals.gbSupportsPB3p0 = true;
                    }
                    else if (lAppVersion >= 2.3D)
                    {
                        Globals.gbSupportsToolBoxSymbols = true;
                        Globals.gbSupportsSVGEndpoints = true;
                    }

                    TestAndSetupApplicationEnvironment = true;
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Interaction.MsgBox(Globals.GetResourceString(5012), MsgBoxStyle.Critical, "SVG AddIn");

                ProjectData.ClearProjectError();
            }

            return TestAndSetupApplicationEnvironment;
        }

        private void ProcessPBLayers(ref PBObjLib.Display oDisplay, ref MSXML2.DOMDocument30 oSvgDoc)
        {
            svgLayer oLayerDOM;
            PBObjLib.Layer oLayer;
            IXMLDOMElement oLayerNode;
            // One layer node per display layer is appended to the root, in enumeration order, all
            // from a single svgLayer instance. A display without layers adds nothing.
            if (oDisplay.Layers.Count > 0)
            {
                oLayerDOM = new svgLayer();
                foreach (PBObjLib.Layer tempLoopVar_oLayer in oDisplay.Layers)
                {
                    oLayer = tempLoopVar_oLayer;
                    oLayerNode = (IXMLDOMElement)oLayerDOM.CreateLayerNode(ref oSvgDoc, ref oLayer);
                    oSvgDoc.documentElement.appendChild(oLayerNode);
                }
            }
        }

        /// <summary>
        /// The symbol must belong to at least one layer. With several layers, the last visible one
        /// in enumeration order wins: A visible, B hidden and C visible give "C". With a single
        /// layer, or no visible layer, the last layer by Item(Count) is returned.
        /// </summary>
        private string TopLayer(ref PBObjLib.Symbol oPbSymbol)
        {
            string TopLayer;
            PBObjLib.Layer oLayer;
            string lName = default;

            // Return the name of the last visible layer of the symbol

            if (oPbSymbol.Layers.Count > 1)
            {
                foreach (PBObjLib.Layer tempLoopVar_oLayer in oPbSymbol.Layers)
                {
                    oLayer = tempLoopVar_oLayer;
                    if (oLayer.Visible)
                    {
                        lName = oLayer.Name;
                    }
                }
            }

            if (!string.IsNullOrEmpty(lName)) // This is the dont care condition...
            {
                TopLayer = lName;
            }
            else
            {
                TopLayer = oPbSymbol.Layers.Item(oPbSymbol.Layers.Count).Name;
            }

            return TopLayer;
        }

        private void ActivateLayers(ref PBObjLib.Display oDisplay, ref MSXML2.IXMLDOMNode oRootNode)
        {
            PBObjLib.Layer oPBLayer;
            MSXML2.IXMLDOMNode oNode;
            MSXML2.IXMLDOMAttribute attValue;
            string objName;
            short sCount;
            MSXML2.IXMLDOMNodeList oNodeList;
            // Finds PB:Layer elements with PB:Type 58 anywhere in the document. Each one's trimmed
            // id names a layer on the display. Active, Locked and Visible are set only when the
            // attribute is present, so missing ones keep the layer's current values.
            oNodeList = oRootNode.selectNodes("//PB:Layer[@PB:Type='" + Convert.ToString(58) + "']");
            for (sCount = 0; sCount <= oNodeList.length - 1; sCount++)
            {
                oNode = (IXMLDOMNode)oNodeList[sCount];
                attValue = (IXMLDOMAttribute)oNode.attributes.getNamedItem("id");

                if (attValue != null)
                {
                    objName = Strings.Trim(Convert.ToString(attValue.nodeValue));
                    oPBLayer = oDisplay.Layers.Item(objName);

                    attValue = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:Active");
                    if (attValue != null) oPBLayer.Active = Conversions.ToBoolean(attValue.nodeValue);

                    attValue = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:Locked");
                    if (attValue != null) oPBLayer.Locked = Conversions.ToBoolean(attValue.nodeValue);

                    attValue = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:Visible");
                    if (attValue != null) oPBLayer.Visible = Conversions.ToBoolean(attValue.nodeValue);
                }
            }
        }

        private void ProcessPBVBA(ref PBObjLib.Display oDisplay, ref MSXML2.DOMDocument30 oSvgDoc)
        {
            VBComponent component;
            VBComponents Components;
            CodeModule oCodeModule;
            IXMLDOMElement nodeVBASection, nodeStdModules = default, nodeClasses = default, nodeForms = default,
                nodeDisplayObjs = default, nodeSection = default;
            IXMLDOMCDATASection nodeCode;
            string vbaCode;

            // The PB:VBACode element, type 101, is built first and appended to the root only after
            // every component is processed. It is added even when the project has no components.
            nodeVBASection =
                (IXMLDOMElement)
                oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_VBACODE, "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(nodeVBASection, "PB:Type",
                Convert.ToString(101),
                "urn:osisoft-com-pb");

            // Collections for: Standard Modules, Classes, Forms, and Display Objects
            Components =
                ((VBProject)NewLateBinding.LateGet(oDisplay.Application.VBE, null, "VBProjects", new object[] { 1 }, null,
                    null, null)).VBComponents;

            foreach (VBComponent tempLoopVar_component in Components)
            {
                component = tempLoopVar_component;
                switch (component.Type)
                {
                    case vbext_ComponentType.vbext_ct_StdModule: // Standard Module
                        // Each group element is created on the first component of its kind, so the
                        // document gets only groups that have members. Each component then gets
                        // its own section named after it.
                        if (nodeStdModules == null)
                        {
                            nodeStdModules =
                                (IXMLDOMElement)
                                oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_STDMODULES,
                                    "urn:osisoft-com-pb");
                            nodeVBASection.appendChild(nodeStdModules);
                        }

                        nodeSection =
                            (IXMLDOMElement)
                            oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_STDMODULE, "urn:osisoft-com-pb");
                        Globals.goDomServices.AddPbAttributeToElement(nodeSection, "PB:Name", component.Name,
                            "urn:osisoft-com-pb");
                        nodeStdModules.appendChild(nodeSection);
                        break;

                    case vbext_ComponentType.vbext_ct_ClassModule: // Class Module
                        if (nodeClasses == null)
                        {
                            nodeClasses =
                                (IXMLDOMElement)
                                oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_CLASSES,
                                    "urn:osisoft-com-pb");
                            nodeVBASection.appendChild(nodeClasses);
                        }

                        nodeSection =
                            (IXMLDOMElement)
                            oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_CLASS, "urn:osisoft-com-pb");
                        Globals.goDomServices.AddPbAttributeToElement(nodeSection, "PB:Name", component.Name,
                            "urn:osisoft-com-pb");
                        nodeClasses.appendChild(nodeSection);
                        break;

                    case vbext_ComponentType.vbext_ct_MSForm: // Form Module
                        if (nodeForms == null)
                        {
                            nodeForms =
                                (IXMLDOMElement)
                                oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_FORMS,
                                    "urn:osisoft-com-pb");
                            nodeVBASection.appendChild(nodeForms);
                        }

                        nodeSection =
                            (IXMLDOMElement)
                            oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_FORM, "urn:osisoft-com-pb");
                        Globals.goDomServices.AddPbAttributeToElement(nodeSection, "PB:Name", component.Name,
                            "urn:osisoft-com-pb");
                        nodeForms.appendChild(nodeSection);
                        break;

                    case vbext_ComponentType.vbext_ct_Document: // Display Object
                        if (nodeDisplayObjs == null)
                        {
                            nodeDisplayObjs =
                                (IXMLDOMElement)
                                oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_DISPLAYOBJS,
                                    "urn:osisoft-com-pb");
                            nodeVBASection.appendChild(nodeDisplayObjs);
                        }

                        nodeSection =
                            (IXMLDOMElement)
                            oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, PB_ELEMENT_DISPLAYOBJ,
                                "urn:osisoft-com-pb");
                        Globals.goDomServices.AddPbAttributeToElement(nodeSection, "PB:Name", component.Name,
                            "urn:osisoft-com-pb");
                        nodeDisplayObjs.appendChild(nodeSection);
                        break;

                    default:
                        Interaction.MsgBox(Globals.GetResourceString(5013), MsgBoxStyle.OkOnly);
                        break;
                }

                oCodeModule = component.CodeModule;
                if (oCodeModule.CountOfLines > 0)
                {
                    vbaCode = oCodeModule.get_Lines(1, oCodeModule.CountOfLines);
                    if (Strings.Len(Strings.Trim(vbaCode)) > 0)
                    {
                        nodeCode = oSvgDoc.createCDATASection(vbaCode);
                        nodeSection.appendChild(nodeCode);
                    }
                }
            }

            oSvgDoc.documentElement.appendChild(nodeVBASection);
        }

        /// <summary>
        /// Casts the short to vbext_ComponentType, adds a component of that kind to the project,
        /// and gives it sComponentName in one statement.
        /// </summary>
        private void AddComponent(ref VBProject oVBProject, ref short iComponentType, ref string sComponentName)
        {
            // vbProject="1 - vbext_ct_StdModule
            // vbProject="2 - vbext_ct_ClassModule
            // vbProject="3 - vbext_ct_MSForm

            // Add the code module to the display
            oVBProject.VBComponents.Add((vbext_ComponentType)iComponentType).Name = sComponentName;
        }

        private cTransformData GetTransformDataObj(XMLSchemaCache Namespaces)
        {
            cTransformData GetTransformDataObj;
            cTransformData objData = default;

            short iIndex;
            string nameSpace;
            bool bFound = false;
            // Namespaces are tried in the cache's order. For each one, the registered transforms
            // are scanned for a NameSpace match that ignores case, and the match is then fetched
            // from the collection by that key. The first namespace with a match decides the
            // result.
            for (iIndex = 0; iIndex <= Namespaces.length - 1; iIndex++)
            {
                nameSpace = Namespaces[iIndex];

                // Is it a type we can support? (Get default as a last resort)
                foreach (cTransformData tempLoopVar_objData in mcolTranforms)
                {
                    objData = tempLoopVar_objData;
                    if (string.Compare(objData.NameSpace, nameSpace, true) == 0)
                    {
                        objData = (cTransformData)mcolTranforms[nameSpace];
                        bFound = true;
                        break;
                    }
                }

                // Stops at the first namespace that matches a registered transform.
                if (bFound) break;
            }

            // When nothing matches, objData still holds the last transform enumerated, so the last
            // registered transform is the fallback. With no namespaces or no transforms, the
            // result is null.
            GetTransformDataObj = objData;
            return GetTransformDataObj;
        }

        /// <summary>
        /// A public parameterless constructor lets COM create the class through its ProgId; all
        /// setup is handed to Class_Initialize.
        /// </summary>
        public PbConverter()
        {
            Class_Initialize();
        }
    }
}
