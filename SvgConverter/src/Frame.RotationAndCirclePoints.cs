using System;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
	public partial class Frame
	{
		/// <summary>
		/// Gives the symbol that ExtractSvgProperties unrotated its rotation back; nothing happens
		/// when no symbol was unrotated, or when it was already given back.
		/// </summary>
		internal void FinalRotate()
		{
			if (moSymbol != null)
			{
				moSymbol.Rotation = wPbSymbolRotation;
				moSymbol = null;
			}
		}

		/// <summary>
		/// The rotation of an arc from its endpoints (start point, end point, centre): the angle in
		/// whole degrees (0 to 359, counter-clockwise as the display's y grows upward) of the start
		/// point around the centre. Without a centre it is 0.
		/// </summary>
		internal short ComputeArcRotation(PBSymLib.Endpoints svgEndpoints2)
		{
			if (svgEndpoints2 == null || svgEndpoints2.Count < 3)
				return 0;
			double fAngle = Math.Atan2(svgEndpoints2.Item(1).y - svgEndpoints2.Item(3).y, svgEndpoints2.Item(1).x - svgEndpoints2.Item(3).x) * 180 / PI;
			return (short)((Math.Round(fAngle) % 360 + 360) % 360);
		}

		/// <summary>
		/// The endpoint table of a circle or ellipse: row 1 holds the centre (cx, cy) in columns
		/// COLUMN_X and COLUMN_Y and the radii (r, or rx and ry) in COLUMN_RX and COLUMN_RY. The
		/// bounding size is kept in lWidth and lHeight, scaled by gSCALE_POINTS.
		/// </summary>
		private object BuildArray4Circles(MSXML2.IXMLDOMNode oNode)
		{
			var vrgPoints = new object[2, COLUMN_RY + 1];
			string sRX = Value(oNode, "rx") ?? Value(oNode, "r") ?? "0";
			string sRY = Value(oNode, "ry") ?? Value(oNode, "r") ?? "0";
			vrgPoints[1, COLUMN_X] = Value(oNode, "cx") ?? "0";
			vrgPoints[1, COLUMN_Y] = Value(oNode, "cy") ?? "0";
			vrgPoints[1, COLUMN_RX] = sRX;
			vrgPoints[1, COLUMN_RY] = sRY;
			lWidth = (int)Math.Round(2 * Conversions.ToDouble(Globals.LocalizedDecimalNumber(sRX)) * Globals.gSCALE_POINTS);
			lHeight = (int)Math.Round(2 * Conversions.ToDouble(Globals.LocalizedDecimalNumber(sRY)) * Globals.gSCALE_POINTS);
			return vrgPoints;
		}

		private static string Value(MSXML2.IXMLDOMNode oNode, string sName) => Conversions.ToString(oNode.attributes.getNamedItem(sName)?.nodeValue);
	}
}
