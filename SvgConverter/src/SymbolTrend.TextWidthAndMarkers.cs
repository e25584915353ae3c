using System;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;

namespace SvgConverter
{
	public partial class SymbolTrend
	{
		/// <summary>The width of the text in the trend's font (points as pixels), scaled by gSCALE_FONTS.</summary>
		private int GetTextWidth(ref PBSymLib.Trend oTrend, ref string sText)
		{
			PBObjLib.IDualFont oFont = ((PBObjLib.Symbol)oTrend).Font;
			using (var oDrawFont = new Font(oFont.Name, Math.Max(1, oFont.Size), GraphicsUnit.Pixel))
			using (var oGraphics = Graphics.FromImage(new Bitmap(1, 1)))
				return (int)Math.Round(oGraphics.MeasureString(sText, oDrawFont).Width * Globals.gSCALE_FONTS);
		}

		private void SetXYAtts(ref IXMLDOMElement oElem, string sX, string sY)
		{
			oElem.setAttribute("x", Globals.svgDecimalNumber(sX));
			oElem.setAttribute("y", Globals.svgDecimalNumber(sY));
		}

		/// <summary>
		/// A trace's marker: a small square of the trace's pen style centred on (fX, fY), with the
		/// id prefix_Marker_n; bFlag tells that a marker was made.
		/// </summary>
		private IXMLDOMNode CreateAMarker(ref string sPrefix, ref PBSymLib.TrendElement oTrendElem, ref short iTraceNumber, ref double fX, ref double fY, ref IXMLDOMDocument2 oDoc, ref bool bFlag, ref object oOption)
		{
			IXMLDOMElement oMarker = oDoc.createElement("rect");
			oMarker.setAttribute("id", sPrefix + "_Marker_" + Conversions.ToString(iTraceNumber));
			SetXYAtts(ref oMarker, Conversions.ToString(fX - MARKER_WIDTH / 2.0), Conversions.ToString(fY - MARKER_WIDTH / 2.0));
			oMarker.setAttribute("width", MARKER_WIDTH);
			oMarker.setAttribute("height", MARKER_WIDTH);
			if (msPenStyls != null && iTraceNumber < msPenStyls.Length)
				oMarker.setAttribute("style", msPenStyls[iTraceNumber]);
			bFlag = true;
			return oMarker;
		}
	}
}
