using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;
using VBIDE;
using Collection = Microsoft.VisualBasic.Collection;

namespace SvgConverter
{
    public partial class PbConverter
    {
        /// <summary>
        /// Sets up the converter's state: the transforms and error lists, the log and style
        /// services, the log folder, and a scale of 1 for points and fonts.
        /// </summary>
        private void Class_Initialize()
        {
            mcolTranforms = new Collection();
            collDiplaysWithSomeErrors = new Collection();
            collDiplaysWithFatalErrors = new Collection();
            Globals.goLogAndIniServices = new Services();
            Globals.goLineStyle = new LineAndFill();
            Globals.gIniPath = Globals.goLogAndIniServices.GetAlternateIniLocation();
            Globals.gSCALE_POINTS = 1;
            Globals.gSCALE_FONTS = 1;
        }

        /// <summary>Where the document was written: the machine's name.</summary>
        private string GetLocalID()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// Every symbol of this host is in the display's Symbols collection, so there are no
        /// others to gather between the layers.
        /// </summary>
        private void NonPBSymbol(ref Display oDisplay)
        {
        }

        /// <summary>
        /// True when the display holds a symbol of that name (inside composites too) and the
        /// document has no element for it yet.
        /// </summary>
        private bool IsSymbolInDisplay(ref Display oDisplay, ref IXMLDOMElement oRootElem, ref string sSymbolName)
        {
            return GetSymbol(ref oDisplay, ref sSymbolName) != null && oRootElem.selectSingleNode("//*[@id=" + (Strings.InStr(sSymbolName, "'") > 0 ? "\"" + sSymbolName + "\"" : "'" + sSymbolName + "'") + "]") == null;
        }

        /// <summary>
        /// Writes the display to an SVG file: the display space, its symbols, layers, datasets and
        /// code modules; images go beside the file. Shows the error summary when something could
        /// not be written; false when the document is not usable.
        /// </summary>
        public bool SaveAsSvg(Display oDisplay, string sFileName)
        {
            Globals.App = oDisplay.Application;
            if (!TestAndSetupApplicationEnvironment())
                return false;
            Services oServices = Globals.goLogAndIniServices;
            oServices.WorkBookName = sFileName;
            oServices.SvgFolderPath = sFileName;
            bool bJustReference = false;
            string sName = sFileName;
            oServices.GetPbDisplayName(ref sName, ref bJustReference);

            Frame oFrame = new Frame();
            int lBackground = oDisplay.BackgroundColor;
            string sHeader = SVG_BASE_HEADER1 + SVG_BASE_HEADER2 + SVG_BASE_HEADER3 + SVG_BASE_HEADER4 + SVG_BASE_HEADER5;
            sHeader = Strings.Replace(sHeader, "DisplayWidth", Conversions.ToString(oDisplay.ViewWidth));
            sHeader = Strings.Replace(sHeader, "DisplayHeight", Conversions.ToString(oDisplay.ViewHeight));
            sHeader = Strings.Replace(sHeader, "xxyyzz", oFrame.GetSvgX(oDisplay.ViewLeft) + " " + oFrame.GetSvgY(oDisplay.ViewTop) + " " + Conversions.ToString(oDisplay.ViewWidth) + " " + Conversions.ToString(oDisplay.ViewHeight));
            sHeader = Strings.Replace(sHeader, "rrggbb", Globals.goLineStyle.GetSvgColor(ref lBackground));
            DOMDocument30 oDoc = new DOMDocument30();
            oDoc.loadXML(sHeader);

            bool bSimple = false;
            GenSvgDisplaySpace(ref oDoc, ref oDisplay, ref bSimple);
            ProcessPBSymbols(ref oDisplay, ref oDoc);
            ProcessPBLayers(ref oDisplay, ref oDoc);
            new PbDataset().CreateDatasetNodes(ref oDisplay, ref oDoc);
            ProcessPBVBA(ref oDisplay, ref oDoc);
            oDoc.save(sFileName);

            bool bOK = IsDocOK2Use();
            string sPrefix = "";
            DisplayErrorSummary(ref sPrefix);
            return bOK;
        }

        /// <summary>
        /// Reads an SVG file (or URL) into the display: its display space, layers, datasets, code
        /// modules and symbols, then the layers' states and the display style. displayMode is
        /// Services.DisplayMode's: 0 asks about unknown tags, 1 is silent. Shows the error summary
        /// when something could not be read; false when the file could not be loaded or the
        /// document is not usable.
        /// </summary>
        public bool OpenSvg(string sFileName, Display oDisplay, short displayMode)
        {
            Globals.App = oDisplay.Application;
            if (!TestAndSetupApplicationEnvironment())
                return false;
            Services oServices = Globals.goLogAndIniServices;
            oServices.DisplayMode = displayMode;
            oServices.WorkBookName = sFileName;
            oServices.SvgFolderPath = sFileName;
            bool bJustReference = false;
            string sName = sFileName;
            oServices.GetPbDisplayName(ref sName, ref bJustReference);

            MSXML2.DOMDocument oDOM = null;
            if (!LoadXMLFileIntoDOM(sFileName, ref oDOM))
                return false;
            GetTransformDataObj(oDOM.namespaces);
            SetViewPort(ref oDOM, ref oDisplay);

            IXMLDOMNode oRootNode = oDOM.documentElement;
            // The export writes the display's background as the root element's fill.
            Globals.goLineStyle.AddFillColor(SymbolBase.Attribute(oRootNode, Globals.ATTRIB_FILL_COLOR));
            foreach (IXMLDOMNode tempLoopVar_oNode in oRootNode.childNodes)
            {
                IXMLDOMNode oNode = tempLoopVar_oNode;
                string sPbType = Conversions.ToString(oNode.attributes?.getNamedItem("PB:Type")?.nodeValue) ?? "";
                if (sPbType == Conversions.ToString(Globals.SYMBOL_TYPE_HAS_DEFAULTS))
                    GetSvgDisplaySpace(ref oNode, ref oDisplay);
                else if (oNode.nodeName == "PB:Layer")
                    new svgLayer().RecreatePbLayer(ref oDisplay, ref oNode);
                else if (oNode.nodeName == "PB:Dataset")
                    new PbDataset().CreatePbDataset(ref oNode, ref oDisplay);
                else if (oNode.nodeName == PB_ELEMENT_VBACODE)
                    AddComponents(ref oDisplay, ref oNode);
                else
                    ConvertSvgSymbol2PB(ref sPbType, ref oNode, ref oDisplay);
            }

            ActivateLayers(ref oDisplay, ref oRootNode);
            Globals.goLineStyle.SetPBDisplayStyle(ref oDisplay);
            bool bOK = IsDocOK2Use();
            string sPrefix = "";
            DisplayErrorSummary(ref sPrefix);
            return bOK;
        }

        /// <summary>
        /// Adds each module of the PB:VBACode node (standard modules, classes, forms, display
        /// objects) to the display's code project, with the code of its CDATA section.
        /// </summary>
        private void AddComponents(ref Display oDisplay, ref IXMLDOMNode oVBANode)
        {
            var oVBProject = (VBProject)NewLateBinding.LateGet(oDisplay.Application.VBE, null, "VBProjects", new object[] { 1 }, null, null, null);
            foreach (IXMLDOMNode oGroup in oVBANode.childNodes)
            {
                short iComponentType;
                switch (oGroup.nodeName)
                {
                    case PB_ELEMENT_STDMODULES: iComponentType = (short)vbext_ComponentType.vbext_ct_StdModule; break;
                    case PB_ELEMENT_CLASSES: iComponentType = (short)vbext_ComponentType.vbext_ct_ClassModule; break;
                    case PB_ELEMENT_FORMS: iComponentType = (short)vbext_ComponentType.vbext_ct_MSForm; break;
                    default: iComponentType = vbext_ct_DisplayObject; break;
                }
                foreach (IXMLDOMNode oSection in oGroup.childNodes)
                {
                    string sComponentName = Conversions.ToString(oSection.attributes.getNamedItem("PB:Name").nodeValue);
                    AddComponent(ref oVBProject, ref iComponentType, ref sComponentName);
                    IXMLDOMNode oCode = oSection.firstChild;
                    if (oCode != null)
                    {
                        foreach (VBComponent oComponent in oVBProject.VBComponents)
                            if (oComponent.Name == sComponentName)
                                oComponent.CodeModule.AddFromString(oCode.text);
                    }
                }
            }
        }
    }
}
