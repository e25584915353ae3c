/*
 * Holds shared static state and helpers for moving display data between PB objects and SVG XML
 * documents. It provides global settings and flags, INI access through kernel32, lookups of the
 * locale's separators, number formatting, and building value-attribute icon elements. It also
 * packs and unpacks parameters, moves dataset placeholders between XML elements and datapoints,
 * and defines constant attribute names, ids and error codes. State outlives single calls:
 * iconCounter keeps growing across icons. UnPackString keeps its place in sPackedRemainder, so one
 * packed string must be read in sequence before another starts. oStringServer lives from
 * InitFormControlCharsets until ReleaseStringServer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PBObjLib;
using SvgConverter.My;

namespace SvgConverter
{
	internal sealed partial class Globals
	{
        public static string gIniPath;
        public static string gIniFile;
        // gPointList contains the relationship between a PI Point name and PI Server name.  Needed for Many to One tags in Configuration Files
        public static string[,] gPointList;
        public static bool gPointListIsReady;
        public static PISDKCommon.NamedValues pbiniNamedValues;
       	public static LineAndFill goLineStyle;
		/// <summary>
		/// Built when the class is first used, as is frmAddInFrm; the other static fields stay
		/// null, false or 0 until something assigns them.
		/// </summary>
		public static DomServices goDomServices = new DomServices();
		public static Services goLogAndIniServices;
		public static frmAddIn frmAddInFrm = new frmAddIn();
		/// <summary>
		/// Created on the first InitFormControlCharsets call and reused after that;
		/// ReleaseStringServer drops it, so the next call builds a new one.
		/// </summary>
		private static clsResourceStrings oStringServer;
		public static bool gDispalyServerTimeZone;
        /// <summary>
        /// Read by TimeToTimeFormat, which sets LocaleIndependent to its inverse, so true asks for
        /// locale dependent time text.
        /// </summary>
        public static bool gTimeFormat;
		/// <summary>
		/// Backing field of App; nothing in this class sets it except the App setter.
		/// </summary>
		private static PBObjLib.Application _App;

		// running number used for the ids of value attribute icons
		private static int iconCounter;
		// remainder of the packed string still to be unpacked
		private static string sPackedRemainder;

		/// <summary>
		/// ANSI entry point; VBByRefStr passes each string by reference the way VB string
		/// declarations do, so callers must hand in ref string variables.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WritePrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

		/// <summary>
		/// Fills lpReturnedString with at most nSize characters including the terminator;
		/// GetPBIniSettings is the caller here.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault, StringBuilder lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

		/// <summary>
		/// Plain accessor over _App with no checks; it returns null until a caller assigns it.
		/// </summary>
		public static PBObjLib.Application App
		{
			get
			{
				return _App;
			}
			set
			{
				_App = value;
			}
		}

		/// <summary>
		/// Maps the text that Conversions.ToString gives for true or false to the literal "True" or
		/// "False"; any other input, including a different case such as "true", is returned
		/// unchanged.
		/// </summary>
		public static string BoolString_EN(string sTemp)
		{
			string result;
			string sTrue, sFalse;
			// Prefixing the six letters of "string" and then taking Mid from position 7 returns
			// exactly the boolean text, e.g. "stringTrue" gives "True".
			sTrue = "string" + Conversions.ToString(true);
			sTrue = Strings.Mid(sTrue, 7);
			sFalse = "string" + Conversions.ToString(false);
			sFalse = Strings.Mid(sFalse, 7);
            // CompareString with false compares in binary, so the match is case-sensitive.
            if (Operators.CompareString(sTemp, sTrue, false) == 0)
			{
				result = "True";
			}
			else if (Operators.CompareString(sTemp, sFalse, false) == 0)
			{
				result = "False";
			}
			else
			{
				result = sTemp;
			}
			return result;
		}

		/// <summary>
		/// Asks the user's locale for its decimal separator through GetLocaleInfoString; the result
		/// is null when the lookup fails.
		/// </summary>
		public static string LocalDecimalSeparator
		{
			get
			{
				int iLCType = LOCALE_SDECIMAL;
				return GetLocaleInfoString(ref iLCType);
			}
		}

		/// <summary>
		/// Same lookup as LocalDecimalSeparator but for the thousands separator.
		/// </summary>
		public static string LocalThousandSeparator
		{
			get
			{
				int iLCType = LOCALE_STHOUSAND;
				return GetLocaleInfoString(ref iLCType);
			}
		}

		/// <summary>
		/// Finds the current culture's decimal separator by formatting 1.5 and turning every "." in
		/// sNumber into it. Every dot is replaced, not just the first.
		/// </summary>
		public static string LocalizedDecimalNumber(string sNumber)
		{
			string sSample = Conversions.ToString(1.5);
			string sSeparator;
			short iStart = 2;
			// The separator is whatever lies between position 2 and the "5": for "1,5" InStr gives
			// 3, so Mid takes one character, ",", and "3.25" becomes "3,25".
			short iEnd = (short)Strings.InStr(2, sSample, "5");
			sSeparator = Strings.Mid(sSample, iStart, iEnd - iStart);
			return Strings.Replace(sNumber, ".", sSeparator);
		}

		/// <summary>
		/// Inverse of LocalizedDecimalNumber: the culture's separator, found the same way from 1.5,
		/// becomes "." as SVG expects, e.g. "3,25" gives "3.25"; with a "." culture the input comes
		/// back unchanged.
		/// </summary>
		public static string svgDecimalNumber(string sNumber)
		{
			string sSample = Conversions.ToString(1.5);
			string sSeparator;
			short iStart = 2;
			short iEnd = (short)Strings.InStr(2, sSample, "5");
			sSeparator = Strings.Mid(sSample, iStart, iEnd - iStart);
			return Strings.Replace(sNumber, sSeparator, ".");
		}

		/// <summary>
		/// Returns an SVG image element for the flags set on a PI value, or null when PV is null,
		/// has no value attributes, or none of its flags is true. Each call that builds an icon
		/// raises iconCounter, so icon ids stay distinct for the life of the process.
		/// </summary>
		public static MSXML2.IXMLDOMElement GetIconForValueAttributeXMLElem(MSXML2.DOMDocument30 oDoc, PISDK.PIValue PV)
		{
			MSXML2.IXMLDOMElement oIconElem = null;
			PISDKCommon.NamedValues oValueAttributes = null;
			if (PV != null)
			{
				oValueAttributes = PV.ValueAttributes;
			}
			string sName, sKey = null, sIconFile, sIconPath;
			// Lookup table from flag-name key to icon file. Every ordering of each flag
			// combination is listed, so the key matches whatever order the attributes enumerate
			// in. Questionable with Annotated gives the Annotated icon, Questionable with
			// Substituted gives Questionable, Substituted with Annotated gives Substituted, and
			// all three give Questionable.
			Collection collIcons = new Collection();
			collIcons.Add(ICON_VALUE_ANNOTATED, VALUE_ATTRIB_ANNOTATED);
			collIcons.Add(ICON_VALUE_QUESTIONABLE, VALUE_ATTRIB_QUESTIONABLE);
			collIcons.Add(ICON_VALUE_SUBSTITUTED, VALUE_ATTRIB_SUBSTITUTED);
			collIcons.Add(ICON_VALUE_ANNOTATED, "QuestionableAnnotated");
			collIcons.Add(ICON_VALUE_ANNOTATED, "AnnotatedQuestionable");
			collIcons.Add(ICON_VALUE_QUESTIONABLE, "QuestionableSubstituted");
			collIcons.Add(ICON_VALUE_QUESTIONABLE, "SubstitutedQuestionable");
			collIcons.Add(ICON_VALUE_SUBSTITUTED, "SubstitutedAnnotated");
			collIcons.Add(ICON_VALUE_SUBSTITUTED, "AnnotatedSubstituted");
			collIcons.Add(ICON_VALUE_QUESTIONABLE, "QuestionableSubstitutedAnnotated");
			collIcons.Add(ICON_VALUE_QUESTIONABLE, "QuestionableAnnotatedSubstituted");
			collIcons.Add(ICON_VALUE_QUESTIONABLE, "SubstitutedQuestionableAnnotated");
			collIcons.Add(ICON_VALUE_QUESTIONABLE, "SubstitutedAnnotatedQuestionable");
			collIcons.Add(ICON_VALUE_QUESTIONABLE, "AnnotatedQuestionableSubstituted");
			collIcons.Add(ICON_VALUE_QUESTIONABLE, "AnnotatedSubstitutedQuestionable");
			if (oValueAttributes != null)
			{
				foreach (PISDKCommon.NamedValue oNamedValue in oValueAttributes)
				{
					sName = oNamedValue.Name;
					// StrComp with Text ignores case; the Annotations entry is never part of the
					// key, and every other attribute counts only when its value converts to true.
					if (Strings.StrComp(sName, VALUE_ATTRIB_ANNOTATIONS, CompareMethod.Text) != 0 && Conversions.ToBoolean(oNamedValue.Value))
					{
						// sKey starts null, so the first name becomes the whole key: Questionable
						// then Substituted set gives "QuestionableSubstituted", which maps to
						// Questionable12.png. A key missing from the table makes the Collection
						// indexer throw.
						sKey += sName;
					}
				}
				if (Strings.Len(sKey) > 0)
				{
					sIconFile = Conversions.ToString(collIcons[sKey]);
					oIconElem = oDoc.createElement("image");
					// Incremented before use, so the first id is "ICON_1".
					iconCounter++;
					oIconElem.setAttribute(ATTRIB_ID, "ICON_" + Conversions.ToString(iconCounter));
					oIconElem.setAttribute("x", "0");
					oIconElem.setAttribute("y", "0");
					// The image is placed at 0,0 with both sides ICON_SIZE; the link is an
					// absolute path to the icon file in the application's directory.
					oIconElem.setAttribute(ATTRIB_WIDTH, Conversions.ToString(ICON_SIZE));
					oIconElem.setAttribute(ATTRIB_HEIGHT, Conversions.ToString(ICON_SIZE));
					sIconPath = MyProject.Application.Info.DirectoryPath + "\\" + sIconFile;
					oIconElem.setAttribute(ATTRIB_LINK, sIconPath);
				}
			}
			return oIconElem;
		}

		/// <summary>
		/// Parses an SVG points list such as "10,20 30,40" into a POINT array of two entries. The
		/// list must use single spaces and no leading or trailing space, and each pair must hold a
		/// comma and two integer values, or the split or the conversion fails.
		/// </summary>
		public static void GetPointsFromXMLElem(string sPoints, ref POINT[] aPoints)
		{
			string[] aPairs = Strings.Split(sPoints, " ");
			aPoints = new POINT[aPairs.Length];
			string[] aXY;
			for (int i = 0; i < aPairs.Length; i++)
			{
				aXY = Strings.Split(aPairs[i], ",");
				aPoints[i].X = Conversions.ToInteger(aXY[0]);
				aPoints[i].Y = Conversions.ToInteger(aXY[1]);
			}
		}

		/// <summary>
		/// Replaces the value after the first "fill:" in the element's style with sCurrentColor,
		/// ending at the next ";" or the end of the string. Nothing changes when the color is
		/// "none", when the style already has "fill:none", or when it has no "fill:".
		/// </summary>
		public static void ReplaceFillStyle(MSXML2.IXMLDOMElement oPathElem, string sCurrentColor)
		{
			if (Operators.CompareString(sCurrentColor, "none", false) != 0)
			{
				int iFillPos, iEndPos;
				string sStyle = Conversions.ToString(oPathElem.getAttribute("style"));
				if (Strings.InStr(sStyle, "fill:none") == 0)
				{
					iFillPos = Strings.InStr(1, sStyle, "fill:");
					if (iFillPos > 0)
					{
						string sNewStyle;
						string sRest = Strings.Mid(sStyle, iFillPos + Strings.Len("fill:"));
						iEndPos = Strings.InStr(1, sRest, ";");
						if (iEndPos > 0)
						{
							// Keeps everything up to and including "fill:" and everything from the
							// ";" on: "stroke:red;fill:blue;opacity:1" with "green" gives fill at
							// 12, sRest "blue;opacity:1", ";" at 5, so "stroke:red;fill:" +
							// "green" + ";opacity:1".
							sNewStyle = Strings.Left(sStyle, iFillPos + Strings.Len("fill:") - 1) + sCurrentColor + Strings.Mid(sRest, iEndPos);
						}
						else
						{
							// No ";" after the fill value means it runs to the end of the style,
							// so the new color simply ends the string.
							sNewStyle = Strings.Left(sStyle, iFillPos + Strings.Len("fill:") - 1) + sCurrentColor;
						}
						oPathElem.setAttribute("style", sNewStyle);
					}
				}
			}
		}

		/// <summary>
		/// Returns true when the name is non-empty and GetFileAttributesW does not answer -1, which
		/// it returns when it cannot read the attributes; an existing directory also counts.
		/// </summary>
		public static bool FileExist(string sFullQualifiedFileName)
		{
			bool bExists = false;
			if (Strings.Len(sFullQualifiedFileName) > 0 && Win32Api.GetFileAttributesW(Marshal.StringToHGlobalAuto(sFullQualifiedFileName)) != -1)
			{
				bExists = true;
			}
			return bExists;
		}

		/// <summary>
		/// Escapes spaces and commas so a value cannot break the packed format, where a space
		/// separates groups and a comma separates values within a group.
		/// </summary>
		public static string CleanString(string sInput)
		{
			return Strings.Replace(Strings.Replace(sInput, " ", "%20"), ",", "%2C");
		}

		/// <summary>
		/// Reverses CleanString; UnPackString applies it to each value it returns.
		/// </summary>
		public static string UnCleanString(string sInput)
		{
			return Strings.Replace(Strings.Replace(sInput, "%20", " "), "%2C", ",");
		}

		/// <summary>
		/// Appends one group to sCurString: each value escaped, joined by commas, then a trailing
		/// space. Example: "" with values "a b" and "c" gives "a%20b,c "; an empty collection adds
		/// only the space.
		/// </summary>
		public static string PackString(object sCurString, Collection collNewParams)
		{
			string sParams = null;
			// Collection indexes start at 1, so the loop runs 1 to Count and puts a comma after
			// every value but the last.
			for (int i = 1; i <= collNewParams.Count; i++)
			{
				sParams += CleanString(Conversions.ToString(collNewParams[i]));
				if (i < collNewParams.Count)
				{
					sParams += ",";
				}
			}
			// AddObject joins the current string, the new group and the space; that space is the
			// separator UnPackString later splits on.
			return Conversions.ToString(Operators.AddObject(Operators.AddObject(sCurString, sParams), " "));
		}

		/// <summary>
		/// Reads one packed group per call. A non-empty argument starts over on that string; an
		/// empty one continues from the remainder left by the previous call. For "a%20b,c d " the
		/// calls return {"a b","c"}, then {"d"}, then NO_MORE, which is added both as item and as
		/// key.
		/// </summary>
		public static Collection UnPackString(object sCurString)
		{
			string sToken;
			Collection collParams = new Collection();
			if (Strings.Len(sCurString) > 0)
			{
				// RTrim drops the trailing separator PackString leaves, so the final group is not
				// followed by an empty one.
				sPackedRemainder = Strings.RTrim(Conversions.ToString(sCurString));
			}
			else if (Strings.Len(sPackedRemainder) == 0)
			{
				collParams.Add(NO_MORE, NO_MORE);
				return collParams;
			}
			int iPos = Strings.InStr(sPackedRemainder, " ");
			if (iPos != 0)
			{
				// The separator space is left out of the token.
				sToken = Strings.Left(sPackedRemainder, iPos - 1);
				// Right keeps what follows the space, so the remainder starts at the next group.
				sPackedRemainder = Strings.Right(sPackedRemainder, Strings.Len(sPackedRemainder) - iPos);
			}
			else
			{
				// No space left means this is the last group; emptying the remainder makes the
				// next continuing call return NO_MORE.
				sToken = sPackedRemainder;
				sPackedRemainder = "";
			}
			iPos = Strings.InStr(sToken, ",");
			// Splits the group on commas, unescaping each value; "x,y,z" gives "x" and "y" here
			// and "z" after the loop.
			while (iPos > 0)
			{
				collParams.Add(UnCleanString(Strings.Left(sToken, iPos - 1)));
				sToken = Strings.Right(sToken, Strings.Len(sToken) - iPos);
				iPos = Strings.InStr(sToken, ",");
			}
			// The text after the last comma is always added, so an empty group still yields one
			// empty value.
			collParams.Add(UnCleanString(sToken));
			return collParams;
		}

		/// <summary>
		/// True only for boxed values of the exact numeric types listed; null, strings such as
		/// "12", bool and char all give false.
		/// </summary>
		private static bool IsObjectNumeric(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			Type oType = obj.GetType();
			return oType == typeof(short) || oType == typeof(byte) || oType == typeof(decimal) || oType == typeof(double) || oType == typeof(int) || oType == typeof(long) || oType == typeof(sbyte) || oType == typeof(float) || oType == typeof(uint) || oType == typeof(ulong) || oType == typeof(ushort);
		}

		/// <summary>
		/// Formats dValue with a VB format whose separators are the user's locale separators.
		/// Letters and symbols Format treats as codes are swapped for placeholder characters before
		/// formatting and restored afterwards, so they reach the output as literal text, and a
		/// trailing decimal separator is removed.
		/// </summary>
		private static string FormatNum(double dValue, string sFormatStr)
		{
			string sFormat, sResult;
			string[] aFormatChars = new string[] { "d", "D", "e", "E", "m", "M", "n", "N", "s", "S", "y", "Y", ":", "/", "\\", "c", "C", "h", "H", "q", "Q", "w", "W", "*" };
			string sDecimalSeparator = null, sThousandSeparator, sLocalFormat;
			sFormat = Strings.Trim(sFormatStr);
			for (int i = 0; i < aFormatChars.Length; i++)
			{
				// Each code character gets its own placeholder, Chr(200 + its index) in
				// aFormatChars, so the loop after formatting can map every one back without mixing
				// them up.
				sFormat = Strings.Replace(sFormat, aFormatChars[i], Conversions.ToString(Strings.Chr(200 + i)));
			}
			if (Strings.Len(sFormatStr) != 0)
			{
				sDecimalSeparator = LocalDecimalSeparator;
				sThousandSeparator = LocalThousandSeparator;
				// The format is read as using the locale's separators and rewritten with "." and
				// ",", the marks Format expects; with a "," decimal and "." thousands locale,
				// "#.##0,00" becomes "#,##0.00".
				sLocalFormat = ReplaceSeparators(sFormat, sDecimalSeparator, sThousandSeparator, ".", ",");
				sResult = Strings.Format(dValue, sLocalFormat);
			}
			else
			{
				sResult = Strings.Format(dValue, sFormat);
			}
			for (int i = 0; i < aFormatChars.Length; i++)
			{
				sResult = Strings.Replace(sResult, Conversions.ToString(Strings.Chr(200 + i)), aFormatChars[i]);
			}
			sResult = Strings.Trim(sResult);
			// Drops a decimal separator left at the end, so format "0." giving "3," ends as "3".
			if (Operators.CompareString(Strings.Right(sResult, 1), sDecimalSeparator, false) == 0)
			{
				sResult = Strings.Left(sResult, Strings.Len(sResult) - 1);
			}
			return sResult;
		}

		/// <summary>
		/// Splits sFormat at the first decimal separator, replaces thousands separators in the
		/// integer part, and puts sDecimalReplacement in front of the decimal part. When both
		/// separators already equal their replacements the format is returned as is. Example:
		/// "#.##0,00" with "," and "." into "." and "," gives "#,##0" + ".00".
		/// </summary>
		public static string ReplaceSeparators(string sFormat, string sDecimalSeparator, string sThousandSeparator, string sDecimalReplacement, string sThousandReplacement)
		{
			string sDecimalPart = null;
			if (Operators.CompareString(sDecimalSeparator, sDecimalReplacement, false) == 0 && Operators.CompareString(sThousandSeparator, sThousandReplacement, false) == 0)
			{
				return sFormat;
			}
			int iPos = Strings.InStr(1, sFormat, sDecimalSeparator);
			if (iPos > 1)
			{
				sDecimalPart = sDecimalReplacement + Strings.Mid(sFormat, iPos + 1);
			}
			string sIntegerPart;
			if (iPos > 0)
			{
				sIntegerPart = Strings.Left(sFormat, iPos - 1);
			}
			else
			{
				sIntegerPart = sFormat;
			}
			return Strings.Replace(sIntegerPart, sThousandSeparator, sThousandReplacement) + sDecimalPart;
		}

		public static string TranslateCase(string sTagName, string sValue)
		{
			string sResult = "translate(" + sTagName + ",'abcdefghijklmnopqrstuvwxyz', 'ABCDEFGHIJKLMNOPQRSTUVWXYZ')";
			// A value holding an apostrophe is wrapped in double quotes so it cannot end the XPath
			// literal early.
			if (Strings.InStr(sValue, "'") > 0)
			{
				sResult = sResult + "=\"" + Strings.UCase(sValue) + "\"";
			}
			else
			{
				sResult = sResult + "='" + Strings.UCase(sValue) + "'";
			}
			return sResult;
		}

		/// <summary>
		/// Returns the server part of the element's persist string when it starts with "\\",
		/// otherwise sServer itself. "\\srv1\tag" has its last backslash at 7, so Mid from 3 for 4
		/// characters gives "srv1".
		/// </summary>
		public static string GetPersistStrSvr(string sServer, MSXML2.IXMLDOMElement oElem)
		{
			string sResult = sServer;
			string sPersistStr = GetPersistStrTag(sServer, oElem, false);
			if (Operators.CompareString(sPersistStr, sServer, false) != 0 && Operators.CompareString(Strings.Left(sPersistStr, 2), "\\\\", false) == 0)
			{
				sPersistStr = Strings.Mid(sPersistStr, 3, Strings.InStrRev(sPersistStr, "\\") - 3);
				sResult = sPersistStr;
			}
			return sResult;
		}

		/// <summary>
		/// Copies every DSPlaceHolder child of oElem into the datapoint's placeholder of the same
		/// name. Nothing happens for a null datapoint or one without placeholders. Names come from
		/// the element id with "_PH" removed, e.g. "Unit_PH" gives "Unit".
		/// </summary>
		public static void SetPlaceholders(PBObjLib.DataPoint oDatapoint, MSXML2.IXMLDOMElement oElem)
		{
			if (oDatapoint != null)
			{
				PBObjLib.Placeholders oPlaceholders = oDatapoint.GetPlaceholders();
				if (oPlaceholders.Count > 0)
				{
					MSXML2.IXMLDOMNodeList oNodes = oElem.selectNodes(ELEMENT_PB_DS_PLACE_HOLDER);
					int iType;
					string sName, sValue;
					for (int i = 0; i < oNodes.length; i++)
					{
						sName = Strings.Replace(Conversions.ToString(oNodes[i].attributes.getNamedItem(ATTRIB_ID).nodeValue), ID_SUFFIX_PLACEHOLDER, "");
						PBObjLib.Placeholder oPlaceholder = oPlaceholders.Item(sName);
						iType = Conversions.ToInteger(oNodes[i].attributes.getNamedItem(ATTRIB_DS_PLACE_HOLDER_TYPE).nodeValue);
						sValue = Conversions.ToString(oNodes[i].attributes.getNamedItem(ATTRIB_DS_PLACE_HOLDER_VALUE).nodeValue);
						// Type 0 values go through GetPersistStrTag before being stored; all other
						// types keep the attribute text as it is.
						if (iType == 0)
						{
							sValue = GetPersistStrTag(sValue, (MSXML2.IXMLDOMElement)oNodes[i], false);
						}
						oPlaceholder.SetValue(sValue, iType);
					}
					// The collection is handed back to the datapoint once, after every placeholder
					// has been set.
					oDatapoint.SetPlaceholders(oPlaceholders);
				}
			}
		}

		/// <summary>
		/// Adds a placeholder element to oElem only when the value differs from the default in the
		/// dataset's definition. The default is cloned so its other attributes are kept, and only
		/// the value is changed. With no sDSName, the dataset name comes from oElem's
		/// PBD:DatasetName attribute. The matching default element must exist in the document.
		/// </summary>
		public static void AddCustomPlaceHolder(PBObjLib.Placeholder oPlaceHolder, MSXML2.IXMLDOMElement oElem, string sDSName = "")
		{
			if (Operators.CompareString(sDSName, "", false) == 0)
			{
				sDSName = Conversions.ToString(oElem.attributes.getNamedItem(ATTRIB_PB_DATASET_NAME).nodeValue);
			}
			MSXML2.IXMLDOMElement oNewElem, oDefaultElem;
			string sID = oPlaceHolder.Name + ID_SUFFIX_PLACEHOLDER;
			oDefaultElem = (MSXML2.IXMLDOMElement)((MSXML2.DOMDocument30)oElem.ownerDocument).selectSingleNode("*/PB:Dataset[" + TranslateCase("@id", sDSName) + "]/PB:DSPlaceHolder[@id='" + sID + "']");
			if (Operators.CompareString(Conversions.ToString(oDefaultElem.attributes.getNamedItem(ATTRIB_DS_PLACE_HOLDER_VALUE).nodeValue), oPlaceHolder.Value, false) != 0)
			{
				oNewElem = (MSXML2.IXMLDOMElement)oDefaultElem.cloneNode(true);
				oNewElem.setAttribute(ATTRIB_DS_PLACE_HOLDER_VALUE, oPlaceHolder.Value);
				if (oPlaceHolder.Type == 0)
				{
					// Type 0 values also get a persist string on the new element, as
					// SetPlaceholders reads them back through GetPersistStrTag.
					AddPersistStr(oPlaceHolder.Value, oNewElem);
				}
				oElem.appendChild(oNewElem);
			}
		}

		/// <summary>
		/// Gets the attributes from GetTagAttributes and then stores sTag2, trimmed, as Tag2; the
		/// first cPointAttributes created is replaced by the returned one.
		/// </summary>
		public static cPointAttributes GetTagAttributes2(string sServerName, string sTagName, ref short tagInfoType, string sTag2, [Optional, DefaultParameterValue(null)] ref PBObjLib.Symbol oDatasetSymbol)
		{
			cPointAttributes oPtAttrs = new cPointAttributes();
			oPtAttrs = GetTagAttributes(sServerName, sTagName, tagInfoType, oDatasetSymbol);
			oPtAttrs.Tag2 = Strings.Trim(sTag2);
			return oPtAttrs;
		}

		/// <summary>
		/// Checks the current error from Information.Err(), not the err argument, and returns true
		/// only for the four server and login codes in the switch.
		/// </summary>
		public static bool WasServerConnectionError(ref ErrObject err)
		{
			bool bResult = false;
			switch (Information.Err().Number)
			{
				case PB_ERR_INVALID_SERVER:
				case PT_ERR_INVALID_SERVER:
				case PB_ERR_SERVER_NOT_FOUND:
				case PB_ERR_SERVER_LOGIN:
					bResult = true;
					break;
			}
			return bResult;
		}

		/// <summary>
		/// Returns the text after the last "\" or "/", whichever comes later: "C:\a/b\c.svg" gives
		/// "c.svg", a name with no separator comes back whole, and a trailing separator gives "".
		/// </summary>
		public static string GetFileNameFromPath(string sPathAndFileName)
		{
			int iPos = Math.Max(Strings.InStrRev(sPathAndFileName, "\\"), Strings.InStrRev(sPathAndFileName, "/"));
			string sFileName;
			if (iPos > 0)
			{
				sFileName = Strings.Mid(sPathAndFileName, iPos + 1);
			}
			else
			{
				sFileName = sPathAndFileName;
			}
			return sFileName;
		}

		/// <summary>
		/// Looks up the name of the state whose code equals lValueForState in the point's digital
		/// set on its server. Strings.Trim turns a null name into "", so an unknown server or an
		/// unmatched code yields "".
		/// </summary>
		public static string GetDigitalStateStringFromValue(ref cPointAttributes oPtAttrs, ref int lValueForState)
		{
			string sStateName = null;
			PISDK.Server oServer = GetServerObj(oPtAttrs.ServerName);
			if (oServer != null)
			{
				PISDK.StateSets oStateSets = oServer.StateSets;
				string sSetName = oPtAttrs.DigitalSetName;
				foreach (PISDK.DigitalState oState in oStateSets[sSetName])
				{
					if (oState.Code == lValueForState)
					{
						sStateName = oState.Name;
						break;
					}
				}
			}
			return Strings.Trim(sStateName);
		}

		/// <summary>
		/// Reads the PB:piType of a dataset column named "Dataset.Column" and returns 0 when the
		/// datapoint or its attribute is missing. "Flow.Avg" looks anywhere in the document for
		/// dataset id "Flow_DS", ignoring case, and datapoint id "Avg_DP", matched exactly. The
		/// argument must contain a dot, or Left gets a negative length.
		/// </summary>
		public static int GetDSColumnFieldType(ref MSXML2.DOMDocument30 oDoc, ref string sDatasetNameAndColumn)
		{
			int iFieldType = 0;
			string sDatasetName, sColumnName;
			int iPos = Strings.InStr(sDatasetNameAndColumn, ".");
			sDatasetName = Strings.Left(sDatasetNameAndColumn, iPos - 1);
			sColumnName = Strings.Right(sDatasetNameAndColumn, Strings.Len(sDatasetNameAndColumn) - iPos);
			MSXML2.IXMLDOMElement oDatapointElem = (MSXML2.IXMLDOMElement)oDoc.documentElement.selectSingleNode("//PB:Dataset[" + TranslateCase("@id", sDatasetName + ID_SUFFIX_DATASET) + "]/PB:DSDatapoint[@id='" + sColumnName + ID_SUFFIX_DATAPOINT + "']");
			if (oDatapointElem != null)
			{
				MSXML2.IXMLDOMAttribute oFieldTypeAttr = (MSXML2.IXMLDOMAttribute)oDatapointElem.attributes.getNamedItem(ATTRIB_PI_FIELD_TYPE);
				if (oFieldTypeAttr != null)
				{
					iFieldType = Conversions.ToInteger(oFieldTypeAttr.value);
				}
			}
			return iFieldType;
		}

		/// <summary>
		/// Fills a buffer of cMAXLEN nulls; the returned length counts the terminating null, so one
		/// character fewer is kept: "," comes back with length 2. A zero length means failure and
		/// gives null.
		/// </summary>
		public static string GetLocaleInfoString(ref int lngLCType)
		{
			string sResult = null;
			string sBuffer = new string('\0', cMAXLEN);
			// 1024 = LOCALE_USER_DEFAULT
			int iLen = Win32Api.GetLocaleInfo(1024, lngLCType, ref sBuffer, cMAXLEN - 1);
			if (iLen != 0)
			{
				sResult = Strings.Left(sBuffer, iLen - 1);
			}
			return sResult;
		}

		/// <summary>
		/// Reads one key from the INI file into a 50 character buffer; a missing key gives the
		/// empty default. The text is cut at the first null and trimmed, and longer values are
		/// truncated by the API.
		/// </summary>
		public static string GetPBIniSettings(ref string sContext, ref string sKey, ref string sFile)
		{
			StringBuilder sbValue = new StringBuilder(50);
			string sValue;
			string sDefault = "";
			GetPrivateProfileString(ref sContext, ref sKey, ref sDefault, sbValue, 50, ref sFile);
			sValue = sbValue.ToString();
			if (Strings.InStr(1, sbValue.ToString(), "\0") > 0)
			{
				sValue = Strings.Left(sbValue.ToString(), Strings.InStr(1, sbValue.ToString(), "\0") - 1);
			}
			return Strings.Trim(sValue);
		}

		/// <summary>
		/// Creates the string server on first use and passes the controls to it; later calls reuse
		/// the same instance.
		/// </summary>
		public static void InitFormControlCharsets(ref object FormControls)
		{
			if (oStringServer == null)
			{
				oStringServer = new clsResourceStrings();
			}
			oStringServer.SetCharsetInForm(ref FormControls);
		}

		/// <summary>
		/// After this, InitFormControlCharsets builds a new string server on its next call.
		/// </summary>
		public static void ReleaseStringServer()
		{
			oStringServer = null;
		}

		/// <summary>
		/// Converts inTime with a new PITimeFormat; gTimeFormat decides through LocaleIndependent
		/// whether the output follows the locale.
		/// </summary>
		public static string TimeToTimeFormat(ref string inTime)
		{
			PITimeServer.PITimeFormat oTimeFormat = new PITimeServer.PITimeFormat();
			oTimeFormat.InputString = inTime;
			oTimeFormat.LocaleIndependent = !gTimeFormat;
			return oTimeFormat.OutputString;
		}

		/* === ENUMS === */
		public enum ICON_PLACEMENT
		{
			/// <summary>
			/// Members count up from 1 in declaration order, so locat_CenterFirstSegment is 10 and
			/// 0 is not a member.
			/// </summary>
			locat_UpperLeft = 1,
			locat_Uppercenter,
			locat_UpperRight,
			locat_MiddleLeft,
			locat_MiddleCenter,
			locat_MiddleRight,
			locat_Lowerleft,
			locat_LowerCenter,
			locat_LowerRight,
			locat_CenterFirstSegment
		}

		/* === TYPES === */
		// Define a structure for a point
		public struct POINT
		{
			/// <summary>
			/// Filled from SVG "x,y" pairs by GetPointsFromXMLElem.
			/// </summary>
			public int X;
			public int Y;
		}

		public struct TagList
		{

			// server   NULL terminated
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
            [VBFixedString(30)]
            public char[] server;
			/// <summary>
			/// ByValArray lays server (30 chars) and tagname (256 chars) out inline, the same sizes
			/// as MAX_NODENAME_LEN and MAX_TAGNAME_LEN, so the struct has a fixed unmanaged size.
			/// </summary>
			public int NodeID; //   as absolute node ID
			// tagname  name    NULL terminated
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            [VBFixedString(256)]
            public char[] tagname;
			public int POINT;
			public int reserved;
		}

        public const string SVGADINN_REGKEY = "SOFTWARE\\PISystem\\PI - ProcessBook\\SVG Add-in";

        public const string PONITLIST_NOT_FOUND = "Not Found"; 
		public const string PIPC = "PIPC";
		public const string PIHOME = "PIHOME";
		public const string PIPC_INI = "PIPC.ini";
		public const string DAT = "Dat";
		public const string DATA_MANAGER = "Data Manager";
		public const string PROCBOOK_INI = "Procbook.ini";
		public const string PB2TAGRESOLUTION = "PB2TagResolution";
		public const string PISYSTEM = "pisystem";
		public const string PI_PROCESSBOOK = "PI ProcessBook";
		public const string PREFERNAME = "PreferName";
		public const string NULL_STRING = "";
		public const string DEFAULT_TAG_NAME = "SINUSOID";
		/// <summary>
		/// UnPackString returns a collection holding this value, as item and key, once no packed
		/// group is left.
		/// </summary>
		public const string NO_MORE = "end-of-data";
		public const string BAD_DATA_LITERAL = "Bad Data";
		public const string DISCONNECTED_LITERAL = "Disconnected";
        public const string MSG_PREFIX_ODBC_DSN_ERROR = "ODBC Dataset DSN:";
		public static bool gbSupportsToolBoxSymbols;
        public static bool gbSupportsSVGEndpoints;
        public static bool gbSupportsPB3p0;
        public static bool gbDocFromPB2;
        public static object gbPB3p1Buttons;
        public static short giMajorSVGDocVersion;
        public static short giMinorSVGDocVersion;

        public static short gSCALE_POINTS;
        public static float gSCALE_FONTS;
        // PB Line Widths are 3 times the SVG thickness
        public const short PB_LINE_WIDTH_FACTOR = 3;
        // vertical centering fonts in a rectangle is adjusted proportional to the font size in points
        public const double VCENTER_FONTS_N_RECTANGLE = 0.75;

        public const short SYMBOL_TYPE_HAS_DEFAULTS = 55;
        public const short SYMBOL_TYPE_SKIP_SVG_ONLY = 56;
        public const short SYMBOL_TYPE_DATASET = 57;
        public const short SYMBOL_TYPE_LAYER = 58;
        public const short SYMBOL_TYPE_VBACODE = 101;

        // PB Error Constants
        public const int PB_ERR_SERVER_NOT_FOUND = -2147213181;
        /// <summary>
        /// WasServerConnectionError treats PB_ERR_SERVER_NOT_FOUND, PB_ERR_INVALID_SERVER,
        /// PB_ERR_SERVER_LOGIN and PT_ERR_INVALID_SERVER as connection errors; the dataset variant
        /// here is not in that list.
        /// </summary>
        public const int PB_ERR_DATASET_SERVER_NOT_FOUND = -2147213186;
        public const int PB_ERR_TAG_NOT_FOUND = -2147213182;
        public const int PB_ERR_INVALID_TAG = -2147467259; // E_FAIL
        public const int PB_ERR_INVALID_SERVER = -2147352567;
        public const int PB_ERR_SERVER_LOGIN = -2147024891; // E_ACCESSDENIED
        /// <summary>
        /// Same value as PB_ERR_INVALID_TAG, so an error number alone cannot tell the two apart.
        /// </summary>
        public const int PB_ERR_AUTOMATION_ERROR = -2147467259; // E_FAIL
        public const int PB_ERR_UNSUPPORTED = -2147220380;
        public const int PB_ERR_DUPLICATE_NAME = -2147213197;

        // PT Errors
        public const int PT_ERR_INVALID_SERVER = -2147220472;

		// Button Actions

        public const short PBOA_USE_DEF_LINE_FORMAT_DLG = 1;
        public const short PBOA_USE_DEF_COLOR_FORMAT_DLG = 2;
        public const short PBOA_USE_DEF_TEXT_FORMAT_DLG = 3;
        public const short PBOA_HAS_EXT_FORMAT = 4;
        public const short PBOA_HAD_EXT_SELECT = 5;
        public const short PBOA_HAS_DB_DEF = 6;
		// if true, display the Rotate dialog
        public const short PBOA_CAN_ROTATE = 7;
		// if true, display the Flip dialog
        public const short PBOA_CAN_FLIP = 8;
		// if true, then display multi-state UI element
        public const short PBOA_HAS_MULTISTATE = 9;
        public const short PBOA_CAN_CHANGE_ON_TIME = 10;
		// if true, display the Preference dialog
        public const short PBOA_HAS_PREF = 11;
        public const short PBOA_CAN_FORMAT = 12;
        public const short PBOA_USE_LINE_COLOR = 13;
        public const short PBOA_USE_FILL_COLOR = 14;
        public const short PBOA_USE_BACKGROUND_COLOR = 15;
        public const short PBOA_USE_LINE_STYLE = 16;
        public const short PBOA_USE_LINE_WIDTH = 17;
        public const short PBOA_USE_LINE_ENDS = 18;

		// Enable zoom UI on symbols that are trends
        public const short PBOA_CAN_ZOOM = 19;
		// Enable cursor menu UI on symbols that are trends
        public const short PBOA_HAS_CURSORS = 20;
        public const short PBOA_CAN_SCROLL = 21;
        public const short PBOA_CAN_ALIGN = 22;
		// if true, disable the Runtime features
        public const short PBOA_IS_NOT_LICENSED = 23;
		// End Of Button Actions

		// Attributes used in the <svg> element
		// provide VALUE for width = i.e. width=3in for 3 inches on a screen
		public const string ATTRIB_WIDTH = "width";
        // provide VALUE for height = e.g. height =6in for 6 inches on the screen
		public const string ATTRIB_HEIGHT = "height";
		// provide VALUE to interpret the display area = e.g. viewBox ="0 0 1280 1024" for a Geo defined coord system
		public const string ATTRIB_VIEWBOX = "viewBox";

		// Attributes used in displayObjects
		// rectangle, line, image => x AND y
        public const string ATTRIB_X = "x";
        public const string ATTRIB_Y = "y";
		// polyline => points
        public const string ATTRIB_POINTS = "points";
		// path => d
        public const string ATTRIB_D = "d";
        public const string ATTRIB_LINE_STYLE = "style";
        public const string ATTRIB_LINE_COLOR = "stroke";
        public const string ATTRIB_FILL_COLOR = "fill";
        public const string ATTRIB_LINE_WIDTH = "stroke-width";
        public const string ATTRIB_LINE_DASH = "stroke-dasharray";
		// Attributes for DisplayObjects that are rotatable
        public const string ATTRIB_ROTATION = "transform"; // rotate(45 435 418)  or translate(270, 115) scale(1 -1)
		// Attributes for display text objects => font-family, FontSize, FontWeight, FontStyle, decoration, align
        public const string ATTRIB_FONT_FAMILY = "font-family";
        public const string ATTRIB_FONT_SIZE = "font-size";
        public const string ATTRIB_FONT_WEIGHT = "font-weight";
        public const string ATTRIB_FONT_STYLE = "font-style";
        public const string ATTRIB_FONT_DECORATION = "text-decoration";
        public const string ATTRIB_ALIGNMENT = "text-anchor";
		// Attributes for DisplayObjects that can be Linked
        public const string ATTRIB_LINK = "xlink:href";
        public const string ATTRIB_LINK_SHOW = "xlink:show";
        public const string ATTRIB_MARKER_START = "marker-start";
        public const string ATTRIB_MARKER_END = "marker-end";
        /// <summary>
        /// Same attribute name as ATTRIB_LINE_STYLE; ReplaceFillStyle edits this attribute through
        /// the literal "style".
        /// </summary>
        public const string ATTRIB_CSS_STYLE = "style";

        public const string ATTRIB_PB_TRACE_COUNT = "PB:TraceCount"; // trends
        public const string ATTRIB_PB_CURRENT_TRACE = "PB:CurrentTrace"; // trends
        public const string ATTRIB_PB_BACKGROUND_COLOR = "PB:BackgroundColor";// all painted regions
        public const string ATTRIB_PB_ENABLED = "PB:Enabled";

        public const string ATTRIB_PB_ENABLE_SCRIPT = "PB:EnableScript";

        public const string ATTRIB_PB_START_TIME = "PB:StartTime";
        public const string ATTRIB_PB_END_TIME = "PB:EndTime";

        public const string ATTRIB_PB_FONT_BOLD = "PB:FontBold";
        public const string ATTRIB_PB_FONT_ITALIC = "PB:FontItalic";
        public const string ATTRIB_PB_FONT_NAME = "PB:FontName";
        public const string ATTRIB_PB_FONT_SIZE = "PB:FontSize";
        public const string ATTRIB_PB_FONT_STRIKETHROUGH = "PB:FontStrikethrough";
        public const string ATTRIB_PB_FONT_UNDERLINE = "PB:FontUnderline";
        public const string ATTRIB_PB_HEIGHT = "PB:Height"; // symbols
        public const string ATTRIB_PB_LEFT = "PB:Left"; // symbols
        public const string ATTRIB_PB_MULTIPLE_SCALES = "PB:MultipleScales"; // trends
        public const string ATTRIB_PB_NAME = "PB:Name";
        public const string ATTRIB_PB_TRACE = "PB:Trace"; // trends
        public const string ELEM_PB_TRACE = "PB:TraceElem"; // trends
        public const string ATTRIB_PB_SCALE_LOGARITHMIC = "PB:ScaleLogarithmic";// trends
        public const string ATTRIB_PB_PLOT_TIME_STYLE = "PB:PlotTimeStyle";
        public const string ATTRIB_PB_SCALE_FORMAT = "PB:ScaleFormat";
        public const string ATTRIB_PB_DISPLAY_DIGITS = "PB:DisplayDigits";
        public const string ATTRIB_PB_TREND_TITLE = "PB:TrendTitle";
        public const string ATTRIB_PB_WIDTH = "PB:Width"; // symbols
        public const string ATTRIB_PB_DISPLAY_SCALE_INSIDE = "PB:DisplayScaleInside";
        public const string ATTRIB_PB_SHOW_DESCRIPTION = "PB:ShowDescription";
        public const string ATTRIB_PB_SHOW_ENG_UNITS = "PB:ShowEngUnits";
        public const string ATTRIB_PB_SHOW_GRIDS = "PB:ShowGrids";
        public const string ATTRIB_PB_SHOW_TAG_NAME = "PB:ShowTagName";
        public const string ATTRIB_PB_SHOW_TITLE = "PB:ShowTitle";
        public const string ATTRIB_PB_SHOW_TRACE_MARKERS = "PB:ShowTraceMarkers";
        public const string ATTRIB_PB_SHOW_VALUE = "PB:ShowValue";
        public const string ATTRIB_PB_LINE_STYLE = "PB:LineStyle"; // trends
        public const string ATTRIB_PB_LINE_WIDTH = "PB:LineWidth"; // trends
        public const string ATTRIB_PB_MARKER_STYLE = "PB:MarkerStyle";
        public const string ATTRIB_PB_SCALEMIN = "PB:ScaleMin"; // trends
        public const string ATTRIB_PB_SCALEMAX = "PB:ScaleMax"; // trends
        public const string ATTRIB_PB_TOP = "PB:Top"; // symbols
        public const string ATTRIB_PB_DISPLAY_SERVER_IN_LEGEND = "PB:ShowServerName";

        public const string ELEM_PB_FORMAT = "PB:Format";

		// layer attributes
        public const string ELEM_PB_LAYERS = "PB:Layers";
        public const string ELEM_PB_LAYER = "PB:Layer";

        /// <summary>
        /// Icon elements use this for their "ICON_n" ids, and placeholder lookups read it to get
        /// names.
        /// </summary>
        public const string ATTRIB_ID = "id";
        public const string ATTRIB_PB_IS_MULTI_STATE = "PB:IsMultiState";
        public const string ATTRIB_PB_LINE_COLOR = "PB:LineColor";//symbols
        public const string ATTRIB_PB_LINE_STYLE_ARROWS = "PB:LineEnds";
        public const string ATTRIB_PB_MULTI_STATE_REF = "PB:MultiStateRef";
        public const string ATTRIB_PB_STRIKETHROUGH_AND_UNDERLINE = "PB:StrikethroughAndUnderline";//text
        public const string ATTRIB_PB_TYPE = "PB:Type"; // symbols
        public const string ATTRIB_PB_VISIBLE = "PB:Visible"; // all symbols
        public const string ATTRIB_PB_DISPLAY_POINT_NAME = "PB:DisplayPointName";
        public const string ATTRIB_PB_DISPLAY_TIME_STAMP = "PB:DisplayTimeStamp";
        public const string ATTRIB_PB_NUMBER_FORMAT = "PB:NumberFormat";
        public const string ATTRIB_PB_SHOW_UOM = "PB:ShowUOM";

        public const string ATTRIB_PB_PT_TAG_NAME = "PBD:PtTagName";
        public const string ATTRIB_PB_PT_TAG_VALUE = "PB:PtTagValue";
        public const string ATTRIB_PB_PT_TAG_TIME = "PB:PtTagTime";
        public const string ATTRIB_PB_PT_TAG_STATUS = "PB:PtTagStatus";
        public const string ATTRIB_PB_DATASET_NAME = "PBD:DatasetName";
        public const string ATTRIB_PB_DATASET_COLUMN = "PBD:DatasetColumn";
        public const string ATTRIB_PB_PERSIST_STRING = "PB:PersistString";
        public const string ATTRIB_PB_FILL_COLOR = "PB:FillColor";
        public const string ATTRIB_PB_LOWER = "PB:Lower";
        public const string ATTRIB_PB_ORIENTATION = "PB:Orientation";
        public const string ATTRIB_PB_SHOWSCALES = "PB:ShowScales";
        public const string ATTRIB_PB_CANONICALNUMBERFORMAT = "PB:CanonicalNumberFormat";
        public const string ATTRIB_PB_ROTATION = "PB:Rotation";
        public const string ATTRIB_PB_ENABLE_SCRIPTING = "PB:Scripting";
        public const string ATTRIB_PB_ORIGINAL_STYLE = "PB:OriginalStyle";
        public const string ATTRIB_PB_TAGINFOTYPE = "PB:TagInfoType";

        public const string ATTRIB_PB_AUTO_ENABLE_SCRIPTING = "PB:AutoEnableScripting";

        public const string ATTRIB_PB_START = "PB:Start";
        public const string ATTRIB_PB_UPPER = "PB:Upper";
        public const string ATTRIB_PB_ARC_START_ANGLE = "PB:StartAngle";
        public const string ATTRIB_PB_ARC_END_ANGLE = "PB:EndAngle";
        public const string ATTRIB_PB_ARC_END_POINTS = "PB:EndPoints";

        public const string ATTRIB_PB_ARC_HEIGHT = "PB:ArcHeight";
        public const string ATTRIB_PB_ARC_WIDTH = "PB:ArcWidth";
        public const string ATTRIB_PB_ARC_TOP = "PB:ArcTop";
        public const string ATTRIB_PB_ARC_LEFT = "PB:ArcLeft";
        public const string ATTRIB_PB_BUTTON_TYPE = "PB:ButtonType";
        public const string ATTRIB_PB_BUTTON_RELATIVE_PATH = "PB:ButtonRelativePath";
        public const string ATTRIB_PB_BUTTON_ACTION = "PB:ButtonAction";
        public const string ATTRIB_PB_BUTTON_ITEM = "PB:ButtonItem";
        public const string ATTRIB_PB_BUTTON_LINK = "PB:ButtonLink";
        public const string ATTRIB_PB_TRANSFORM_PARTIAL_DECODE = "SkipTagFlag";
        public const string ATTRIB_ADO_FIELD_TYPE = "PB:adoType";
        public const string ATTRIB_PI_FIELD_TYPE = "PB:piType";

        public const string ATTRIB_PB_TOOLBOX_HANDLE = "PB:TBHandle"; // toolbox symbols
        public const string ATTRIB_PB_FILL_STYLE = "PB:FillStyle";
        public const string ATTRIB_PB_FLIP = "PB:Flip";
        public const string ATTRIB_ENGINE_VERSION_MAJOR = "PB:DocMajorVersionNum";
        public const string ATTRIB_ENGINE_VERSION_MINOR = "PB:DocMinorVersionNum";

        public const string ATTRIB_DOC_GROUP = "PB:DocGroup";
        public const string ATTRIB_PB_DISPLAY_HEIGHT = "PB:wnHeight";
        public const string ATTRIB_PB_DISPLAY_WIDTH = "PB:wnWidth";
        public const string ATTRIB_PB_DISPLAY_ZOOM = "PB:Zoom";
        public const string ATTRIB_PB_DISPLAY_STATE = "PB:wnState";
        public const string ATTRIB_PB_DISPLAY_SERVERTIMEZONE = "PB:DisplayServerTimeZone"; // if true, display server time zone

        public const string ATTRIB_PB_LOCALID = "PB:LocalID";

        public const string ATTRIB_PB_MS_BLINK_BAD = "BlinkBadData";
        public const string ATTRIB_PB_MS_COLOR_BAD = "ColorBadData";
        public const string ATTRIB_PB_MS_CUR_STATE = "CurrentState";
        public const string ATTRIB_PB_MS_STATE_COUNT = "StateCount";
        public const string ATTRIB_PB_MS_FULL_TAG_NAME = "PtTagName";
        public const string ATTRIB_PB_MS_TAG_NAME = "TagName";
        public const string ATTRIB_PB_MS_SERVER_NAME = "ServerName";
        public const string ATTRIB_PB_MS_TAG_VALUE = "PtTagValue";
        public const string ATTRIB_PB_MS_TAG_TIME = "PtTagTime";
        public const string ATTRIB_PB_MS_TAG_STATUS = "PtTagStatus";
        public const string ATTRIB_PB_MS_STATE_BLINK = "Blink";
        public const string ATTRIB_PB_MS_STATE_COLOR = "Color";
        public const string ATTRIB_PB_MS_STATE_LOWER = "LowerValue";
        public const string ATTRIB_PB_MS_STATE_UPPER = "UpperValue";

        public const string ELEMENT_PB_MULTISTATE = "PB:MultiState";
        public const string ELEMENT_PB_MULTISTATE_STATE = "PB:MSState";
        public const string ELEMENT_PB_DATASET = "PB:Dataset";
        public const string ELEMENT_PB_DS_COLUMN = "PB:DSColumn";
        public const string ELEMENT_PB_DS_DATAPOINT = "PB:DSDatapoint";
        /// <summary>
        /// SetPlaceholders uses this as a relative XPath, so it selects only direct children of the
        /// element passed in.
        /// </summary>
        public const string ELEMENT_PB_DS_PLACE_HOLDER = "PB:DSPlaceHolder";
        public const string ELEMENT_PB_DS_QUERY = "PB:QueryText";
        public const string ELEMENT_PB_DS_EXPRESSION = "PB:ExpressionText";
        public const string ELEMENT_PB_DS_EXPRESSION_TAG = "PB:ExpTag";
        public const string ATTRIB_DS_TYPE = "PB:DSType";
        public const string ATTRIB_DS_DESCRIPTION = "PB:Description";
        public const string ATTRIB_DS_CALC_INTERVAL = "PB:CalcInterval";
        public const string ATTRIB_DS_STEPPED = "PB:Stepped";
        public const string ATTRIB_DS_VISIBLE = "PB:DSVisible";
        public const string ATTRIB_DS_VALID = "PB:DSValid";
        public const string ATTRIB_DS_LEVEL = "PB:DSLevel";
        public const string ATTRIB_DS_SOURCE = "PB:Source";
        public const string ATTRIB_DS_REFRESH_INTERVAL = "PB:RefreshInterval";
        public const string ATTRIB_DS_SERVER_NAME = "PB:ServerName";
        public const string ATTRIB_DS_SYNC = "PB:SyncTime";
        public const string ATTRIB_DS_TAG_NAME = "PB:TagName";
        public const string ATTRIB_DS_EXPRESSION_COLUMN_NAME = "PB:ColName";
        public const string ATTRIB_DS_PROVIDER = "PB:Provider";
        public const string ATTRIB_DS_CONFIGURATION = "PB:Config";
        public const string ATTRIB_DS_PLACE_HOLDER_TYPE = "PB:PHType";
        /// <summary>
        /// Placeholders of type 0 keep their value here and also carry a persist string.
        /// </summary>
        public const string ATTRIB_DS_PLACE_HOLDER_VALUE = "PB:PHValue";
        public const string ATTRIB_DS_PLACE_HOLDER_DATA_POINT = "PB:PHDataPoint";
        public const string ATTRIB_DS_PB_CONTEXT = "PB:Context";
        public const string ATTRIB_DS_TOTAL_CONV_FACTOR = "PB:TotalConvFactor";
        public const string ATTRIB_DS_EXPRESSION_TAGNAME = "PB:ExpTagName";

        public const string IS_APPLICATION_DATASET = "0";
        public const string IS_WORKBOOK_DATASET = "1";
        public const string IS_DISPLAY_DATASET = "2";

        public const string X_SCALE_TEXT_GROUP = "XScaleTextGroup";

        public const string ATTRIB_ACTIVE = "PB:Active";
        public const string ATTRIB_LOCKED = "PB:Locked";
        public const string ATTRIB_NAMED_VALUES = "PB:NamedValues";
        public const string ATTRIB_CONNECT_POINTS = "PB:ConnectionPoints";
        public const string ATTRIB_CONNECTION_TO = "PB:ConnectionTo";
        public const string ATTRIB_CONNECTION_FROM = "PB:ConnectionFrom";
        public const string ATTRIB_ATTACHMENTS = "PB:Attachments";
        public const string ATTRIB_ATTACHABLE = "PB:Attachable";
        public const string ATTRIB_FLOW = "PB:Flow";
        public const string ATTRIB_FROM_TIP = "PB:FromTip";
        public const string ATTRIB_TO_TIP = "PB:ToTip";
        public const string ATTRIB_USER_CALC = "PB:UserCalc";

        public const string ATTRIB_PBD_PROPERTY = "PBD:Property";
        public const string PBD_PROPERTY_IS_TIMESTAMP = "timestamp";
        public const string PBD_PROPERTY_IS_TAG_VALUE = "value";
        public const string PBD_PROPERTY_IS_TAG_NAME = "tagID";

		// alignment attributes of symbols
        public const string ATTRIB_VALUE_ALIGN = "PB:HorzAlign";

        /// <summary>
        /// Element ids are a name plus one of these suffixes; GetDSColumnFieldType appends "_DS"
        /// and "_DP", and SetPlaceholders strips "_PH".
        /// </summary>
        public const string ID_SUFFIX_DATASET = "_DS";
        public const string ID_SUFFIX_DATAPOINT = "_DP";
        public const string ID_SUFFIX_PLACEHOLDER = "_PH";
        public const string ID_SUFFIX_LAYER = "_LY";
        public const string ID_SUFFIX_QUERY = "_QT";
        public const string ID_SUFFIX_EXPRESSION = "_EX";
        public const string STYLE_KEY_GLOBAL = "g";
        public const string STYLE_KEY_GROUP = "c";
        public const string STYLE_KEY_SYMBOL = "s";

		// Logging constants
        public const string LOG_SECTION_WORKBOOK_NAME = "WorkBook";
        public const string LOG_SECTION_WORKSHEET_NAME = "DisplayNames";
        public const string LOG_SECTION_TAG_NAMES = "UnknownTags";
        public const string LOG_SECTION_UNHANDLED_NODES = "UnhandledNodes";
        public const string LOG_SECTION_UNHANDLED_SYMBOLS = "UnhandledSymbols";
        public const string LOG_SECTION_UNHANDLED_CONDITIONS = "UnreconciledStates";
        public const string LOG_SECTION_MISSING_FILE = "MissingFiles";

        public const string APPLICATION_ERROR = "AppError";

		// PISDKDefinitions
        public const short ShowAllMsg = 0;
        public const short UseDefaultResponse = 1;

        public const short DO_REPLACEMENT = 255;
        public const string URI_PROCESS_BOOK = "urn:osisoft-com-pb";
        public const string URI_PROCESS_BOOK_DATA = "urn:osisoft-com-data";
        public const string URI_PROCESS_BOOK_INTERFACE = "urn:osisoft-com-interface";
        public const string URI_XLINK = "http://www.w3.org/1999/xlink";
        public const short MAX_NODENAME_LEN = 30;
        public const short MAX_TAGNAME_LEN = 256;

        // PI point types
        public const short PI_Type_null = 0;
        public const short PI_Type_bool = 1;
        public const short PI_Type_uint8 = 2;
        public const short PI_Type_int8 = 3;
        public const short PI_Type_char = 4;
        public const short PI_Type_uint16 = 5;
        public const short PI_Type_int16 = 6;
        public const short PI_Type_uint32 = 7;
        public const short PI_Type_int32 = 8;
        public const short PI_Type_uint64 = 9;
        public const short PI_Type_int64 = 10;
        public const short PI_Type_float16 = 11;
        public const short PI_Type_float32 = 12;
        public const short PI_Type_float64 = 13;
        public const short PI_Type_PI2 = 14;
        public const short PI_Type_digital = 101;
        public const short PI_Type_blob = 102;
        public const short PI_Type_Time = 104;
        public const short PI_Type_PIstring = 105;
        public const short PI_Type_bad = 255;

        public const short MY_OBJECT_ERROR = 5000;
        public const string ATTRIB_PB_BUTTON_OPTIONS = "PB:ButtonOptions";
        public const string ATTRIB_PB_BUTTON_WORKINGDIRECTORY = "PB:WorkingDirectory";

        public const string VALUE_ATTRIB_ANNOTATED = "Annotated";
        public const string VALUE_ATTRIB_SUBSTITUTED = "Substituted";
        public const string VALUE_ATTRIB_QUESTIONABLE = "Questionable";
        /// <summary>
        /// The only value attribute left out of the icon key in GetIconForValueAttributeXMLElem.
        /// </summary>
        public const string VALUE_ATTRIB_ANNOTATIONS = "Annotations";
        public const string ICON_VALUE_ANNOTATED = "Annotated12.png";
        public const string ICON_VALUE_SUBSTITUTED = "Substituted12.png";
        public const string ICON_VALUE_QUESTIONABLE = "Questionable12.png";
        /// <summary>
        /// Used for both width and height of value-attribute icons; HALF_ICON_SIZE below is exactly
        /// half of it.
        /// </summary>
        public const short ICON_SIZE = 34;
        public const short HALF_ICON_SIZE = 17;

        /// <summary>
        /// Passed by LocalDecimalSeparator and LocalThousandSeparator to GetLocaleInfoString.
        /// </summary>
        public const int LOCALE_SDECIMAL = 14;
        public const int LOCALE_STHOUSAND = 15;
        /// <summary>
        /// Length of the buffer GetLocaleInfoString fills; the API is told one less than this.
        /// </summary>
        private const short cMAXLEN = 255;

        public const short STRING_UNSUPPORTED_SYMBOLS = 3013; // unsupported symbols list
        public const short STRING_SEE_APP_ERR_SECTION = 3021;
        public const short STRING_UNSUPPORTED_SYMBOL = 3022;
        public const short STRING_UNSUPPORTED_HEADER = 3023;
        public const short STRING_ERROR_LIST_HEADER = 3024;
        public const short STRING_MISSINGFILE_LISTS = 3028;
        public const short C_CharSetConstant = 1000;
	}
}
