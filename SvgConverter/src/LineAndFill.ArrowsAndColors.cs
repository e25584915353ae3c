/*
 * Translates PB line endings and colours into SVG and back. GetSvgColor turns an integer with red
 * in the low byte into #RRGGBB text, and GetPbColor reverses it. Fills gathered through
 * AddFillColor are voted on by SelectStyle, and SetPBDisplayStyle writes the winner as the display
 * background. CreateSvgArrow appends one or two triangle path elements to a parent SVG element,
 * tipped at the first or last endpoint and rotated along the adjoining segment. It passes
 * connectors to CreateSvgConnectorArrow, which repeats the geometry with typed endpoint access.
 * SetSvgArrowMultiStateColor later recolours those arrows from the stroke of a preceding line
 * element.
 */
using System;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
    public partial class LineAndFill
    {
		/// <summary>
		/// Builds the colour by slicing the integer's hex string from the right: the low byte is
		/// red, the middle byte green and the high byte blue. The ref value is only read. Example:
		/// 33023 has hex '80FF', so red is 'FF', green is '80', blue stays '00', and the result is
		/// '#FF8000'.
		/// </summary>
		internal string GetSvgColor(ref int lPbColor)
		{
			
			string SvgColorRet;
			string sRed, sGreen, sBlue;

			// Any negative value yields the SVG keyword none.
			if (lPbColor < 0)
			{
				SvgColorRet = "none";
			}
			else if (lPbColor < Conversion.Val(Conversions.ToString(16777216)))
			{
                sRed = Strings.Right(Conversion.Hex(lPbColor), 2);
                // Values below 16 give a one-digit hex string, so red is padded to two digits; for
                // example, 5 becomes '05'.
                if (Strings.Len(Strings.Trim(sRed)) == 1)
				{
                    sRed = "0" + Strings.Left(sRed, 1);
				}
				
                sGreen = "00";
				// Green is the pair just left of red; Mid is 1-based, so for a six-digit string it
				// starts at position 3.
				if (Strings.Len(Conversion.Hex(lPbColor)) >= 4)
				{
                    sGreen = Strings.Mid(Conversion.Hex(lPbColor), checked(Strings.Len(Conversion.Hex(lPbColor)) - 3), 2);
				}
				
                sBlue = "00";
				// Blue is the pair left of green, starting at position 1 of a six-digit string;
				// shorter strings keep '00'.
				if (Strings.Len(Conversion.Hex(lPbColor)) >= 6)
				{
                    sBlue = Strings.Mid(Conversion.Hex(lPbColor), checked(Strings.Len(Conversion.Hex(lPbColor)) - 5), 2);
				}
				
                SvgColorRet = "#" + sRed + sGreen + sBlue;
			}
			else
			{
				SvgColorRet = "#000000";
			}
			
			return SvgColorRet;
		}

		internal void SetPBDisplayStyle(ref PBObjLib.Display oPbDisplay)
		{
			string sFill;
			
			// An empty collection gives an empty string, and then the background is left
			// untouched.
			sFill = SelectStyle(ref collFillColor);
			
			if (Strings.Len(sFill) != 0)
			{
                // A winning value of none becomes -1 through GetPbColor.
                oPbDisplay.BackgroundColor = GetPbColor(ref sFill);
			}
		}

		/// <summary>
		/// Draws arrowheads only when LineStyle.End is non-zero. Connectors are handed to
		/// CreateSvgConnectorArrow; other symbols have their endpoints read through late binding,
		/// indexed from 1.
		/// </summary>
		internal void CreateSvgArrow(MSXML2.DOMDocument30 oDoc, MSXML2.IXMLDOMElement oPElem, PBObjLib.Symbol oPbSymbol)
		{

			MSXML2.IXMLDOMElement oSvgPGElem;
			var oFrame = new Frame();

            int lStartx = default, lStarty = default;
            int lEndx = default, lEndy = default;
            short iArrowLength, iArrows;
            int lSubType;
            string sSuffix = default;

			if (oPbSymbol.LineStyle.@End != 0)
			{
                if (oPbSymbol.Type == (int)PBObjLib.PB_SYMBOL_TYPE.PB_CONNECTOR)
                {
                    CreateSvgConnectorArrow(oDoc, oPElem, oPbSymbol);
                    return;
                }

				// The frame is set up from the symbol before its GetSvgX/GetSvgY calls below.
				oFrame.ExtractSvgProperties(oPbSymbol);
				
				// Configure arrow width.
				switch (oPbSymbol.LineStyle.Weight)
				{
                    // The value is the arrow's half-width: 10 for very thin, rising by 10 per step
                    // to 50 for very thick, and 60 for any other weight.
                    case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_VERY_THIN:
                        iArrowLength = 10;
						break;

                    case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_THIN:
                        iArrowLength = 20;
						break;

                    case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_MEDIUM:
                        iArrowLength = 30;
						break;

                    case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_THICK:
                        iArrowLength = 40;
						break;

                    case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_VERY_THICK:
                        iArrowLength = 50;
						break;

					default:
                        iArrowLength = 60;
						break;
				}
				
                // A single end gives one arrow. Both ends give two passes, first at the start end,
                // then at the finish end.
                iArrows = 1;
                lSubType = oPbSymbol.LineStyle.@End;
                if (oPbSymbol.LineStyle.@End == (int)PBObjLib.PB_LINE_END.PB_LINE_END_BOTH) {
					// Configure 2 arrows.
                    iArrows = 2;
                    lSubType = (int)PBObjLib.PB_LINE_END.PB_LINE_END_START;
				}
				
                // A do-while loop, so at least one arrow is made. After each pass the count drops,
                // the sub-type becomes finish and the suffix becomes '2', so the ids are
                // Name_Arrow and Name_Arrow2.
                do {
					// Add path element to the group element.
					oSvgPGElem = oDoc.createElement("path");

					// Configure arrow.
                    oSvgPGElem.setAttribute("id", oPbSymbol.Name + "_Arrow" + sSuffix);
                    // GetSvgColor takes a ref argument, so the property is copied into a local
                    // first. The arrow is stroked and filled in the line colour.
                    int lLineColor = oPbSymbol.LineColor;
                    oSvgPGElem.setAttribute("stroke", GetSvgColor(ref lLineColor));
                    lLineColor = oPbSymbol.LineColor;
                    oSvgPGElem.setAttribute("fill", GetSvgColor(ref lLineColor));
                    // The stroke width is three times the weight. Str puts a leading space before
                    // non-negative numbers, which Trim removes; weight 2 gives '6px'.
                    oSvgPGElem.setAttribute("stroke-width", Strings.Trim(Conversion.Str(checked(oPbSymbol.LineStyle.Weight * 3))) + "px");

					// For the start end, the tip is endpoint 1 and the direction comes from
					// endpoint 2.
					if (lSubType == (int)PBObjLib.PB_LINE_END.PB_LINE_END_START)
					{
						// Configure arrow for start end.
                        lStartx = Conversions.ToInteger(oFrame.GetSvgX(Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{2}, null, null, null), null, "X", new object[0], null, null, null))));
                        lStarty = Conversions.ToInteger(oFrame.GetSvgY(Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{2}, null, null, null), null, "Y", new object[0], null, null, null))));
                        lEndx = Conversions.ToInteger(oFrame.GetSvgX(Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{1}, null, null, null), null, "X", new object[0], null, null, null))));
                        lEndy = Conversions.ToInteger(oFrame.GetSvgY(Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{1}, null, null, null), null, "Y", new object[0], null, null, null))));
					}
					else
					{
						// Configure arrow for end end.
                        var lCount = Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[0], null, null, null), null, "Count", new object[0], null, null, null));
						// Any other sub-type, including finish, puts the tip at the last endpoint
						// (index Count) and takes the direction from the one before it. A null
						// endpoint leaves the previous coordinates in place, which are zero on the
						// first pass.
						if (System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{checked(lCount - 1)}, null, null, null)) != null)
						{
                            lStartx = Conversions.ToInteger(oFrame.GetSvgX(Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{checked(lCount - 1)}, null, null, null), null, "X", new object[0], null, null, null))));
                            lStarty = Conversions.ToInteger(oFrame.GetSvgY(Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{checked(lCount - 1)}, null, null, null), null, "Y", new object[0], null, null, null))));
						}

                        object objT = NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{lCount}, null, null, null);
						if (System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(objT) != null)
						{
                            lEndx = Conversions.ToInteger(oFrame.GetSvgX(Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{lCount}, null, null, null), null, "X", new object[0], null, null, null))));
                            lEndy = Conversions.ToInteger(oFrame.GetSvgY(Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oPbSymbol, null, "Endpoints", new object[]{lCount}, null, null, null), null, "Y", new object[0], null, null, null))));
						}
					}

					// Calculate arrow coordinates.
                    int lIndent = checked((short)Math.Round(iArrowLength * 2 * 1.2));

					// Create arrow.
					if (lStartx != lEndx)
					{
						// The arrow's length along its axis is round(2.4 × half-width), for
						// example 72 for 30. It is negated when the start lies right of the tip,
						// so the base sits on the start side.
						if (lStartx > lEndx)
						{
							lIndent = checked((short)(0 - lIndent));
						}
						
                        // The triangle has its tip at the end point and its base lIndent back
                        // along x, spanning lEndy ± half-width. Example: start (0,0), tip
                        // (100,100) and half-width 30 give the points (100,100), (28,130) and
                        // (28,70).
                        oSvgPGElem.setAttribute("d", "M " + Conversions.ToString(lEndx) + " " + Conversions.ToString(lEndy) + " L " + Conversions.ToString(checked(lEndx - lIndent)) + " " + Conversions.ToString(checked(lEndy + iArrowLength)) + " L " + Conversions.ToString(checked(lEndx - lIndent)) + " " + Conversions.ToString(checked(lEndy - iArrowLength)) + " z");

						// Calculate and set angle of rotation.
                        double lAngle = Math.Atan(checked((double)(lEndy - lStarty) / (double)(lEndx - lStartx))) * 180 / 3.14159265;

						// Atan of the slope gives -90 to 90 degrees, so the sign of lIndent covers
						// leftward lines, and the triangle turns about its tip in whole degrees.
						// In the example the slope is 1, giving rotate(45,100,100); a flat line
						// gets no transform.
						if (lAngle != 0)
						{
                            oSvgPGElem.setAttribute("transform", "rotate(" + Strings.Format(lAngle, "0") + "," + Conversions.ToString(lEndx) + "," + Conversions.ToString(lEndy) + ")");
						}
					}
					else
					{
						// This branch handles a vertical segment, and also a start that coincides
						// with the tip. The triangle points along y with its base on the start
						// side, so no rotation is needed.
						if (lStarty > lEndy)
						{
							lIndent = checked((short)(0 - lIndent));
						}
						
                        // Example: tip (50,100), start (50,0) and half-width 10 give indent 24 and
                        // the points (50,100), (60,76) and (40,76).
                        oSvgPGElem.setAttribute("d", "M " + Conversions.ToString(lEndx) + " " + Conversions.ToString(lEndy) + " L " + Conversions.ToString(checked(lEndx + iArrowLength)) + " " + Conversions.ToString(checked(lEndy - lIndent)) + " L " + Conversions.ToString(checked(lEndx - iArrowLength)) + " " + Conversions.ToString(checked(lEndy - lIndent)) + " z");
					}

					// Append arrow.
					oPElem.appendChild(oSvgPGElem);
					
					// Initialize parameters for the 2nd arrow.
                    iArrows = checked((short)(iArrows - 1));
                    lSubType = (int)PBObjLib.PB_LINE_END.PB_LINE_END_FINISH;
                    sSuffix = "2";
                } while (iArrows != 0);
            }
        }

        /// <summary>
        /// Typed counterpart of CreateSvgArrow with the same sizing, colours, ids and triangle
        /// geometry. Here the endpoints come from Connector.Endpoints.Item. Non-connector symbols,
        /// or an End of zero, produce nothing.
        /// </summary>
        internal void CreateSvgConnectorArrow(MSXML2.DOMDocument30 oDoc, MSXML2.IXMLDOMElement oPElem, PBObjLib.Symbol oPbSymbol)
        {
            MSXML2.IXMLDOMElement oSvgPGElem;
            var oFrame = new Frame();

            int lStartx = default, lStarty = default;
            int lEndx = default, lEndy = default;
            short iArrowLength, iArrows;
            int lSubType;
            string sSuffix = default;
            PBSymLib.Connector oPBConn = null;
            PBSymLib.Endpoint oEp = default;

            if (oPbSymbol.LineStyle.End != 0)
            {
                oFrame.ExtractSvgProperties(oPbSymbol);

                // The cast is only attempted for connector-typed symbols. Otherwise oPBConn stays
                // null and the whole block is skipped.
                if (oPbSymbol.Type == (int)PBObjLib.PB_SYMBOL_TYPE.PB_CONNECTOR)
                {
                    oPBConn = (PBSymLib.Connector)oPbSymbol;
                }

                if (oPBConn != null)
                {
                    // Configure arrow width.
                    switch (oPbSymbol.LineStyle.Weight)
                    {
                        case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_VERY_THIN:
                            iArrowLength = 10;
                            break;

                        case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_THIN:
                            iArrowLength = 20;
                            break;

                        case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_MEDIUM:
                            iArrowLength = 30;
                            break;

                        case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_THICK:
                            iArrowLength = 40;
                            break;

                        case (int)PBObjLib.PB_LINE_WEIGHTS.PB_LINE_WEIGHT_VERY_THICK:
                            iArrowLength = 50;
                            break;

                        default:
                            iArrowLength = 60;
                            break;
                    }

                    iArrows = 1;
                    lSubType = oPbSymbol.LineStyle.End;
                    if (oPbSymbol.LineStyle.End == (int)PBObjLib.PB_LINE_END.PB_LINE_END_BOTH)
                    {
                        // Configure 2 arrows.
                        iArrows = 2;
                        lSubType = (int)PBObjLib.PB_LINE_END.PB_LINE_END_START;
                    }

                    do
                    {
                        // Add path element to the group element.
                        oSvgPGElem = oDoc.createElement("path");

                        // Configure arrow.
                        oSvgPGElem.setAttribute("id", oPbSymbol.Name + "_Arrow" + sSuffix);
                        int lLineColor = oPbSymbol.LineColor;
                        oSvgPGElem.setAttribute("stroke", GetSvgColor(ref lLineColor));
                        lLineColor = oPbSymbol.LineColor;
                        oSvgPGElem.setAttribute("fill", GetSvgColor(ref lLineColor));
                        oSvgPGElem.setAttribute("stroke-width", Strings.Trim(Conversion.Str(checked(oPbSymbol.LineStyle.Weight * 3))) + "px");

                        // When Endpoints is null, no coordinates are read. The arrow then uses the
                        // previous pass's values, or zeros on the first pass.
                        if (oPBConn.Endpoints != null)
                        {
                            if (lSubType == (int)PBObjLib.PB_LINE_END.PB_LINE_END_START)
                            {
                                // Configure arrow for start end.
                                oEp = oPBConn.Endpoints.Item(2);
                                lStartx = Conversions.ToInteger(oFrame.GetSvgX(oEp.x));
                                lStarty = Conversions.ToInteger(oFrame.GetSvgY(oEp.y));
                                oEp = oPBConn.Endpoints.Item(1);
                                lEndx = Conversions.ToInteger(oFrame.GetSvgX(oEp.x));
                                lEndy = Conversions.ToInteger(oFrame.GetSvgY(oEp.y));
                            }
                            else
                            {
                                // Configure arrow for end end.
                                var lCount = oPBConn.Endpoints.Count;
                                // Count-1 and Count are the last two endpoints in this 1-based
                                // collection. Each null item keeps the earlier coordinate pair.
                                oEp = oPBConn.Endpoints.Item(checked(lCount - 1));
                                if (oEp != null)
                                {
                                    lStartx = Conversions.ToInteger(oFrame.GetSvgX(oEp.x));
                                    lStarty = Conversions.ToInteger(oFrame.GetSvgY(oEp.y));
                                }

                                oEp = oPBConn.Endpoints.Item(lCount);
                                if (oEp != null)
                                {
                                    lEndx = Conversions.ToInteger(oFrame.GetSvgX(oEp.x));
                                    lEndy = Conversions.ToInteger(oFrame.GetSvgY(oEp.y));
                                }
                            }
                        }

                        // Calculate arrow coordinates.
                        int lIndent = checked((short)Math.Round(iArrowLength * 2 * 1.2));

                        // Create arrow.
                        if (lStartx != lEndx)
                        {
                            if (lStartx > lEndx)
                            {
                                lIndent = checked((short)(0 - lIndent));
                            }

                            oSvgPGElem.setAttribute("d", "M " + Conversions.ToString(lEndx) + " " + Conversions.ToString(lEndy) + " L " + Conversions.ToString(checked(lEndx - lIndent)) + " " + Conversions.ToString(checked(lEndy + iArrowLength)) + " L " + Conversions.ToString(checked(lEndx - lIndent)) + " " + Conversions.ToString(checked(lEndy - iArrowLength)) + " z");

                            // Calculate and set angle of rotation.
                            double lAngle = Math.Atan(checked((double)(lEndy - lStarty) / (double)(lEndx - lStartx))) * 180 / 3.14159265;

                            if (lAngle != 0)
                            {
                                oSvgPGElem.setAttribute("transform", "rotate(" + Strings.Format(lAngle, "0") + "," + Conversions.ToString(lEndx) + "," + Conversions.ToString(lEndy) + ")");
                            }
                        }
                        else
                        {
                            if (lStarty > lEndy)
                            {
                                lIndent = checked((short)(0 - lIndent));
                            }

                            oSvgPGElem.setAttribute("d", "M " + Conversions.ToString(lEndx) + " " + Conversions.ToString(lEndy) + " L " + Conversions.ToString(checked(lEndx + iArrowLength)) + " " + Conversions.ToString(checked(lEndy - lIndent)) + " L " + Conversions.ToString(checked(lEndx - iArrowLength)) + " " + Conversions.ToString(checked(lEndy - lIndent)) + " z");
                        }

                        // Append arrow.
                        oPElem.appendChild(oSvgPGElem);

                        // Initialize parameters for the 2nd arrow.
                        iArrows = checked((short)(iArrows - 1));
                        lSubType = (int)PBObjLib.PB_LINE_END.PB_LINE_END_FINISH;
                        sSuffix = "2";
                    } while (iArrows != 0);
                }
            }
        }

        /// <summary>
        /// Walks the parent's children in document order and remembers the stroke of the latest
        /// element whose id contains _Line or _Polyline, matched case-insensitively. It copies that
        /// colour to the stroke and fill of each later element whose id contains _Arrow. Arrows
        /// that come before any line keep their colour.
        /// </summary>
        internal void SetSvgArrowMultiStateColor(ref MSXML2.DOMDocument30 oDoc, ref MSXML2.IXMLDOMElement oPElem)
        {
			string sColor = default;

			// Find the line that has a state color and use it for the arrow color.
			foreach (MSXML2.IXMLDOMElement oElem in oPElem.childNodes)
			{
                // InStr returns a 1-based position or 0, so OR-ing the two positions is non-zero
                // when either substring occurs. Each child is cast to an element, and its id is
                // read unconditionally.
                if ((Strings.InStr(Conversions.ToString(oElem.attributes.getNamedItem("id").nodeValue), "_Line", CompareMethod.Text) | Strings.InStr(Conversions.ToString(oElem.attributes.getNamedItem("id").nodeValue), "_Polyline", CompareMethod.Text)) != 0)
                {
                    sColor = Conversions.ToString(oElem.attributes.getNamedItem("stroke").nodeValue);
                }
                else if (Strings.InStr(Conversions.ToString(oElem.attributes.getNamedItem("id").nodeValue), "_Arrow", CompareMethod.Text) > 0 & Strings.Len(sColor) > 0)
				{
                    oElem.setAttribute("stroke", sColor);
                    oElem.setAttribute("fill", sColor);
				}
			}
		}

		/// <summary>
		/// Maps a comma-separated list to a code by its entry count, where UBound is one less than
		/// the count. 6 entries give 4 and 4 entries give 3. 2 entries give 1 when the first is
		/// greater and 2 otherwise, and any other count gives 2.
		/// </summary>
		private short DetermineLineStyle(ref string sWork)
		{
			short DetermineLineStyleRet;
            object vWork = Strings.Split(sWork, ",", -1, CompareMethod.Text);

            switch (Information.UBound((Array)vWork, 1))
			{
				case 5:
					DetermineLineStyleRet = 4;
					break;

				case 3:
					DetermineLineStyleRet = 3;
					break;

                case 1:
                    // The two entries are compared as strings using text comparison, not as
                    // numbers: '4,2' gives 1, but '10,5' gives 2 because '1' sorts before '5'.
                    DetermineLineStyleRet = Operators.ConditionalCompareObjectGreater(NewLateBinding.LateIndexGet(vWork, new object[]{0}, null), NewLateBinding.LateIndexGet(vWork, new object[]{1}, null), true) ? (short)1 : (short)2;
					break;

				default:
					DetermineLineStyleRet = 2;
					break;
			}
			
			return DetermineLineStyleRet;
		}

		/// <summary>
		/// The value met most often in the collection (the first of equals), or an empty string
		/// when it is empty.
		/// </summary>
		private string SelectStyle(ref Collection collStyle)
		{
			// The collection is 1-based, and each value is recounted against the whole collection,
			// so the cost is quadratic. Comparison uses the ordinal ToString form, so 'Red' and
			// 'red' count separately.
			string sBest = "";
			int iBest = 0;
			for (int i = 1; i <= collStyle.Count; i++)
			{
				string sValue = Conversions.ToString(collStyle[i]);
				int iCount = 0;
				for (int k = 1; k <= collStyle.Count; k++)
					if (Conversions.ToString(collStyle[k]) == sValue)
						iCount++;
				// The test is strictly greater, so a later value tied with the leader does not
				// replace it.
				if (iCount > iBest)
				{
					sBest = sValue;
					iBest = iCount;
				}
			}
			return sBest;
		}

		/// <summary>
		/// The inverse of GetSvgColor: "#RRGGBB", "#RGB" or a colour name gives red in the low
		/// byte and blue in the high one; "none" gives -1.
		/// </summary>
		internal int GetPbColor(ref string sSvgColor)
		{
			// Surrounding spaces are trimmed, and none is matched case-insensitively. Example:
			// '#FF8000' gives red FF, green 80 and blue 00, which ToWin32 packs as 0x0080FF =
			// 33023, the value GetSvgColor started from.
			string sColor = Strings.Trim(sSvgColor);
			if (Strings.StrComp(sColor, "none", CompareMethod.Text) == 0)
				return -1;
			return ColorTranslator.ToWin32(ColorTranslator.FromHtml(sColor));
		}

		/// <summary>Gathers a fill colour for SetPBDisplayStyle to pick the background from.</summary>
		internal void AddFillColor(string sFill)
		{
			// Duplicates are kept, and SelectStyle's vote counts each copy.
			collFillColor.Add(sFill);
		}
    }
}
