/*
 * Turns a value symbol into an SVG text element and back. CreateSvgNode reads the symbol's frame,
 * places a text element from the frame and the font, tags it with the point name and persist
 * string, and passes the current value to AddTextLine before the shared base pass and rotation.
 * CreatePBSymbol rebuilds font, placement and tag from a node. AddTextLine depends on m_HasTspans
 * and m_LastLineCtr carried across calls, so m_HasTspans is cleared before each element's first
 * line.
 */
using PBObjLib;
using Microsoft.VisualBasic;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using MSXML2;
using Microsoft.VisualBasic.CompilerServices;




namespace SvgConverter
{
    [ProgId("SvgConverter.SymbolValue")]
	[Guid("92a36668-ed6c-4caf-8ab0-7ddb592673ab")]
	public class SymbolValue : _SymbolBase
	{
		// base classes
		_SymbolBase oSymbolBase;
		/// <summary>
		/// oFrame is filled by ExtractSvgProperties when exporting and passed to PlaceText when
		/// importing, so both directions share this instance's frame state.
		/// </summary>
		Frame oFrame;
		private const short PB_DISPLAY_TOP = 1;
		private const short PB_DISPLAY_LEFT = 3;
		private const short PB_DISPLAY_RIGHT = 5;
		private const short PB_DISPLAY_BOTTOM = 7;
		private const short PB_DISPLAY_NONE = 9;

		// store these for each instance
		private int mlIconX;
		private int mlIconY;
		private short mTagInfoType;

		/// <summary>
		/// Tells AddTextLine whether the element already holds its first line; m_LastLineCtr lets a
		/// tspan whose line number equals the previous call's skip getting x and y.
		/// </summary>
		private bool m_HasTspans;
		private short m_LastLineCtr;

		public SymbolValue() : base()
		{
			//base construct
			oSymbolBase = new SymbolBase();
			//Frame construct
			oFrame = new Frame();
		}


		/// <summary>
		/// The first call after m_HasTspans is cleared writes the text and PBD:Property directly on
		/// oElem; later calls append a tspan child instead. A tspan with iLineCtr above 1 that
		/// differs from the last call copies the element's x and takes a y of the element's y minus
		/// round(nDisp * (iLineCtr - 1) * 0.75): with nDisp 12 and iLineCtr 3, 18 is subtracted.
		/// </summary>
		private bool AddTextLine(ref string sText, ref DOMDocument30 oDoc, ref IXMLDOMElement oElem, ref short iLineCtr, ref float nDisp, ref string sProperty)
		{
			bool AddTextLineRet = default;
			if (m_HasTspans == false)
			{
				Globals.goDomServices.AddPbAttributeToElement(oElem, "PBD:Property", sProperty, "urn:osisoft-com-data");
				oElem.text = sText;
				m_HasTspans = true;
				if (Operators.CompareString(sProperty, "value", false) == 0)
				{
					Conversions.ToSingle(Globals.LocalizedDecimalNumber(Conversions.ToString(oElem.getAttribute("font-size"))));
				}
			}
			else
			{
				// multiline
				IXMLDOMElement oTspan = oDoc.createElement("tspan");
				Globals.goDomServices.AddPbAttributeToElement(oTspan, "PBD:Property", sProperty, "urn:osisoft-com-data");
//The converted font size is never used.
				Conversions.ToSingle(Globals.LocalizedDecimalNumber(Conversions.ToString(oElem.getAttribute("font-size"))));
//Insert test for any tspan beyond the first.
				if (iLineCtr > 1 & iLineCtr != m_LastLineCtr)
				{
					int yNext = Conversions.ToInteger(Operators.SubtractObject(oElem.attributes.getNamedItem("y").nodeValue, checked((int) System.Math.Round(nDisp  *  (iLineCtr - 1)  *  0.75d))));
					oTspan.setAttribute("y", yNext);
					int xNext = Conversions.ToInteger(oElem.attributes.getNamedItem("x").nodeValue);
					oTspan.setAttribute("x", xNext);
				}

				oTspan.text = sText;
				oElem.appendChild(oTspan);

//Save the value of iLineCtr to test the next time through this loop.  Each line after the first is displaced appropriately.
				m_LastLineCtr = iLineCtr;

			}
			return AddTextLineRet;
		}

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // The value as text, with its tag (PBD:PtTagName) and persist string.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("text");
            oElem.setAttribute("x", oFrame.Left);
            // y is the frame top plus the font size times VCENTER_FONTS_N_RECTANGLE times 4/3,
            // rounded to an integer.
            oElem.setAttribute("y", oFrame.Top + (int)Math.Round(oPbSymbol.Font.Size * Globals.VCENTER_FONTS_N_RECTANGLE * 4 / 3));
            SymbolBase.SetFont(oElem, oPbSymbol);
            string sTag = oPbSymbol.GetTagName(1);
            Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_PT_TAG_NAME, sTag, Globals.URI_PROCESS_BOOK_DATA);
            Globals.AddPersistStr(sTag, oElem);
            object vDate, vStatus;
            string sText = Conversions.ToString(oPbSymbol.GetValue(out vDate, out vStatus));
            short iLineCtr = 1;
            float nDisp = oPbSymbol.Font.Size;
            string sProperty = Globals.PBD_PROPERTY_IS_TAG_VALUE;
            // Cleared here so AddTextLine puts this value in the element's own text rather than in
            // a tspan.
            m_HasTspans = false;
            AddTextLine(ref sText, ref oDoc, ref oElem, ref iLineCtr, ref nDisp, ref sProperty);
            // The base pass and the rotation both run on the finished element before it is
            // attached to oPElem.
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            // The value's tag comes through its persist string; the text shown is not kept.
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolValue, oNode);
            SymbolBase.GetFont(oNode, oSymbol);
            SymbolBase.PlaceText(oNode, oSymbol, oFrame);
            string sTag = SymbolBase.TagOf(oNode);
            // SetTagName runs only for a non-empty tag, so an untagged node yields a value symbol
            // with no tag set.
            if (sTag.Length > 0)
                ((PBSymLib.Value)oSymbol).SetTagName(sTag);
            return oSymbol;
        }
    }
}
