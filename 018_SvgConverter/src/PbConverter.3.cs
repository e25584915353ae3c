using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;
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
            Globals_Renamed.goLogAndIniServices = new Services();
            Globals_Renamed.goLineStyle = new LineAndFill();
            Globals_Renamed.gIniPath = Globals_Renamed.goLogAndIniServices.GetAlternateIniLocation();
            Globals_Renamed.gSCALE_POINTS = 1;
            Globals_Renamed.gSCALE_FONTS = 1;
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
            Globals_Renamed.App = oDisplay.Application;
            if (!TestAndSetupApplicationEnvironment())
                return false;
            Services oServices = Globals_Renamed.goLogAndIniServices;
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
            sHeader = Strings.Replace(sHeader, "rrggbb", Globals_Renamed.goLineStyle.GetSvgColor(ref lBackground));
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
    }
}
