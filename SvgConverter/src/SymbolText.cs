/*
 * Converts a text symbol between the symbol model and an SVG text element in both directions.
 * CreateSvgNode fills the shared frame from the symbol, builds the element, writes the font and
 * contents, then hands it to the shared base and rotation step before attaching it to the parent.
 * CreatePBSymbol goes the other way, reading font, position and contents back from the node. The
 * one frame object is reused by every call, so it must be filled before it is read.
 */
using Microsoft.VisualBasic.CompilerServices;
using PBObjLib;
using MSXML2;
using Microsoft.VisualBasic;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace SvgConverter
{
    /// <summary>
    /// Registered for COM under this ProgId and Guid; changing either breaks existing
    /// registrations.
    /// </summary>
    [ProgId("SvgConverter.SymbolText")]
	[Guid("16141fe3-cceb-4c86-9a8a-91efd8c9044b")]
	public class SymbolText : _SymbolBase
	{

		// base classes
		_SymbolBase oSymbolBase;
		Frame oFrame;

		public SymbolText() : base()
		{
			//base construct
			oSymbolBase = new SymbolBase();
			//Frame construct
			oFrame = new Frame();

		}

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // The baseline sits one font height below the top, inside the symbol.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("text");
            oElem.setAttribute("x", oFrame.Left);
            // Rounds the font size times the shared centering factor times 4/3 to whole units
            // before adding it to the frame top.
            oElem.setAttribute("y", oFrame.Top + (int)Math.Round(oPbSymbol.Font.Size * Globals.VCENTER_FONTS_N_RECTANGLE * 4 / 3));
            SymbolBase.SetFont(oElem, oPbSymbol);
            oElem.text = ((PBSymLib.Text)oPbSymbol).Contents;
            Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_FONT_NAME, oPbSymbol.Font.Name, Globals.URI_PROCESS_BOOK);
            Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_FONT_SIZE, Conversions.ToString(oPbSymbol.Font.Size), Globals.URI_PROCESS_BOOK);
            // The shared base writes its attributes first, then rotation is applied to the
            // finished element, and only then is it appended.
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolText, oNode);
            SymbolBase.GetFont(oNode, oSymbol);
            SymbolBase.PlaceText(oNode, oSymbol, oFrame);
            ((PBSymLib.Text)oSymbol).Contents = oNode.text;
            return oSymbol;
        }
    }
}
