/*
 * Converts a toolbox symbol to and from SVG. Export writes a group holding the symbol's frame,
 * tagged with a toolbox handle attribute, then adds the shared attributes and rotation. Import
 * creates a toolbox-type symbol and sizes it from a rect child, or from the node itself when there
 * is none. The handle attribute is written but never read back on import.
 */
using PBObjLib;
using MSXML2;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace SvgConverter
{
    /// <summary>
    /// Registered for COM under this ProgId and Guid; changing either breaks existing
    /// registrations.
    /// </summary>
    [ProgId("SvgConverter.SymbolToolBox")]
	[Guid("5f9a2639-90f4-45af-acbb-53a83c61cae6")]
	public class SymbolToolBox : _SymbolBase
	{
		private const short pbSymbolTBSymbol = 16;
		private const short pbTBFileTypeJPEG = 4;

		// base classes
		_SymbolBase oSymbolBase;
		Frame oFrame;


		public SymbolToolBox() : base()
		{
			//base construct
			oSymbolBase = new SymbolBase();
			//Frame construct
			oFrame = new Frame();

		}

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // A toolbox symbol is kept as its frame with the shared attributes.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("g");
            SymbolBase.AddFrame(oDoc, oElem, oFrame, oPbSymbol, true);
            // Always writes the constant 16, whatever symbol is being exported.
            Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_TOOLBOX_HANDLE, Conversions.ToString(pbSymbolTBSymbol), Globals.URI_PROCESS_BOOK);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolTBSymbol, oNode);
            // The XPath matches only a direct child rect; without one, the group's own coordinates
            // are used.
            IXMLDOMNode oFrameNode = oNode.selectSingleNode("rect") ?? oNode;
            oFrame.CreateCoordinateArray(oFrameNode);
            SymbolBase.PlaceOnBox(oSymbol, oFrame);
            return oSymbol;
        }
    }
}
