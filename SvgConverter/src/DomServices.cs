/*
 * Copies symbol data from a PBObjLib display into an MSXML DOM, as attributes and child elements
 * in the "urn:osisoft-com-pb" namespace, and reads it back. Attributes go through
 * AddPbAttributeToElement. setNamedValues packs a named-value collection into one attribute, and
 * SymbolLayers lists a symbol's layers in a PB:Layers child. restoreNamedValues and
 * AddSymbol2Layers undo these steps. AddSymbol2Layers links layers to the display's last symbol,
 * so that symbol must be added first.
 */
using PBObjLib;
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
namespace SvgConverter
{
	[Guid("E2A21267-DD25-4604-877F-1B27CEC57ADC")]
	[ProgId("SvgConverter.DomServices")]
	public class DomServices
	{
		/// <summary>
		/// Adds an attribute to an element (oElem) that has the specified name,
		/// uri and value.
		/// </summary>
		public void AddPbAttributeToElement(MSXML2.IXMLDOMElement oElem, string sAttributeName, string sAttributeValue, string sURI = "urn:osisoft-com-pb")
		{
			var oAttr = (MSXML2.IXMLDOMAttribute) new MSXML2.DOMDocument30().createNode(MSXML2.tagDOMNodeType.NODE_ATTRIBUTE, sAttributeName, sURI);

			// The match is case-sensitive, so only this exact name gets a lowercased value. Every
			// other value goes through BoolString_EN.
			if (Operators.CompareString(sAttributeName, "PBD:PtTagName", TextCompare: false) == 0)
			{
				oAttr.nodeValue = Strings.LCase(sAttributeValue);
			}
			else
			{
				oAttr.nodeValue = Globals.BoolString_EN(sAttributeValue);
			}
			
			oElem.attributes.setNamedItem(oAttr);
		}

		public void setNamedValues(MSXML2.IXMLDOMElement oElem, PBObjLib.PBNamedValues callNamedValues)
		{
			if (callNamedValues.Count != 0)
			{
				string asValue = "";
				
				{
					var forEndTemp = callNamedValues.Count;
					// Items are read from 1 to Count. Each pair ends with a space, which RTrim
					// removes from the last one, so two pairs give "n1,v1 n2,v2".
					for (int i = 1; i <= forEndTemp; i++)
						asValue = Conversions.ToString((asValue + Globals.CleanString(callNamedValues.Item(i).Name) + "," + Globals.CleanString(Conversions.ToString(callNamedValues.Item(i).Value)) + " "));
				}
				AddPbAttributeToElement(oElem, "PB:NamedValues", Strings.RTrim(asValue), "urn:osisoft-com-pb");
			}
		}

		public bool SymbolLayers(PBObjLib.Symbol oPbSymbol, MSXML2.IXMLDOMElement oSymElem)
		{
			bool bReturn = default;
			
			PBObjLib.Layer oLayer;
			MSXML2.IXMLDOMElement oElem;
			MSXML2.IXMLDOMElement oElem2;
            
            // The result is true when the symbol has no layers or at least one visible layer. When
            // every layer is hidden, the symbol element is hidden too.
            if (oPbSymbol.Layers.Count > 0)
			{
				oElem = (MSXML2.IXMLDOMElement) oSymElem.ownerDocument.createNode(MSXML2.tagDOMNodeType.NODE_ELEMENT, "PB:Layers", "urn:osisoft-com-pb");

				foreach (Layer currentOLayer in oPbSymbol.Layers)
				{
                    oLayer = currentOLayer;
                    oElem2 = (MSXML2.IXMLDOMElement)oSymElem.ownerDocument.createNode(MSXML2.tagDOMNodeType.NODE_ELEMENT, "PB:Layer", "urn:osisoft-com-pb");
                    // AddSymbol2Layers reads the layer back from this "id" attribute, not from
                    // PB:Name.
                    oElem2.setAttribute("id", oLayer.Name);
                    Globals.goDomServices.AddPbAttributeToElement(oElem2, "PB:Name", oLayer.Name, "urn:osisoft-com-pb");
                    if (oLayer.Visible)
                    {
                        bReturn = true;
                    }
                    oElem.appendChild(oElem2);
				}

				if (!bReturn)
				{
					oSymElem.setAttribute("style", "visibility:hidden");
				}
				
				oSymElem.appendChild(oElem);
			}
			else
			{
				bReturn = true;
			}
			
			return bReturn;
		}

		/// <summary>
		/// The inverse of setNamedValues: each space-separated "name,value" pair of the list is
		/// decoded with UnCleanString and added to the collection.
		/// </summary>
		public void restoreNamedValues(PBObjLib.PBNamedValues callNamedValues, string sValues)
		{
			foreach (string sPair in Strings.Split(Strings.Trim(sValues), " "))
			{
				// InStr is 1-based and returns 0 when there is no comma, so such pairs, including
				// the empty item from an empty list, are skipped. The split is at the first comma,
				// so "a,1,2" gives name "a" and value "1,2".
				int iComma = Strings.InStr(sPair, ",");
				if (iComma > 0)
					callNamedValues.Add(Globals.UnCleanString(Strings.Left(sPair, iComma - 1)), Globals.UnCleanString(Strings.Mid(sPair, iComma + 1)));
			}
		}

		/// <summary>
		/// The symbol the element stands for (the display's last one) joins each layer its
		/// PB:Layers child names; a layer the display does not have yet is added.
		/// </summary>
		public void AddSymbol2Layers(PBObjLib.Display oDisplay, MSXML2.IXMLDOMElement oElem)
		{
			MSXML2.IXMLDOMNodeList oLayers = oElem.selectNodes("PB:Layers/PB:Layer");
			if (oLayers.length == 0)
				return;
			PBObjLib.Symbol oSymbol = oDisplay.Symbols.Item(oDisplay.Symbols.Count);
			foreach (MSXML2.IXMLDOMElement oLayerElem in oLayers)
			{
				string sName = Conversions.ToString(oLayerElem.getAttribute("id"));
				// When the lookup by name gives null, a layer with that name is created on the
				// display.
				PBObjLib.Layer oLayer = oDisplay.Layers.Item(sName) ?? ((IDualLayers)oDisplay.Layers).Add(sName, System.Reflection.Missing.Value);
				oLayer.LayerSymbols.Add(oSymbol);
			}
		}
	}
}
