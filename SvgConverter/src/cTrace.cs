using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using PBSymLib;
using PISDK;
using MSXML2;
using System;

namespace SvgConverter
{
	[Guid("BDFCFBC4-8132-4841-B96D-9572EAFC3A9B")]
	[ProgId("SvgConverter.cTrace")]
	public class cTrace
	{
		private cPointAttributes moPointAttrs;
		private Microsoft.VisualBasic.Collection mcolTraceValues;
		private short miTraceNumber;

		public short TraceNumber
		{
			get
			{
				short TraceNumber = miTraceNumber;
				return TraceNumber;
			}
		}

		public cTraceValue FirstValidTraceValue
		{
			get
			{
				cTraceValue FirstValidTraceValue = null;
				// Keys are the strings "0" to Count-1 as added by Init; any other key scheme would
				// break this lookup.
				short iLast = (short)(mcolTraceValues.Count - 1);
				for (short i = 0; i <= iLast; i++)
				{
					cTraceValue oValue = (cTraceValue)mcolTraceValues[i.ToString()];
					// Status 0 counts as valid; returns null when no value has status 0.
					if (Operators.ConditionalCompareObjectEqual(oValue.Status, 0, false))
					{
						FirstValidTraceValue = oValue;
						break;
					}
				}
				return FirstValidTraceValue;
			}
		}

		public cTraceValue LastValidTraceValue
		{
			get
			{
				cTraceValue LastValidTraceValue = null;
				for (short i = (short)(mcolTraceValues.Count - 1); i >= 0; i--)
				{
					cTraceValue oValue = (cTraceValue)mcolTraceValues[i.ToString()];
					if (Operators.ConditionalCompareObjectEqual(oValue.Status, 0, false))
					{
						LastValidTraceValue = oValue;
						break;
					}
				}
				return LastValidTraceValue;
			}
		}

		/// <summary>The trace's last value whatever its status, or null when it has none.</summary>
		public cTraceValue LastTraceValue
		{
			get
			{
				return mcolTraceValues.Count == 0 ? null : (cTraceValue)mcolTraceValues[(mcolTraceValues.Count - 1).ToString()];
			}
		}

		public Microsoft.VisualBasic.Collection TraceValues
		{
			get
			{
				Microsoft.VisualBasic.Collection TraceValues = mcolTraceValues;
				return TraceValues;
			}
		}


		public bool IsDigital
		{
			get
			{

				bool IsDigital = false;
				PIPointType osTag = (PIPointType)moPointAttrs.TagType;
				//is this tag digital?
				if (osTag == PIPointType.TYPEDIGITAL)
				{
					IsDigital = true;
				}
				else
				{
					IsDigital = false;
				}
				return IsDigital;
			}
		}

		public bool IsStringTag { get
			{
				bool IsStringTag = default(bool);
				PIPointType osTag = (PIPointType)moPointAttrs.TagType;
				//is this a string/blog tag?
				if (osTag == PIPointType.TYPESTRING | osTag == PIPointType.TYPEBLOB)
				{
					IsStringTag = true;
				}
				else
				{
					IsStringTag = false;
				}
				return IsStringTag;
			}
		}

		public bool IsInteger { get
			{
				bool IsInteger = default(bool);
				PIPointType osTag = (PIPointType)moPointAttrs.TagType;
				//is this an iteger?
				switch (osTag)
				{
					case PIPointType.TYPEINT32:
					case PIPointType.TYPEINT16:
					case PIPointType.TYPEINT64:
					case PIPointType.TYPEINTDIN:
					case PIPointType.TYPEINTHEX:
					case PIPointType.TYPEINTOCT:
					{
						IsInteger = true;
						break;
					}
					default:
					{
						IsInteger = false;
						break;
					}
				}
				return IsInteger;
			}
		}

		public string ServerTagName
		{
			get
			{
				//return the point string suitable for tacking into script
				string ServerTagName = default(string);
				if (moPointAttrs.IsDataSet)
				{
					//this svg is based on a Data Set 
					ServerTagName = Strings.Trim(moPointAttrs.ServerName) + "." + Strings.Trim(moPointAttrs.Tag) + Strings.Trim(moPointAttrs.Tag2);
				}
				else
				{
					if (Strings.Len(moPointAttrs.ServerName) > 0)
					{
						// Gives "\\server\tag"; an empty server name gives the bare tag.
						ServerTagName = "\\\\" + Strings.Trim(moPointAttrs.ServerName) + "\\" + Strings.Trim(moPointAttrs.Tag);
					}
					else
					{
						//create the script portion for a point reference
						//for this tag
						ServerTagName = moPointAttrs.Tag;
					}
				}
				return ServerTagName;
			}
		}

		public void Init(ref MSXML2.DOMDocument30 oDoc, ref PBSymLib.Trend oTrendSym, ref short iCurrentTrace, ref cPointAttributes oPtAtrs)
		{
			int i = 0;
			short k = 0;
			miTraceNumber = iCurrentTrace;
			// The trend symbol counts traces from 1 and values from 1, while this class counts
			// from 0.
			oTrendSym.CurrentTrace = (short)(iCurrentTrace + 1);
			k = (short)oTrendSym.TraceValuesCount;
			moPointAttrs = oPtAtrs;
			int FORVALUES = k - 1;
			for (i = 0; i <= FORVALUES; i++)
			{
				// Stops early if the value count drops below the one read before the loop.
				if (i >= oTrendSym.TraceValuesCount)
				{
					break;
				}
				cTraceValue oRef = null;
				oRef = new cTraceValue();
				oRef.Init2(oDoc, (PIValue)oTrendSym.GetTracePIValue(i + 1), i);
				// The key is the 0-based index as a string, and the getters and
				// SetXAttributeForIcon rely on it.
				mcolTraceValues.Add(oRef, i.ToString());
			}
		}

		private void Class_Initialize()
		{
			mcolTraceValues = new Microsoft.VisualBasic.Collection();
		}

		public cTrace()
		{
			Class_Initialize();
		}

		private void Class_Terminate()
		{
			mcolTraceValues = null;
			moPointAttrs = null;
		}


		/// <summary>
		/// Positions this value's icon relative to the one before it. Images take x or x2, and
		/// lines take x1 only after an image.
		/// </summary>
		public void SetXAttributeForIcon(cTraceValue oTraceValue, double fX)
		{
			cTraceValue oTrace = default(cTraceValue);
			if (!(oTraceValue == null))
			{
				// For example, fX 117 gives 100; the shift lines the icon's left edge up with the
				// trace.
				fX = (fX - 17f); //constant offset to account for poor padding in trace tag image. Actually the padding is OK, but WB bleeds
								 //bkrnd img across a pixel or 2
				int iIndex = oTraceValue.TraceValueIndex;
				//if iIndex isn't 0, then we need to check the last 'cTraceValue', and based on that, determin
				//where to put oursevles.
				if (iIndex > 0)
				{
					oTrace = (cTraceValue)mcolTraceValues[(iIndex - 1).ToString()];
				}
				//For overlapping trace indications, where
				//it's either momentarily 2 points, or the trace value
				//was historical, etc.
				//need to exclude 'lines' in test for 'last' node.
				if (oTraceValue.IconElement != null)
				{
					//plot them with a left-most borders on their images.
					IXMLDOMElement oEl = oTraceValue.IconElement;
					if (Strings.StrComp(oEl.nodeName, "image", CompareMethod.Binary) == 0)
					{
						if (oTrace != null)
						{
							if (oTrace.IconElement != null)
							{
								// When a line comes before an image, the image's x2 is set instead
								// of x.
								if (Strings.StrComp(oTrace.IconElement.nodeName, "line", CompareMethod.Binary) == 0)
								{

									oEl.setAttribute("x2", Conversions.ToString(fX));

								}
								else
								{

									oEl.setAttribute("x", Conversions.ToString(fX));

								}
							}
							else
							{

								oEl.setAttribute("x", Conversions.ToString(fX));

							}
						}
						else
						{

							oEl.setAttribute("x", Conversions.ToString(fX));

						}
					}
					else
					{
						if (oTrace != null && oTrace.IconElement != null)
						{
							if (Strings.StrComp(oTrace.IconElement.nodeName, "image", CompareMethod.Binary) == 0)
							{

								oEl.setAttribute("x1", Conversions.ToString(fX));

							}
						}
					}
					oEl = null;
				}
				oTrace = null;
			}
		}
	}
}
