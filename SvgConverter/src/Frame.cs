using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter {
	[Guid("B0BFFEBD-91A1-446B-9C0D-283D7A163492")]
	[ProgId("SvgConverter.Frame")]
	public partial class Frame {
		private int lTop;
		private int lLeft;
		private int lHeight;
		private int lWidth;
		private short wPbSymbolRotation;
		private short wApplicableRotation;
		private int wPbSymbolTop;
		private int wPbSymbolLeft;
		private PBObjLib.Symbol moSymbol;
		private object vrgEndPoints;
		private const short COLUMN_COMMAND = 1;
		private const short COLUMN_X = 2;
		private const short COLUMN_Y = 3;
		private const short COLUMN_RX = 4;
		private const short COLUMN_RY = 5;
		private const short COLUMN_ARC_RX = 2;
		private const short COLUMN_ARC_RY = 3;
		private const short COLUMN_ARC_ROTATION = 4;
		private const short COLUMN_ARC_FLAG1 = 5;
		private const short COLUMN_ARC_FLAG2 = 6;
		private const short COLUMN_ARC_X = 7;
		private const short COLUMN_ARC_Y = 8;
		private const double PI = 3.14159265;
		private const short PB_MAX_X = 15000;
		private const short PB_MAX_Y = 15000;
		private const short PB_OFFSET_X = -15000;
		private const short PB_OFFSET_Y = 15000;
		public Frame() {
		}
		/// <summary>
		/// Each Replace pass only halves a run of spaces, so the loop repeats until the length
		/// stops changing; "a    b" becomes "a  b" and then "a b".
		/// </summary>
		public string DumpExtraSpaces(string sIn) {
			string functionReturnValue = null;
			short lLength;
			short lLengthNew;
			var sTemp = sIn;
			do {
				lLength = (short)Strings.Len(sTemp);
				sTemp = Strings.Replace(sTemp, "  ", " ");	// Remove double spaces
				lLengthNew = (short)Strings.Len(sTemp);
			} while (lLength != lLengthNew);
			functionReturnValue = sTemp;
			return functionReturnValue;
		}
		internal void GetSVGFrame(MSXML2.IXMLDOMElement oElem) {
		}
		/// <summary>
		/// Any rotation is removed from the live symbol, and the original is kept in
		/// wPbSymbolRotation and wApplicableRotation. Top and Left are saved before the rotation is
		/// changed.
		/// </summary>
		internal void ExtractSvgProperties(PBObjLib.Symbol oPbSymbol) {
			if (oPbSymbol.GetCapability((short)PBObjLib.PBSYMBOL_CAPABILITIES.pbsTransformRotation) && oPbSymbol.Type != (int)PBObjLib.PBSYMBOL_TYPES.pbsPenSymbol) {
				// This symbol supports rotation and is NOT a pen symbol
				var eLocal = oPbSymbol.Type;
				// For arcs the rotation comes from the endpoints, and only that amount is taken
				// off the current Rotation, so any remainder stays on the symbol.
				if (eLocal == (int)PBObjLib.PBSYMBOL_TYPES.pbsArcSymbol && Globals.gbSupportsSVGEndpoints) {
					// This symbol is an arc - we've already checked if it supports PBSvgEndpoints
					// Ignoring the TransformRotation, compute the rotation from the arc PbSvgEndpoints
					short wRotationArc = ComputeArcRotation(((PBSymLib.IDualArc)oPbSymbol).svgEndpoints2);
					// ignore symbols that only need rotation, which is 0
					if (wRotationArc != 0) {
						// This arc needs to be transformed
						// keep track of this symbol
						moSymbol = oPbSymbol;
						// Save some info for unrotating this symbol after
						wPbSymbolTop = oPbSymbol.Top;
						wPbSymbolLeft = oPbSymbol.Left;
						// save Rotation for restoration after drawing symbol
						wPbSymbolRotation = oPbSymbol.Rotation;
						// save Rotation for later modification of SVG file
						wApplicableRotation = wRotationArc;
						// rotate arc channel, instead of using TransformRotation
						oPbSymbol.Rotation = (short)(oPbSymbol.Rotation - wRotationArc);
					}
				} else {
					if (oPbSymbol.Rotation != 0) {
						// This symbol needs to be transformed
						// Read the position and rotation
						// keep track of this symbol
						moSymbol = oPbSymbol;
						// Save some info for unrotating this symbol after
						wPbSymbolTop = oPbSymbol.Top;
						wPbSymbolLeft = oPbSymbol.Left;
						// save Rotation for restoration after drawing symbol
						wPbSymbolRotation = oPbSymbol.Rotation;
						// save Rotation for later modification of SVG file
						wApplicableRotation = oPbSymbol.Rotation;
						// Zeroing happens after the values are saved; doing it earlier would store
						// 0 as the rotation to restore.
						oPbSymbol.Rotation = 0;
						// rotate symbol to 0 degree, since SVG no longer allows rotation
					}
				}
			}
			// save for evaluation of endpoints bounding rectangle
			lHeight = oPbSymbol.Height;
			lWidth = oPbSymbol.Width;
			lTop = Conversions.ToInteger(GetSvgY(oPbSymbol.Top));
			lLeft = Conversions.ToInteger(GetSvgX(oPbSymbol.Left));
		}
		[IndexerName("GetEndpointX")]
		internal int this[short wRow, short wCol = 0] {
			get {
				int GetEndpointX = default;
				// wCol = 0 for x and Arc center x, 1 for RX and Arc radius x
				// wRow = 1 for endpoint 1, = 2 for endpoint 2, etc.
				if (wCol == 0) {
					// Endpoint tables hold SVG strings, so each read is converted back to display
					// units.
					GetEndpointX = GetPbX(Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
						wRow,
						COLUMN_X
					}, null)));
				} else {
					// wCol = 1 reads column 2 (COLUMN_X) and wCol = 2 reads column 4 (COLUMN_RX).
					GetEndpointX = GetPbX(Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
						wRow,
						COLUMN_X + 2 * (wCol - 1)
					}, null)));
				}
				return GetEndpointX;
			}
		}
		internal int get_GetEndpointY(short wRow, short wCol = 0) {
			int GetEndpointY = default;
			// wCol = 0 for y and Arc center y, 1 for RY and Arc radius y
			// wRow = 1 for endpoint 1, = 2 for endpoint 2, etc.
			if (wCol == 0) {
				GetEndpointY = GetPbY(Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
					wRow,
					COLUMN_Y
				}, null)));
			} else {
				// wCol = 2 reads column 5 (COLUMN_RY).
				GetEndpointY = GetPbY(Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
					wRow,
					COLUMN_Y + 2 * (wCol - 1)
				}, null)));
			}
			return GetEndpointY;
		}
		/// <summary>
		/// The value is returned as stored, with no scaling and no offset.
		/// </summary>
		internal int get_GetRY(short wRow) {
			// wRow = 1 for endpoint 1, = 2 for endpoint 2, etc.
			return Conversions.ToInteger(Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
				wRow,
				COLUMN_RY
			}, null)));
		}
		internal int get_GetRX(short wRow) {
			// wRow = 1 for endpoint 1, = 2 for endpoint 2, etc.
			return Conversions.ToInteger(Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
				wRow,
				COLUMN_RX
			}, null)));
		}
		internal string get_GetEndpointCmd(short wRow) {
			return Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
				wRow,
				COLUMN_COMMAND
			}, null));
		}
		internal int GetEndpointCount {
			get {
				// returns the number of endpoints (in this class to allow possible changes to how they are stored)
				return Information.UBound((Array)vrgEndPoints, 1);
			}
		}
		internal int get_GetArcPointY(short wRow) {
			return GetPbY(Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
				wRow,
				COLUMN_ARC_Y
			}, null)));
		}
		internal int get_GetArcPointX(short wRow) {
			return GetPbX(Conversions.ToString(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
				wRow,
				COLUMN_ARC_X
			}, null)));
		}
		internal int get_GetArcRY(short wRow) {
			// Arc radii are lengths, so they are scaled with no offset.
			return Conversions.ToInteger(Conversions.ToString(Operators.MultiplyObject(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
				wRow,
				COLUMN_ARC_RY
			}, null), Globals.gSCALE_POINTS)));
		}
		internal int get_GetArcRX(short wRow) {
			return Conversions.ToInteger(Conversions.ToString(Operators.MultiplyObject(NewLateBinding.LateIndexGet(vrgEndPoints, new object[] {
				wRow,
				COLUMN_ARC_RX
			}, null), Globals.gSCALE_POINTS)));
		}
		internal int CenterPointY {
			get {
				int CenterPointYRet = default;
				// lTop and lHeight are added together as stored, with no conversion between them.
				// lTop 1000 and lHeight 301 give 1150.5, which rounds to 1150.
				CenterPointYRet = (int)Math.Round(lTop + lHeight / 2.0);
				return CenterPointYRet;
			}
		}
		internal int CenterPointX {
			get {
				int CenterPointXRet = default;
				CenterPointXRet = (int)Math.Round(lLeft + lWidth / 2.0);
				return CenterPointXRet;
			}
		}
		internal short Rotation {
			get {
				short RotationRet = default;
				RotationRet = wPbSymbolRotation;
				return RotationRet;
			}
			set {
				wPbSymbolRotation = value;
			}
		}
		internal short AppliedRotation {
			get {
				short AppliedRotationRet = default;
				AppliedRotationRet = wApplicableRotation;
				return AppliedRotationRet;
			}
		}
		internal int Top {
			get {
				int TopRet = default;
				TopRet = lTop;
				return TopRet;
			}
			set {
				lTop = value;
			}
		}
		internal int Left {
			get {
				int LeftRet = default;
				LeftRet = lLeft;
				return LeftRet;
			}
			set {
				lLeft = value;
			}
		}
		internal int Height {
			get {
				int HeightRet = default;
				// A zero or negative size is reported as 1, so callers can divide by it.
				HeightRet = Conversions.ToInteger(Interaction.IIf((lHeight > 0), lHeight, 1));
				return HeightRet;
			}
			set {
				lHeight = value;
			}
		}
		internal int Width {
			get {
				int WidthRet = default;
				WidthRet = Conversions.ToInteger(Interaction.IIf((lWidth > 0), lWidth, 1));
				return WidthRet;
			}
			set {
				lWidth = value;
			}
		}
		/// <summary>
		/// Display Y grows upward from PB_MAX_Y while SVG Y grows downward, so the SVG value is
		/// scaled and subtracted; with gSCALE_POINTS = 1, "100" gives 15000 - 100 = 14900.
		/// </summary>
		internal int GetPbY(string sSvgY) {
			return PB_MAX_Y - Conversions.ToInteger(sSvgY) * Globals.gSCALE_POINTS;
		}
		/// <summary>
		/// Display X starts at PB_OFFSET_X; with gSCALE_POINTS = 1, "100" gives -15000 + 100 =
		/// -14900.
		/// </summary>
		internal int GetPbX(string sSvgX) {
			return PB_OFFSET_X + Conversions.ToInteger(sSvgX) * Globals.gSCALE_POINTS;
		}
		/// <summary>
		/// No scale factor is applied here; display Y 14000 gives "1000".
		/// </summary>
		public string GetSvgY(int lPbY) {
			return Conversions.ToString(PB_MAX_Y - lPbY);
		}
		/// <summary>
		/// Display X -14000 gives "1000".
		/// </summary>
		public string GetSvgX(int lPbX) {
			return Conversions.ToString(lPbX - PB_OFFSET_X);
		}
		/// <summary>
		/// Later attributes replace the table built by earlier ones, so the last match among x, x1,
		/// d and points wins.
		/// </summary>
		internal void CreateCoordinateArray(MSXML2.IXMLDOMNode oNode) {
			MSXML2.IXMLDOMAttribute oAttrib;
			string sX2;
			string sX1 = null;
			string sY1 = null;
			string sY2 = null;
			if (oNode.attributes != null) {
				oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("x");
				if (oAttrib != null) {
					// some kind of line or text symbol
					sX2 = Globals.LocalizedDecimalNumber(Conversions.ToString(oAttrib.nodeValue));
					oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("y");
					if (oAttrib != null) {
						// some kind of line or text symbol
						sY2 = Globals.LocalizedDecimalNumber(Conversions.ToString(oAttrib.nodeValue));
					}
					// Text or matrix symbol
					vrgEndPoints = new object[1 + 1, 3 + 1];
					// Rows are 1-based, and row 1 holds the single text or matrix anchor.
					NewLateBinding.LateIndexSet(vrgEndPoints, new object[] {
						1,
						COLUMN_Y,
						sY2
					}, null);
					NewLateBinding.LateIndexSet(vrgEndPoints, new object[] {
						1,
						COLUMN_X,
						sX2
					}, null);
				}
				// 01/27/05 support line as well for things like valves.
				oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("x1");
				if (oAttrib != null) {
					// some kind of line or text symbol
					sX2 = Globals.LocalizedDecimalNumber(Conversions.ToString(oAttrib.nodeValue));
					oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("y1");
					if (oAttrib != null) {
						sY2 = Globals.LocalizedDecimalNumber(Conversions.ToString(oAttrib.nodeValue));
					}
					oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("x2");
					if (oAttrib != null) {
						sX1 = Globals.LocalizedDecimalNumber(Conversions.ToString(oAttrib.nodeValue));
					}
					oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("y2");
					if (oAttrib != null) {
						sY1 = Globals.LocalizedDecimalNumber(Conversions.ToString(oAttrib.nodeValue));
					}
					// Line symbol
					vrgEndPoints = new object[2 + 1, 3 + 1];
					// Row 1 takes x1/y1 and row 2 takes x2/y2, even though the variable names are
					// swapped.
					NewLateBinding.LateIndexSet(vrgEndPoints, new object[] {
						1,
						COLUMN_Y,
						sY2
					}, null);
					NewLateBinding.LateIndexSet(vrgEndPoints, new object[] {
						1,
						COLUMN_X,
						sX2
					}, null);
					NewLateBinding.LateIndexSet(vrgEndPoints, new object[] {
						2,
						COLUMN_Y,
						sY1
					}, null);
					NewLateBinding.LateIndexSet(vrgEndPoints, new object[] {
						2,
						COLUMN_X,
						sX1
					}, null);
				}

				// 11/10/11 For the specified path, break the coordinates into an array.
				oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("d");
				if (oAttrib != null) {
					vrgEndPoints = RuntimeHelpers.GetObjectValue(BuildArray(DumpExtraSpaces(Conversions.ToString(oAttrib.nodeValue))));
				}
				// 11/10/11 For the specified points, break the coordinates into an array.
				oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("points");
				if (oAttrib != null) {
					// This rewrites the attribute in the document itself, not just a local copy.
					oAttrib.nodeValue = Strings.Replace(Conversions.ToString(oAttrib.nodeValue), ",", " ");
					vrgEndPoints = RuntimeHelpers.GetObjectValue(BuildArray4Points(DumpExtraSpaces(Conversions.ToString(oAttrib.nodeValue))));
				}
				oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("cx");
				// Circles return early, so any height and width attributes are never read.
				if (oAttrib != null) {
					// This is a circle or an ellipse
					vrgEndPoints = RuntimeHelpers.GetObjectValue(BuildArray4Circles(oNode));
					return;
				}
				oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("height");
				if (oAttrib != null) {
					// non-circle generic symbol
					lHeight = Conversions.ToInteger(Operators.MultiplyObject(oAttrib.nodeValue, Globals.gSCALE_POINTS));
				}
				oAttrib = (MSXML2.IXMLDOMAttribute)oNode.attributes.getNamedItem("width");
				if (oAttrib != null) {
					lWidth = Conversions.ToInteger(Operators.MultiplyObject(oAttrib.nodeValue, Globals.gSCALE_POINTS));
				}
			}
		}
		/// <summary>
		/// Splits a path string into a table with one row per command. Column 1 holds the command
		/// letter and the following numbers fill columns 2 onward. Rows and columns are 1-based,
		/// and row 0 and column 0 stay empty.
		/// </summary>
		private object BuildArray(string sValue) {
			object functionReturnValue = null;
			short lMaxColumns;
			short lColumnCount;
			short lRowCount;
			object vrgPoints;
			string sTemp;
			short lCount;
			// The first pass only counts, so the table can be sized before the second pass fills
			// it. Both passes must tokenize the same way or the writes will miss the bounds.
			lMaxColumns = 0;
			lColumnCount = 0;
			lRowCount = 0;
			sTemp = Strings.Trim(sValue);
			sTemp = Strings.Replace(sTemp, ",", " ");	// some SVG paths use "," for last line, but " " for others.
			sTemp = Strings.Replace(sTemp, "  ", " ");	// Replace double space with single space
			while (true) {
				lCount = (short)Strings.InStr(sTemp, " ");
				if (lCount == 0)
					break;
				var pchTemp = Strings.Left(sTemp, lCount - 1);
				// A non-numeric token starts a new row. "M 10 20 L 30 40 z" gives 3 rows with at
				// most 3 columns.
				if (Versioned.IsNumeric(pchTemp)) {
					lColumnCount++;
				} else {
					lRowCount++;
					lColumnCount = 1;
				}
				sTemp = Strings.Mid(sTemp, lCount + 1);
				if (lColumnCount > lMaxColumns) {
					// 02/15/06 if missing a coordinate,
					// we don't want to store the next one in the wrong place
					lMaxColumns = lColumnCount;
				}
			}
			// Now get last item - if it isn't a space
			// (if there is a double space, then no need to do last pass)
			if (Strings.Len(sTemp) != 0) {
				if (Versioned.IsNumeric(sTemp)) {
					lColumnCount++;
				} else {
					lRowCount++;
					lColumnCount = 1;
				}
			}
			if (lColumnCount > lMaxColumns) {
				// 02/15/06 if missing last coordinate,
				// we don't want to store the next one in the wrong place
				lMaxColumns = lColumnCount;
			}
			// now we know how many rows there are, and how many columns for each row
			vrgPoints = new object[lRowCount + 1, lMaxColumns + 1];
			// Now actually split it this time
			sTemp = Strings.Trim(sValue);
			sTemp = Strings.Replace(sTemp, ",", " ");
			sTemp = Strings.Replace(sTemp, "  ", " "); // Replace double space with single space
			lRowCount = 0;
			lColumnCount = 0;
			while (true) {
				lCount = (short)Strings.InStr(sTemp, " ");
				if (lCount == 0)
					break;
				var pchTemp = Strings.Left(sTemp, lCount - 1);
				if (Versioned.IsNumeric(pchTemp)) {
					lColumnCount++;
				} else {
					lRowCount++;
					lColumnCount = 1;
				}
				NewLateBinding.LateIndexSet(vrgPoints, new object[] {
					lRowCount,
					lColumnCount,
					pchTemp
				}, null);
				sTemp = Strings.Mid(sTemp, lCount + 1);
			}
			// Now get last item - if it isn't a space
			// (if there is a double space, then no need to do last pass)
			if (Strings.Len(sTemp) != 0) {
				if (Versioned.IsNumeric(sTemp)) {
					lColumnCount++;
				} else {
					lRowCount++;
					lColumnCount = 1;
				}
				NewLateBinding.LateIndexSet(vrgPoints, new object[] {
					lRowCount,
					lColumnCount,
					sTemp
				}, null);
			}
			// do a check here to see if proper closure is there
			if (NewLateBinding.LateIndexGet(vrgPoints, new object[] {
				lRowCount,
				1
			}, null) as string == "z") {
				NewLateBinding.LateIndexSet(vrgPoints, new object[] {
					lRowCount,
					2,
					NewLateBinding.LateIndexGet(vrgPoints, new object[]
					{
						1,
						2
					}, null)
				}, null);
				NewLateBinding.LateIndexSet(vrgPoints, new object[] {
					lRowCount,
					3,
					NewLateBinding.LateIndexGet(vrgPoints, new object[]
					{
						1,
						3
					}, null)
				}, null);
			}
			functionReturnValue = RuntimeHelpers.GetObjectValue(vrgPoints);
			return functionReturnValue;
		}

		/// <summary>
		/// Builds one row per x/y pair, with x in column 2 (COLUMN_X) and y in column 3 (COLUMN_Y),
		/// starting at row 1. The input must already use single spaces as separators.
		/// </summary>
		private object BuildArray4Points(string sValue) {
			object functionReturnValue = null;
			string sNewValue;
			short lCount;
			object vrgPoints;
			string pchTemp;
			short lRow;
			short lPointCount;
			sNewValue = Strings.Trim(sValue);
			// count points first
			// 12/05/07 need to count pairs of points
			lPointCount = 1;
			while (true) {
				lCount = (short)Strings.InStr(sNewValue, " ");
				if (lCount == 0)
					break;
				lPointCount++;
				sNewValue = Strings.Mid(sNewValue, lCount + 1);
			}
			// "1 2 3 4" has 4 tokens, so rows 0..2 are allocated and pairs fill rows 1 and 2.
			vrgPoints = new object[(int)Math.Round(lPointCount / 2.0) + 1, 3 + 1];
			sNewValue = Strings.Trim(sValue);
			lPointCount = 1;
			// actually break string
			while (true) {
				lCount = (short)Strings.InStr(sNewValue, " ");
				if (lCount == 0)
					break;
				pchTemp = Strings.Left(sNewValue, lCount - 1);
				sNewValue = Strings.Mid(sNewValue, lCount + 1);
				NewLateBinding.LateIndexSet(vrgPoints, new object[] {
					lPointCount,
					2,
					pchTemp
				}, null);
				// With an odd token count the last pair takes whatever text remains as its y.
				lCount = (short)Strings.InStr(sNewValue, " ");
				if (lCount != 0) {
					pchTemp = Strings.Left(sNewValue, lCount - 1);
					sNewValue = Strings.Mid(sNewValue, lCount + 1);
					NewLateBinding.LateIndexSet(vrgPoints, new object[] {
						lPointCount,
						3,
						pchTemp
					}, null);
				} else {
					NewLateBinding.LateIndexSet(vrgPoints, new object[] {
						lPointCount,
						3,
						sNewValue
					}, null);
				}
				lPointCount = (short)(lPointCount + 1);
			}
			functionReturnValue = RuntimeHelpers.GetObjectValue(vrgPoints);
			return functionReturnValue;
		}
		private void Class_Terminate() {
			// Gives FinalRotate a chance to run when the object is released.
			FinalRotate();
		}
		protected void Dispose(bool disposing) {
			Class_Terminate();
		}
	}
}
