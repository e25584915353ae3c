using MSXML2;
using PBObjLib;

namespace SvgConverter
{
    /// <summary>
    /// What every symbol handler does: write a host symbol as an SVG node under a parent element,
    /// and create a host symbol from an SVG node.
    /// </summary>
    public interface _SymbolBase
    {
        void CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol);

        Symbol CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols);
    }
}
