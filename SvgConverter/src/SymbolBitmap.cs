/*
 * Converts an image symbol into an SVG image element that links to a saved image file, and
 * rebuilds an image symbol from such an element. CreateSvgNode copies the frame's box and has
 * ProcessImage save the picture as PNG under a generated name. That name, without its folder,
 * becomes the element's xlink:href. ProcessImage maps the format code to an extension and calls
 * the symbol's SaveAs by late binding, reading back any format change SaveAs makes. CreatePBSymbol
 * resolves the link against the SVG folder and loads the file into the new symbol, logging the
 * issue when the file is missing.
 */
using PBObjLib;
using MSXML2;
using System;
using System.Runtime.InteropServices;
using OSIsoft.PB.Utilities;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
    [Guid("B8F288B9-8A06-4263-9399-D61E2E1096FA")]
    [ProgId("SvgConverter.SymbolBitmap")]
    public class SymbolBitmap : _SymbolBase
    {
        #region Module Variables

        private _SymbolBase oSymbolBase;
        private Frame oFrame;

        #endregion Module Variables

        #region Local Constants
		// ATTRIBUTES
        private const string ATTRIB_PB_SIZING = "PB:ImageSizing";
        private const string ATTRIB_PB_SAVE_FORMAT = "PB:ImageOriginalFormat";
        private const string ATTRIB_PB_IMAGE_INDEX = "PB:ImageIndex";
        private const string ATTRIB_PB_LINKED = "PB:Linked";
        private const string ATTRIB_PB_IMAGE_TYPE = "PB:ImageType";
        private const string ATTRIB_ASPECT_RATIO = "preserveAspectRatio";

        // ELEMENTS
        private const string ELEMENT_PB_IMAGE_LIST = "PB:ImageList";
        private const string ELEMENT_PB_IMAGE_LIST_ITEM = "PB:ImageListItem";
        private const string ATTRIB_PB_FILE_HREF = "PB:filehref";
        private const string IMAGE_EMBEDDED = "Embedded";
        #endregion Local Constants
        #region Construction

        public SymbolBitmap()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }
        #endregion Construction

        #region Methods

        /// <summary>
        /// A name is generated only when sImagePathAndName is null or empty, which VB string
        /// functions treat alike. The result is the workbook name, symbol name, counter and
        /// extension. For example, workbook "Plant", symbol "Bmp1", counter 1 and format 5 give
        /// "Plant_Bmp1_1.png". A name passed in is left unchanged and nothing is saved.
        /// </summary>
        private void ProcessImage(ref object oPBSymbolOrImage, string sSymbolName, ref int lFormat, ref string sImagePathAndName, [Optional, DefaultParameterValue((short)1)] ref short iImageCounter)
        {
            // build the image file name and save the image
            bool bTemp = false;
            string sExtension;

            if (Strings.StrComp(sImagePathAndName, null, CompareMethod.Text) == 0)
            {
                sImagePathAndName = Strings.Trim(Globals.goLogAndIniServices.WorkBookName);
                if (sImagePathAndName == "")
                    sImagePathAndName = DateAndTime.Now.ToString("HHmmss");
                bTemp = true;
            }

            switch (lFormat)
            {
                case 1:
                    sExtension = ".bmp"; // Bitmap (.bmp)
                    break;
                case 3:
                    sExtension = ".cur"; // Cursor (.cur)
                    break;
                case 2:
                    sExtension = ".ico"; // Icon (.ico)
                    break;
                case 0:
                    sExtension = ".jpg"; // JPEG (.jpg)
                    break;
                case 5:
                    sExtension = ".png"; // PNG (.png)
                    break;
                case 6:
                    sExtension = ".tif"; // TIFF (.tif)
                    break;
                case 4:
                    sExtension = ".wmf"; // WMF (.wmf)
                    break;
                default:
                    {
                        // An unknown format code is rewritten to 0 through the ref parameter and
                        // saved as .jpg.
                        lFormat = 0; //kJPEG
                        sExtension = ".jpg";
                        break;
                    }
            }
            if (bTemp)  // generate file name
            {
                sImagePathAndName += "_" + sSymbolName + "_" + Conversions.ToString(iImageCounter) + sExtension; // add counter and extension
                object[] oSaveArgs;
                bool[] oArgsAreByRef;
                if (!string.IsNullOrEmpty(Globals.goLogAndIniServices.SvgFolderPath))
                {
                    oSaveArgs = new object[] { Globals.goLogAndIniServices.SvgFolderPath + sImagePathAndName, lFormat, true };
                    // Only the format argument is marked by-ref, so SaveAs may change it; LateCall
                    // copies the change back, and the next line stores it in lFormat.
                    oArgsAreByRef = new bool[] { false, true, false };
                    NewLateBinding.LateCall(oPBSymbolOrImage, null, "SaveAs", oSaveArgs, null, null, oArgsAreByRef, true);
                    if (oArgsAreByRef[1])
                        lFormat = Conversions.ToInteger(oSaveArgs[1]);
                }
                else
                {
                    // save the image file within the project directory for graphic
                    oSaveArgs = new object[] { SvgConverter.My.MyProject.Application.Info.DirectoryPath + @"\" + sImagePathAndName, lFormat, true };
                    oArgsAreByRef = new bool[] { false, true, false };
                    NewLateBinding.LateCall(oPBSymbolOrImage, null, "SaveAs", oSaveArgs, null, null, oArgsAreByRef, true);
                    if (oArgsAreByRef[1])
                        lFormat = Conversions.ToInteger(oSaveArgs[1]);
                }
            }
        }

        #endregion Methods

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // The image is saved beside the .svg (or in the converter's folder) and linked by name.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("image");
            oElem.setAttribute("x", oFrame.Left);
            oElem.setAttribute("y", oFrame.Top);
            oElem.setAttribute("width", oFrame.Width);
            oElem.setAttribute("height", oFrame.Height);
            object oImage = oPbSymbol;
            // Format 5 saves PNG. The counter is fixed at 1, so symbols with the same name in one
            // workbook get the same file name.
            int lFormat = 5;
            string sImagePathAndName = null;
            short iImageCounter = 1;
            ProcessImage(ref oImage, oPbSymbol.Name, ref lFormat, ref sImagePathAndName, ref iImageCounter);
            // The link is the bare file name, which CreatePBSymbol resolves against the SVG
            // folder.
            Globals.goDomServices.AddPbAttributeToElement(oElem, "xlink:href", sImagePathAndName, Globals.URI_XLINK);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            // The picture is read from the file the link names, beside the .svg when relative; a
            // missing file is logged instead.
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolBitmap, oNode);
            oFrame.CreateCoordinateArray(oNode);
            SymbolBase.PlaceOnBox(oSymbol, oFrame);
            string sImage = Conversions.ToString(((IXMLDOMElement)oNode).getAttribute("xlink:href"));
            if (sImage != null)
            {
                // A relative link is joined to the SVG folder setting, and a rooted path is used
                // as it is.
                if (!System.IO.Path.IsPathRooted(sImage))
                    sImage = Globals.goLogAndIniServices.SvgFolderPath + sImage;
                if (!Globals.FileExist(sImage))
                {
                    string sLocation = "SymbolBitmap:CreatePBSymbol", sIssueType = Globals.LOG_SECTION_MISSING_FILE, sDetails = "", sExtra = "";
                    bool bShow = true;
                    // LogIssue takes every argument by ref, so the values are held in locals
                    // first.
                    Globals.goLogAndIniServices.LogIssue(ref sLocation, ref sIssueType, ref sImage, ref sDetails, ref bShow, ref sExtra);
                }
                else
                    NewLateBinding.LateCall(oSymbol, null, "Load", new object[] { sImage }, null, null, null, true);
            }
            return oSymbol;
        }
    }
}
