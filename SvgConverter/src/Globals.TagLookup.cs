using System;
using System.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
	internal sealed partial class Globals
	{
		private static readonly ResourceManager oResources = new ResourceManager("SvgConverter.Resources", typeof(Globals).Assembly);

		/// <summary>
		/// The text of a resource string by its id, with {0}, {1}, ... filled from the arguments.
		/// </summary>
		public static string GetResourceString(short iResId, params object[] aArgs)
		{
			string sText = oResources.GetString(Conversions.ToString(iResId)) ?? "";
			return aArgs.Length == 0 ? sText : string.Format(sText, aArgs);
		}

		/// <summary>
		/// Splits a tag reference: \\server\tag (or tag alone, on the default server) is a PI
		/// point; dataset.column without a backslash is a dataset column. The parts come back in
		/// sServer and sTag; sExtra keeps what follows a "|" (a calculation's tag name).
		/// </summary>
		public static PBSymLib.pbTagInfoType ParseTagName(ref string sTagName, ref string sServer, ref string sTag, ref string sExtra)
		{
			string sWork = Strings.Trim(sTagName);
			int iBar = Strings.InStr(sWork, "|");
			if (iBar > 0)
			{
				sExtra = Strings.Mid(sWork, iBar + 1);
				sWork = Strings.Left(sWork, iBar - 1);
			}
			if (Strings.Left(sWork, 2) == "\\\\" && Strings.InStr(3, sWork, "\\") > 0)
			{
				int iSlash = Strings.InStr(3, sWork, "\\");
				sServer = Strings.Mid(sWork, 3, iSlash - 3);
				sTag = Strings.Mid(sWork, iSlash + 1);
				return PBSymLib.pbTagInfoType.pbTagInfoStandard;
			}
			int iDot = Strings.InStr(sWork, ".");
			if (iDot > 1 && Strings.InStr(sWork, "\\") == 0 && GetServerObj("")?.PIPoints is PISDK.PIPoints oPoints && !HasPoint(oPoints, sWork))
			{
				sServer = Strings.Left(sWork, iDot - 1);
				sTag = Strings.Mid(sWork, iDot + 1);
				return PBSymLib.pbTagInfoType.pbTagInfoContext;
			}
			sServer = "";
			sTag = sWork;
			return PBSymLib.pbTagInfoType.pbTagUnqualified;
		}

		private static bool HasPoint(PISDK.PIPoints oPoints, string sTag)
		{
			try
			{
				return oPoints[sTag] != null;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>The PI server of that name; an empty name gives the default server, an unknown one null.</summary>
		public static PISDK.Server GetServerObj(string sServerName)
		{
			PISDK.Servers oServers = new PISDK.PISDK().Servers;
			try
			{
				return Strings.Len(Strings.Trim(sServerName)) == 0 ? oServers.DefaultServer : oServers[sServerName];
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// The attributes of a point: engineering units, descriptor, zero, span and type.
		/// A dataset column (tagInfoType context) or a point the server lacks gives the attributes of
		/// a dataset: no units, full display digits, zero span.
		/// </summary>
		public static cPointAttributes GetTagAttributes(string sServerName, string sTagName, short tagInfoType, PBObjLib.Symbol oDatasetSymbol = null)
		{
			var oPtAttrs = new cPointAttributes { Tag = sTagName, DisplayDigits = -5 };
			PISDK.Server oServer = tagInfoType == (short)PBSymLib.pbTagInfoType.pbTagInfoContext ? null : GetServerObj(sServerName);
			PISDK.PIPoint oPoint = null;
			if (oServer != null && HasPoint(oServer.PIPoints, sTagName))
				oPoint = oServer.PIPoints[sTagName];
			if (oPoint == null)
			{
				oPtAttrs.IsDataSet = true;
				return oPtAttrs;
			}
			oPtAttrs.TagType = (short)oPoint.PointType;
			oPtAttrs.EngUnits = Conversions.ToString(Attribute(oPoint, "engunits"));
			oPtAttrs.Descriptor = Conversions.ToString(Attribute(oPoint, "descriptor"));
			oPtAttrs.Zero = Conversions.ToDouble(Attribute(oPoint, "zero") ?? 0);
			oPtAttrs.Span = Conversions.ToDouble(Attribute(oPoint, "span") ?? 0);
			oPtAttrs.Steped = Conversions.ToBoolean(Attribute(oPoint, "step") ?? false);
			return oPtAttrs;
		}

		private static object Attribute(PISDK.PIPoint oPoint, string sName)
		{
			try
			{
				return oPoint.PointAttributes[sName].Value;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Writes the point's persist string (PB:PersistString) on the element, so the tag can be
		/// restored on another machine; false when the tag is no point of a known server.
		/// </summary>
		public static bool AddPersistStr(string sTagName, MSXML2.IXMLDOMElement oElem)
		{
			string sServer = "", sTag = "", sExtra = "";
			string sWork = sTagName;
			if (ParseTagName(ref sWork, ref sServer, ref sTag, ref sExtra) == PBSymLib.pbTagInfoType.pbTagInfoContext)
				return false;
			PISDK.Server oServer = GetServerObj(sServer);
			if (oServer == null || !HasPoint(oServer.PIPoints, sTag))
				return false;
			goDomServices.AddPbAttributeToElement(oElem, ATTRIB_PB_PERSIST_STRING, oServer.PIPoints[sTag].PathName, URI_PROCESS_BOOK);
			return true;
		}

		/// <summary>
		/// The tag an element stands for: the point its persist string restores, else the tag
		/// given. A tag the server lacks is logged under UnknownTags, and the answer (a replacement
		/// tag) is taken; a removed tag gives an empty string. With bJustCheck nothing is logged.
		/// </summary>
		public static string GetPersistStrTag(string sTagName, MSXML2.IXMLDOMElement oElem, bool bJustCheck)
		{
			object oPersist = oElem.getAttribute(ATTRIB_PB_PERSIST_STRING);
			if (oPersist != null)
			{
				try
				{
					return ((PISDK.PIPoint)((PISDK.IPIGlobalRestorer)new PISDK.PISDK()).Restorer.RestoreObject(Conversions.ToString(oPersist), null)).PathName;
				}
				catch (Exception)
				{
				}
			}
			string sServer = "", sTag = "", sExtra = "";
			string sWork = sTagName;
			if (bJustCheck || ParseTagName(ref sWork, ref sServer, ref sTag, ref sExtra) == PBSymLib.pbTagInfoType.pbTagInfoContext)
				return sTagName;
			PISDK.Server oServer = GetServerObj(sServer);
			if (oServer != null && HasPoint(oServer.PIPoints, sTag))
				return sTagName;
			string sProc = "Globals:GetPersistStrTag", sIssue = "UnknownTags", sItem = sTagName, sText = "", sMisc = "";
			bool bOK = true;
			if (goLogAndIniServices.LogIssue(ref sProc, ref sIssue, ref sItem, ref sText, ref bOK, ref sMisc) == DO_REPLACEMENT)
				return goLogAndIniServices.GetReplacement(sTagName);
			return "";
		}
	}
}
