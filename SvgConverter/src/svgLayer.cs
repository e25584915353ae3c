/*
 * Converts display layers to and from PB:Layer elements. CreateLayerNode writes a layer's name as
 * the id, a PB:Type of 58, its active, locked and visible flags, and its named values.
 * RecreatePbLayer adds a layer named by the element's trimmed id to the display, restores only its
 * named values and leaves it inactive.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SvgConverter
{
    [Guid("8844980C-E914-46FE-BBB6-ECB6FB11FD35")]
    [ProgId("SvgConverter.svgLayer")]
    public class svgLayer
    {
        /// <summary>
        /// Returns null when the node has no id, and adds no layer in that case.
        /// </summary>
        public Layer RecreatePbLayer(ref Display oDisplay, ref IXMLDOMNode oNode)
        {
            Layer RecreatePbLayer = default;
            IXMLDOMAttribute sValue = (IXMLDOMAttribute)oNode.attributes.getNamedItem("id");
            if (sValue is object)
            {
                string sLayerName = Strings.Trim(Conversions.ToString(sValue.nodeValue));
                Layer newLayer = ((IDualLayers)oDisplay.Layers).Add(sLayerName, Missing.Value);
                // The new layer is made inactive whatever PB:Active says.
                newLayer.Active = false;
                sValue = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:NamedValues");
                if (sValue is object)
                {
                    Globals.goDomServices.restoreNamedValues(newLayer.NamedValues, Conversions.ToString(sValue.nodeValue));
                }

                RecreatePbLayer = newLayer;
            }

            return RecreatePbLayer;
        }

        /// <summary>
        /// Builds the element without attaching it, so the caller places the returned element in
        /// the document.
        /// </summary>
        public IXMLDOMElement CreateLayerNode(ref DOMDocument30 oSvgDoc, ref Layer oPbLayer)
        {
            IXMLDOMElement CreateLayerNode = default;
            var oLayer = (IXMLDOMElement)oSvgDoc.createNode(tagDOMNodeType.NODE_ELEMENT, "PB:Layer", "urn:osisoft-com-pb");
            oLayer.setAttribute("id", oPbLayer.Name);
            Globals.goDomServices.AddPbAttributeToElement(oLayer, "PB:Type", Conversions.ToString(58), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oLayer, "PB:Active", Conversions.ToString(oPbLayer.Active), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oLayer, "PB:Locked", Conversions.ToString(oPbLayer.Locked), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oLayer, "PB:Visible", Conversions.ToString(oPbLayer.Visible), "urn:osisoft-com-pb");
            Globals.goDomServices.setNamedValues(oLayer, oPbLayer.NamedValues);
            CreateLayerNode = oLayer;
            return CreateLayerNode;
        }
    }
}
