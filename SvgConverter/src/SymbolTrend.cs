/*
 * Converts a trend symbol to and from an SVG group and implements _SymbolBase for the trend type.
 * CreateSvgNode reads the symbol's frame, builds a cTrace per trace from its parsed tag name and
 * point attributes, and writes one trace element per trace with the tag, a persist string and,
 * when present, the last value and its timestamp. It then hands the group to the shared SymbolBase
 * instance and applies rotation. CreatePBSymbol reverses this: it rebuilds the frame from the
 * group's rect and adds one trace per trace element that has a tag. The private helpers cover
 * time-unit sizes, pen numbers, gridline and dash styles, legend text and icons, and marker
 * placement; they share state through moDoc, moTrndSym and moVertAxis_Last, so those fields must
 * be set before the helpers run.
 */
using Microsoft.VisualBasic;
using PBObjLib;
using System;
using System.Runtime.InteropServices;
using MSXML2;
using Microsoft.VisualBasic.CompilerServices;
namespace SvgConverter
{
	[Guid("5226A760-485C-4AD8-BC5E-EBC57164FB6E"), ProgId("SvgConverter.SymbolTrend")]
	public partial class SymbolTrend : _SymbolBase
	{
		
		/// <summary>
		/// Value-scale positions numbered from 1, so the default value 0 matches none of them.
		/// </summary>
		private enum RtValueScalePosition
		{
			RtLeft = 1,
			RtTop = 2,
			RtBottom = 3
		}
		
		/// <summary>
		/// End-time text positions numbered from 0, so Top is the default value.
		/// </summary>
		private enum TrendEndTimePosition
		{
			Top = 0,
			Bottom = 1,
			Right = 2
		}
		
		
		/// <summary>
		/// Shared base implementation created in the constructor; CreateSvgNode passes it the
		/// finished group so it can add the attributes common to all symbols.
		/// </summary>
		private _SymbolBase oSymbolBase;
		
		
		private short miNumTrcs;
		
		
		private object[] mafYUnits;
		
		
		private double mfXUnits;
		
		/// <summary>
		/// Frame geometry reused by every call on this instance: ExtractSvgProperties fills it when
		/// writing SVG and CreateCoordinateArray fills it when reading, so each conversion
		/// overwrites the previous one.
		/// </summary>
		private Frame oFrame;
		
		/// <summary>
		/// Document that DisplayAttributesIcons and WriteLegendInfo use to create elements;
		/// CreateSvgNode works on its own oDoc parameter and does not assign this field.
		/// </summary>
		private MSXML2.IXMLDOMDocument2 moDoc;
		
		private MSXML2.IXMLDOMElement moTopElemSVG;
		
		private MSXML2.IXMLDOMElement moRefreshDataElem;
		
		private MSXML2.IXMLDOMElement moTimeTextGroup;
		
		private MSXML2.IXMLDOMElement moMarkerGroupElem;
		
		private MSXML2.IXMLDOMElement moGridGroup;
		
		private MSXML2.IXMLDOMElement moAxesGroup;
		/// <summary>
		/// Created in Class_Initialize and released in Class_Terminate, like mcolTraces.
		/// </summary>
		private Microsoft.VisualBasic.Collection mcolPiPtAttrs;
		
		
		private object[,] mvSETimes;
		
		
		private short miGrdWdth;
		

		private string[] mvScaleInfo;
		
		
		private bool bLoggedOnToAPI;
		
		
		private string msTrndName;
		
		
		private string msTrndNamePrefix;
		
		
		private object[,,] maTagVals;
		
		
		private object[] maNumTrcVals;
		
		
		private PBSymLib.TrendFormat moTrndFmt;
		
		
		private PBSymLib.TrendElements moTrndElemColl;
		
		
		private PBSymLib.TrendElement moTrndElem;
		
		
		private PBSymLib.Trend moTrndSym;
		
		private string[] msLgndStyls;
		
		private string[] msPenStyls;
		
		
		private bool mbVsnGT23;
		
		
		private bool mbOmitScaleText;
		
		
		private bool mbPrintTimeText;
		/// <summary>
		/// Groups thousands and keeps up to five decimals, so 1234.5 formats as 1,234.5.
		/// </summary>
		private const string mTagValueFormat = "###,###,##0.#####";
		private const string X_SCALE_TEXT_BEGIN = "XScaleTextBegin";
		
		private const string X_SCALE_TEXT_SPAN = "XScaleTextSpan";
		
		private const string X_SCALE_TEXT_END = "XScaleTextEnd";
		
		private const string Y_SCALE_TEXT_GROUP = "YScaleTextGroup";
		
		private const string MARKER_GROUP = "MarkerGroup";
		
		private const string GRID_GROUP = "GridGroup";
		
		private const string AXES_GROUP = "AxesGroup";
		
		private const short TIC_MARK_LENGTH = 10;
		
		private const short GRID_LEFT_MARGIN = 6;
		
		private const short DEFAULT_SPACER = 2;
		
		private const string PB_TREND_TYPE = "10";
		private const short DEFAULT_TRACE_LINE_WIDTH = 3;
		private const short DEFAULT_GRID_LINE_WIDTH = 2;
		private const short MARKER_WIDTH = 24;
		private const short BOTTOM_GUTTER = 4;
		private const short MAX_MARKERS = 2000;
		private const string PB_I_NUM_X_COLS = "PB:iNumXCols";
		private const string PB_F_Y_SCALE_MIN = "PB:fYScaleMin";
		private const string PB_F_Y_SCALE_MAX = "PB:fYScaleMax";
		private const string PB_B_ENG_UNITS = "PB:bEngUnits";
		private const string PB_B_VALUE = "PB:bValue";
		private const string PB_B_TAGNAME = "PB:bTagname";
		private const string PB_B_GRIDS = "PB:bGrids";
		private const string PB_L_DURATION = "PB:lDuration";
		private const string PB_I_MIN_PER_COL = "PB:iMinPerCol";
		private const string PB_I_NUM_TRCS = "PB:iNumTrcs";
		private const string PB_I_GRD_BEG_X = "PB:iGrdBegX";
		private const string PB_I_GRD_BEG_Y = "PB:iGrdBegY";
		private const string PB_I_GRD_HGHT = "PB:iGrdHght";
		private const string PB_I_GRD_WDTH = "PB:iGrdWdth";
		private const string PB_B_MARKERS = "PB:bMarkers";
		private const string PB_B_LOGARITHMIC = "PB:bLogarithmic";
		private const string PB_REFRESH_DATA = "PB:RefreshData";
		private const string PB_SCALE_MIN = "PB:ScaleMin";
		private const string PB_SCALE_MAX = "PB:ScaleMax";
		private const string PB_DURATION = "PB:ScaleMax";
		private const string PB_TOP = "PB:Top";
		private const string PB_SCALE_FORMAT = "PB:ScaleFormat";
		private const string PB_SCALE_MIN_SEL = "PB:ScaleMinSel";
		private const string PB_SCALE_MAX_SEL = "PB:ScaleMaxSel";
		private const string PB_TREND_LOGICAL = "PB:TrendLogical";
		private const string PB_B_MULTIPLE_SCALES = "PB:MultipleScales";
		private const string PB_B_UPDATEABLE = "PB:Updateable";
		private const string PB_I_SNGL_LN_HGHT = "PB:iSnglLnHght";
		private const string ATTRIB_PB_I_TT_WIDTH_YEARS = "PB:iTTWidthYears";
		private const string ATTRIB_PB_I_TT_WIDTH_HOURS = "PB:iTTWidthHours";
		private const string ATTRIB_PB_I_TT_WIDTH_DAYS = "PB:iTTWidthDays";
		private const string ATTRIB_PB_I_TT_WIDTH_MINS = "PB:iTTWidthMins";
		private const string ATTRIB_PB_I_TT_WIDTH_SECS = "PB:iTTWidthSecs";
		private const string ATTRIB_PB_I_TT_Y_POS = "PB:iTTYPos";
		private const string ATTRIB_PB_I_TT_SPAN_WIDTH_YEARS = "PB:iTTSpanWidthYears";
		private const string ATTRIB_PB_I_TT_SPAN_WIDTH_HOURS = "PB:iTTSpanWidthHours";
		private const string ATTRIB_PB_I_TT_SPAN_WIDTH_DAYS = "PB:iTTSpanWidthDays";
		private const string ATTRIB_PB_I_TT_SPAN_WIDTH_MINUTES = "PB:iTTSpanWidthMins";
		private const string ATTRIB_PB_I_TT_SPAN_WIDTH_SECS = "PB:iTTSpanWidthSecs";
		private const string ATTRIB_PB_I_TT_SCALE_WIDTH = "PB:iScaleWidth";
		private const string ATTRIB_PB_B_OMIT_SCALE_TEXT = "PB:bOmitScaleText";
		private const string ATTRIB_PB_B_OMIT_TIME_TEXT = "PB:bOmitTimeText";
		private const string ATTRIB_PB_S_SCALE_FORMAT = "PB:ScaleFormat";
		private const string ATTRIB_PB_VALUE_SCALE_POSITION = "PB:ValueScalePosition";
		private const string ATTRIB_PB_SHOW_LINEAR_REGRESSION = "PB:ShowLinearRegression";
		private const string PB_POINT_NUMBER = "PBPointNumber";
		
		/// <summary>
		/// One day in seconds; SecondsInUnit uses it for days, and HorizontalGridlineStyle uses it
		/// as the one-day duration threshold.
		/// </summary>
		private const int PB_24_HRS_IN_SECONDS = 86400;
		private Microsoft.VisualBasic.Collection mcolTraces;
		/// <summary>
		/// Rightmost vertical axis element; RightBorderX reads the first point of its points
		/// attribute, so this must be set before anything reads RightBorderX.
		/// </summary>
		private IXMLDOMElement moVertAxis_Last;
		
		private const string TIME_SPAN_YEARS = "years";
		private const string TIME_SPAN_MONTHS = "months";
		private const string TIME_SPAN_DAYS = "days";
		private const string TIME_SPAN_HOURS = "hours";
		private const string TIME_SPAN_MINUTES = "minutes";
		private const string TIME_SPAN_SECONDS = "seconds";
		
		private enum TimeUnit
		{
			TimeUnit_Second = 1,
			TimeUnit_Minute,
			TimeUnit_Hour,
			TimeUnit_Day,
			TimeUnit_Year
		}
		private short mTagInfoType;
		private string mResolvedTagName;
		/// <summary>
		/// Maps a unit to its length in seconds; a value outside the enum falls through the switch
		/// and yields 0. The year entry is 364 × 86400.
		/// </summary>
		private double SecondsInUnit(ref TimeUnit enTimeUnit)
		{
			double result = default(double);
			double dblSecInUnit = default(double);
			switch (enTimeUnit)
			{
				case TimeUnit.TimeUnit_Second:
					dblSecInUnit = 1;
					break;
				case TimeUnit.TimeUnit_Minute:
					dblSecInUnit = 60;
					break;
				case TimeUnit.TimeUnit_Hour:
					dblSecInUnit = 3600;
					break;
				case TimeUnit.TimeUnit_Day:
					dblSecInUnit = PB_24_HRS_IN_SECONDS;
					break;
				case TimeUnit.TimeUnit_Year:
					dblSecInUnit = 31449600;
					break;
			}
			result = dblSecInUnit;
			return result;
		}
		/// <summary>
		/// The legend is drawn only when at least one of tag name, value or engineering units is
		/// enabled and the symbol is at least 1045 wide; a width of 1044 hides it whatever the
		/// flags are.
		/// </summary>
		private bool ShowLegend(ref PBSymLib.Trend oTrend)
		{
			//Check if at least one of the properties is True
			PBSymLib.TrendFormat oTrendFormat = oTrend.GetFormat();
			bool bShowLegend = oTrendFormat.ShowTagName || oTrendFormat.ShowValue || oTrendFormat.ShowEngUnits;
			
			//Check if the width is bigger than the limit
			bool bIsWider = oTrend.Width >= 1045;
			
			bShowLegend = (bShowLegend && bIsWider) ? true : false;
			return bShowLegend;
		}
		
		/// <summary>
		/// Returns the span word for a unit; a value outside the enum returns null.
		/// </summary>
		private string SpanStringFromTimeUnit(ref TimeUnit enTimeUnit)
		{
			string result = default(string);
			string strAttribName = default(string);
			switch (enTimeUnit)
			{
				case TimeUnit.TimeUnit_Second:
					strAttribName = TIME_SPAN_SECONDS;
					break;
				case TimeUnit.TimeUnit_Minute:
					strAttribName = TIME_SPAN_MINUTES;
					break;
				case TimeUnit.TimeUnit_Hour:
					strAttribName = TIME_SPAN_HOURS;
					break;
				case TimeUnit.TimeUnit_Day:
					strAttribName = TIME_SPAN_DAYS;
					break;
				case TimeUnit.TimeUnit_Year:
					strAttribName = TIME_SPAN_YEARS;
					break;
			}
			result = strAttribName;
			return result;
		}
		/// <summary>
		/// Pens cycle every 12 traces: trace 0 gives pen 5, trace 7 gives 12, trace 8 gives 13,
		/// which becomes 17, trace 11 gives 20, and trace 12 wraps back to 5.
		/// </summary>
		private short TraceToPen(ref short iTraceNum)
		{
			short TraceToPenRet = default(short);
			
			//  Convert the trace number starting with zero to the corresponding pen
			//  number, starting at pen 5 and skipping pens 13 to 16
			
			TraceToPenRet = (short) ((iTraceNum % 12) + 5);
			
			// Moves results 13–16 up to 17–20, so the pens used are 5–12 and 17–20.
			if (TraceToPenRet > 12)
			{
				TraceToPenRet += 4;
			}
			
			return TraceToPenRet;
		}
		/// <summary>
		/// Measures a fixed sample value with GetTextWidth on moTrndSym, which must already be set,
		/// to size a legend that shows values only.
		/// </summary>
		private int CalculateLegendWidthBasedOnValueOnly()
		{
			int lWidestTag = default(int);
			
			string largestValue = "123,456.1234";
			
			lWidestTag = GetTextWidth(ref moTrndSym, ref largestValue);
			
			return lWidestTag;
		}
		/// <summary>
		/// Compares trimmed lengths but returns the untrimmed string; on a tie the current string
		/// is kept, so the first of several equal-length candidates wins.
		/// </summary>
		private string GetLargestStringForLegend(string sCurrentLargest, string sNewCandidate)
		{
			string result = default(string);
			short iCurrentLength = 0;
			
			iCurrentLength = (short) (Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.Trim(sCurrentLargest)));
			if ((short) (Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.Trim(sNewCandidate))) > iCurrentLength)
			{
				result = sNewCandidate;
			}
			else
			{
				result = sCurrentLargest;
			}
			
			return result;
		}
		/// <summary>
		/// Returns the base-10 logarithm of a positive input, so 1000 gives 3. Zero or a negative
		/// input returns 0 and also sets the caller's variable to 0 through the ref parameter.
		/// </summary>
		private double log10(ref object fInput)
		{
			double result = default(double);
			double retDblVal = default(double);
			
			if (Operators.ConditionalCompareObjectGreater(fInput, 0, false))
			{
				//lets not deal with negative values here.
				retDblVal = System.Math.Log(Conversions.ToDouble(fInput))/System.Math.Log(10);
			}
			else
			{
				//  Non-positive input is reset to 0
				fInput = 0;
			}
			
			result = retDblVal;
			return result;
		}
		/// <summary>
		/// Creates the two collections that the other methods fill.
		/// </summary>
		private void Class_Initialize()
		{
			 mcolPiPtAttrs = new Microsoft.VisualBasic.Collection();
			 mcolTraces = new Microsoft.VisualBasic.Collection();
		}
		/// <summary>
		/// Creates the shared base helper and the frame before the collections, so every field the
		/// conversion methods need exists once the constructor returns.
		/// </summary>
		public SymbolTrend() : base()
		{
			oSymbolBase = new SymbolBase();
			oFrame = new Frame();
			Class_Initialize();
		}
		/// <summary>
		/// Drops the references to the collections, DOM elements and trend objects so the COM
		/// objects behind them can be released.
		/// </summary>
		private void Class_Terminate()
		{
			mcolPiPtAttrs = null;
			mcolTraces = null;
			moAxesGroup = null;
			moDoc = null;
			moGridGroup = null;
			moTimeTextGroup = null;
			moRefreshDataElem = null;
			moTopElemSVG = null;
			moTrndElem = null;
			moTrndElemColl = null;
			moTrndFmt = null;
			moTrndSym = null;
		}
		private string HorizontalGridlineStyle(ref double fDuration, ref short iLineNumber, ref string[] saGrdLnClrs)
		{
			string result = default(string);
			short iGrdLnPenIdx = 0;
			
			// Minor style is the default, covering durations beyond the last band.
			iGrdLnPenIdx = 2;
			
			if (fDuration <= 30)
			{  //30 seconds
				if (iLineNumber % 5 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 60)
			{  //1 minute
				if (iLineNumber % 6 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 300)
			{
				if (iLineNumber % 2 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 900)
			{
				if (iLineNumber % 5 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 3600)
			{
				if (iLineNumber % 6 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 21600)
			{
				if (iLineNumber % 2 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= PB_24_HRS_IN_SECONDS)
			{
				if (iLineNumber % 4 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 172800)
			{
				if (iLineNumber % 3 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 345600)
			{
				if (iLineNumber % 3 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 2419200.0)
			{
				if (iLineNumber % 7 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 7257600)
			{
				if (iLineNumber % 4 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 63072000)
			{
				if (iLineNumber % 3 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
					iGrdLnPenIdx = 2;
				}
			}
			else if (fDuration <= 157680000)
			{
				if (iLineNumber % 4 == 0)
				{
					iGrdLnPenIdx = 1;
				}
				else
				{
				    iGrdLnPenIdx = 2;
				}
			}
			// Index 0 of the color array is never chosen here.
			result = saGrdLnClrs[iGrdLnPenIdx];
			
			return result;
		}
		/// <summary>
		/// Maps a line-style code to an SVG dash pattern and prefixes the separator only when a
		/// pattern exists. For example, code 2 with sSColon ";" gives ";stroke-dasharray:10 10",
		/// while code -1 or an unknown code gives "" with no separator.
		/// </summary>
		private string LineStyle(ref short iLineStyle, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue("")] ref string sSColon)
		{
			string result = default(string);
			
			switch (iLineStyle)
			{
				case 1 :
					result = "stroke-dasharray:40 10 40 10";
					break;
				case 3 :
					result = "stroke-dasharray:40 10 10 10";
					break;
				case 4 :
					result = "stroke-dasharray:40 10 10 10 10 10";
					break;
				case 2 :
					result = "stroke-dasharray:10 10";
					break;
				case -1 :
					result = "";
					break;
				default :
					result = "";
					break;
			}
			// Skipping the prefix on an empty pattern keeps a solid line from adding a stray
			// separator to the caller's style string.
			if (string.CompareOrdinal(result, "") != 0)
			{
				result = sSColon + result;
			}
			
			return result;
		}
		
		/// <summary>
		/// Returns 1 for zero or negative input; otherwise returns ln(Number × 10000) + 1, so 1
		/// gives about 10.21 and 0.0001 gives exactly 1, which matches the floor.
		/// </summary>
		private double LogC(ref double Number)
		{
			double LogCRet = 1;
			if (!(Number <= 0))
			{
				LogCRet = System.Math.Log(Number * 10000) + 1;
			}
			return LogCRet;
		}
		
		/// <summary>
		/// Appends a trace's icons to the title group and collapses runs of adjacent values that
		/// share an IconPath. The first icon of a run is appended, a white dashed line is drawn
		/// from that icon's x + 34 (the icon width) to each later icon's x at y 17, and the last
		/// icon of the run is appended when the path changes or the trace ends. A value with no
		/// icon ends the run without appending that run's last icon, so the line stops at that
		/// icon's x.
		/// </summary>
		private void DisplayAttributesIcons(ref IXMLDOMElement oPlotTitleGroup, ref cTrace oTrace)
		{
			
			//Make sure you are displaying the graphics in a right order
			//The purpose here is to extend the line between the icons
			//that are next to each other
			
			cTraceValue loTraceValue, loPrevTraceValue = default(cTraceValue);
			// Non-null while a run of identical icons is being drawn; reset when the run closes or
			// a value has no icon.
			IXMLDOMElement oPlotLineElem = default(IXMLDOMElement);
			double dblPrevX;
			double dblX;
			string sName;
			string sPrevName;
			foreach(cTraceValue loCurrentValue in oTrace.TraceValues)
			{
				loTraceValue = loCurrentValue;
				
				if (loTraceValue.IconElement != null)
				{
					sName = loTraceValue.IconPath;
					if (loPrevTraceValue != null)
					{
						sPrevName = loPrevTraceValue.IconPath;
						if (Microsoft.VisualBasic.Strings.StrComp(sName, sPrevName, Microsoft.VisualBasic.CompareMethod.Binary) != 0)
						{
							// Closes the previous run by appending its last icon, which was
							// covered only by the line until now.
							if (oPlotLineElem != null)
							{
								oPlotTitleGroup.appendChild(loPrevTraceValue.IconElement);
								oPlotLineElem = null;
							}
							oPlotTitleGroup.appendChild(loTraceValue.IconElement);
						}
						else
						{
							//The next traceValue icon name is the same that the last one.
							//So we just replace it with the extended stroked line
							dblPrevX = Conversions.ToDouble(Globals.LocalizedDecimalNumber(Conversions.ToString(loPrevTraceValue.IconElement.getAttribute("x"))));
							dblX = Conversions.ToDouble(Globals.LocalizedDecimalNumber(Conversions.ToString(loTraceValue.IconElement.getAttribute("x"))));
							// The second icon of a run starts the line at the right edge of the
							// run's first icon.
							if (oPlotLineElem == null)
							{
								oPlotLineElem = moDoc.createElement("line");
								oPlotLineElem.setAttribute("x1", Conversions.ToString(dblPrevX + 34));
								oPlotLineElem.setAttribute("y1", Conversions.ToString(17));
								oPlotLineElem.setAttribute("x2", Conversions.ToString(dblX));
								oPlotLineElem.setAttribute("y2", Conversions.ToString(17));
								oPlotLineElem.setAttribute("stroke", "white");
								oPlotLineElem.setAttribute("stroke-dasharray", "7 9");
								oPlotLineElem.setAttribute("stroke-width", "3");
								
								oPlotTitleGroup.appendChild(oPlotLineElem);
							}
							else
							{
								// Later icons in the same run only stretch the existing line.
								oPlotLineElem.setAttribute("x2", dblX);
							}
							
							// No later value will close the run, so the icon of the trace's last
							// value is appended here.
							if (loTraceValue.TraceValueIndex == oTrace.TraceValues.Count - 1)
							{
								oPlotTitleGroup.appendChild(loTraceValue.IconElement);
							}
						}
					}
					else
					{
						//What happens if first sample is visible and the next one is not
						//in the case the two icons are not immediately adjacent, we want to extend the first one rightward
						//untill it meets the next icon that will be invisible then
						//this part id done in two steps.
						//The first part is this
						oPlotTitleGroup.appendChild(loTraceValue.IconElement);
					}
					loPrevTraceValue = loTraceValue;
				}
				else
				{
					// Clearing the previous value stops the next icon from joining a run across a
					// gap.
					loPrevTraceValue = null;
					oPlotLineElem = null; //reset the flag
				}
			}
			
		}
		/// <summary>
		/// Keeps edge icons inside the plot. A first icon at x ≤ 34 moves right by 34, so x 10
		/// becomes 44. A last icon whose right edge reaches RightBorderX moves to RightBorderX −
		/// 34, so with a border of 1000, x 980 becomes 966. When the first and last values are the
		/// same, both adjustments apply in turn.
		/// </summary>
		private void CorrectIconsXifNeeded(ref cTrace oTrace)
		{
			cTraceValue oFirstTraceValue = oTrace.FirstValidTraceValue;
			double dblX = 0;
			
			//Move the first visible icon off the dividing line between
			//the value and title zones, and keep the last icon inside the right border.
			if (oFirstTraceValue != null && oFirstTraceValue.IconElement != null)
			{
				dblX = Conversions.ToDouble(Globals.LocalizedDecimalNumber(Conversions.ToString(oFirstTraceValue.IconElement.getAttribute("x"))));
				if (dblX <= 34)
				{
					dblX = dblX + 34;
					oFirstTraceValue.IconElement.setAttribute("x", dblX);
				}
			}
			cTraceValue oLastTraceValue = oTrace.LastValidTraceValue;
			if (oLastTraceValue != null && oLastTraceValue.IconElement != null)
			{
				dblX = Conversions.ToDouble(Globals.LocalizedDecimalNumber(Conversions.ToString(oLastTraceValue.IconElement.getAttribute("x"))));
				if (dblX + 34 >= RightBorderX)
				{
					dblX = RightBorderX - 34;
					oLastTraceValue.IconElement.setAttribute("x", dblX);
				}
			}
			
		}
		/// <summary>
		/// Re-parses moVertAxis_Last's points on every read and returns the X of the first point.
		/// </summary>
		private double RightBorderX
		{
			get
			{
				double RightBorderXRet = default(double);
				Globals.POINT[] aLinePoints = default(Globals.POINT[]);
				
				//the grid matte with is stored in the first point of the line
				//search rightmost vert axis line with marker as "last"
				Globals.GetPointsFromXMLElem(Microsoft.VisualBasic.Strings.Trim(Conversions.ToString(moVertAxis_Last.getAttribute("points"))), ref aLinePoints);
				RightBorderXRet = aLinePoints[0].X;
				return RightBorderXRet;
			}
		}
		/// <summary>
		/// Puts a copy of the trace's last icon in the legend at the text's x, one line height
		/// above the text's y, then moves the text 64 to the right (the icon's 34 plus a gap of
		/// 30). For example, text at x 20 leaves the icon at 20 and the text at 84. Cloning leaves
		/// the plot's icon where it is.
		/// </summary>
		private void DisplayLegendIcon(ref IXMLDOMElement oLegendElem, ref IXMLDOMElement oTextWValueinLegend, ref cTrace oTrace, ref short iLnHght)
		{
			cTraceValue oTraceValue = oTrace.LastTraceValue;
			if (oTraceValue != null && oTraceValue.IconElement != null)
			{
				IXMLDOMElement oIconElem = default(IXMLDOMElement);
				double dblX = Conversions.ToDouble(Globals.LocalizedDecimalNumber(Conversions.ToString(oTextWValueinLegend.getAttribute("x"))));
				double dblY, dblTextWValX = default(double);
				
				dblTextWValX = dblX + 34 + 30; //30 points to the right of the icon that has 34 width
				dblY = Conversions.ToDouble(Globals.LocalizedDecimalNumber(Conversions.ToString(oTextWValueinLegend.getAttribute("y")))) - iLnHght;
				oIconElem = (IXMLDOMElement) oTraceValue.IconElement.cloneNode(true);
				SetXYAtts(ref oIconElem, Conversions.ToString(dblX), Conversions.ToString(dblY));
				oTextWValueinLegend.setAttribute("x", Conversions.ToString(dblTextWValX));
				oLegendElem.appendChild(oIconElem);
			}
		}
		/// <summary>
		/// The marker is appended only when the trace has values and a last valid value, so traces
		/// with no data get no marker.
		/// </summary>
		private void AttachMarkerToTheTrace(ref IXMLDOMElement oMarkerGroupElem, ref IXMLDOMElement oMarker, ref cTrace oTrace)
		{
			
			//The marker to be created and appended then only if the trace is valid/has data
			if (oTrace.TraceValues.Count > 0)
			{
				if (oTrace.LastValidTraceValue != null)
				{
					oMarkerGroupElem.appendChild(oMarker);
				}
			}
		}
		
		
		/// <summary>
		/// Moves iY down one line, adds a marker on the first call for a legend (tracked through
		/// bMarkerCreated), and returns a new text element that is not yet appended. For example,
		/// with iY 100 and a line height of 20, iY becomes 120, the marker is centered at y 110 and
		/// x 0, the text sits at y 120, and iY leaves as 122.
		/// </summary>
		private IXMLDOMElement WriteLegendInfo(ref IXMLDOMElement oParent, ref cTrace oTrace, double fSnglChrWdth, ref short iY, string sIDAttrText, ref bool bMarkerCreated, string sStyle, short iSnglLnHght, ref PBSymLib.TrendElement oTrndElem)
		{
			
			IXMLDOMElement LegendElem = default(IXMLDOMElement);
			//returns legend element
			IXMLDOMElement oElem = default(IXMLDOMElement);
			
			// The text y is a baseline, so the line height is added before the text is placed.
			iY = (short) ((double) iY + (double) iSnglLnHght);
			
			if (!bMarkerCreated)
			{
				short iTraceNumber = oTrace.TraceNumber;
				double fMarkerX = 0;
				double fMarkerY = iY - iSnglLnHght / 2.0;
				bool bMarkerFlag = false;
				object oMarkerOption = null;
				// CreateAMarker uses msTrndNamePrefix and moDoc, so both must be set before the
				// first legend line is written.
				oParent.appendChild(CreateAMarker(ref msTrndNamePrefix, ref oTrndElem, ref iTraceNumber, ref fMarkerX, ref fMarkerY, ref moDoc, ref bMarkerFlag, ref oMarkerOption));
				bMarkerCreated = true;
			}
			
			oElem = (IXMLDOMElement) moDoc.createElement("text");
			oElem.setAttribute("id", sIDAttrText);
			SetXYAtts(ref oElem, Conversions.ToString(fSnglChrWdth), Conversions.ToString((int) iY));
			oElem.setAttribute("style", sStyle);
			LegendElem = oElem;
			
			// Leaves a spacing of 2 before the next legend line.
			iY = (short) ((double) iY + 2);
			//so there might be a 2 unit spacer after each line
			
			return LegendElem;
		}
		
		/// <summary>
		/// Pulls a marker back into the plot. At or left of x 1 it moves to the marker width, and
		/// at or past the right border minus 1 it moves left by the marker width. The width is 500,
		/// or 250 when the border is under 500: with a border of 400, x 0 becomes 250 and x 399.5
		/// becomes 149.5.
		/// </summary>
		private void AdjustMarkerXIfNeeded(ref double X)
		{
			int dblMarkerWidth = 500;
			if (RightBorderX < 500)
			{
				dblMarkerWidth = 250;
			}
			if (X < 1)
			{
				X = dblMarkerWidth;
			}
			else if (X >= RightBorderX - 1)
			{
				X = X - dblMarkerWidth;
			}
		}

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // A frame and, per trace, a PB:TraceElem with its tag and the trace's last value.
            oFrame.ExtractSvgProperties(oPbSymbol);
            // The cast assumes the symbol is a trend; any other symbol type throws here.
            moTrndSym = (PBSymLib.Trend)oPbSymbol;
            IXMLDOMElement oElem = oDoc.createElement("g");
            SymbolBase.AddFrame(oDoc, oElem, oFrame, oPbSymbol, true);
            short iTraces = (short)moTrndSym.TraceCount;
            // Traces are counted from 0 here, but GetTagName and GetTracePIValue take 1-based
            // numbers, hence the + 1.
            for (short iTrace = 0; iTrace < iTraces; iTrace++)
            {
                string sTag = moTrndSym.GetTagName(iTrace + 1);
                string sServer = "", sPoint = "", sExtra = "";
                // sTag is passed by reference, so the tag written below is whatever ParseTagName
                // leaves in it.
                PBSymLib.pbTagInfoType eInfo = Globals.ParseTagName(ref sTag, ref sServer, ref sPoint, ref sExtra);
                cPointAttributes oAttrs = Globals.GetTagAttributes(sServer, sPoint, (short)eInfo);
                var oTrace = new cTrace();
                // Passing a copy keeps Init from changing the loop counter through its ref
                // parameter.
                short iCurrent = iTrace;
                oTrace.Init(ref oDoc, ref moTrndSym, ref iCurrent, ref oAttrs);
                IXMLDOMElement oTraceElem = (IXMLDOMElement)oDoc.createNode(tagDOMNodeType.NODE_ELEMENT, Globals.ELEM_PB_TRACE, Globals.URI_PROCESS_BOOK);
                Globals.goDomServices.AddPbAttributeToElement(oTraceElem, Globals.ATTRIB_PB_PT_TAG_NAME, sTag, Globals.URI_PROCESS_BOOK_DATA);
                Globals.AddPersistStr(sTag, oTraceElem);
                cTraceValue oLast = oTrace.LastTraceValue;
                // Only a trace with a last value gets value and time attributes; others carry just
                // the tag and persist string.
                if (oLast != null)
                {
                    var oPV = (PISDK.PIValue)moTrndSym.GetTracePIValue(oLast.TraceValueIndex + 1);
                    oLast.TraceValue = oPV.Value;
                    Globals.goDomServices.AddPbAttributeToElement(oTraceElem, Globals.ATTRIB_PB_PT_TAG_VALUE, Conversions.ToString(oLast.TraceValue), Globals.URI_PROCESS_BOOK);
                    Globals.goDomServices.AddPbAttributeToElement(oTraceElem, Globals.ATTRIB_PB_PT_TAG_TIME, Conversions.ToString(oPV.TimeStamp.LocalDate), Globals.URI_PROCESS_BOOK);
                }
                oElem.appendChild(oTraceElem);
            }
            // The shared base runs after the trace elements are appended, so it works on the
            // complete group.
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            // Rotation is applied to the finished group before the group is attached to the
            // parent.
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            // A trace per PB:TraceElem, its tag through its persist string.
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolTrend, oNode);
            // Takes the frame from the first rect child and falls back to the group element itself
            // when there is none.
            IXMLDOMNode oFrameNode = oNode.selectSingleNode("rect") ?? oNode;
            oFrame.CreateCoordinateArray(oFrameNode);
            SymbolBase.PlaceOnBox(oSymbol, oFrame);
            // Traces are added in document order, so trace numbers follow the order of the trace
            // elements.
            foreach (IXMLDOMNode oTraceNode in oNode.selectNodes(Globals.ELEM_PB_TRACE))
            {
                string sTag = SymbolBase.TagOf(oTraceNode);
                // Trace elements without a tag are skipped instead of adding an empty trace.
                if (sTag.Length > 0)
                    ((PBSymLib.Trend)oSymbol).AddTrace(sTag);
            }
            return oSymbol;
        }
    }
}
