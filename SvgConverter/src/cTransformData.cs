/*
 * Holds settings for the converter's transforms: a namespace, a company name, font and point scale
 * factors, a search string, and import and export XSL file names with their folder paths. The two
 * path getters resolve a leading "." against the InstallDir value read from the add-in's registry
 * key under HKEY_LOCAL_MACHINE and make sure the path ends in a backslash. They write the result
 * back into the field, so later reads return the resolved path.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace SvgConverter
{
	internal class cTransformData
	{

		string msNameSpace;
		string msCompanyName;
		float msinScaleFonts;
		float msinScalePoints;
		string msSearchString;

		string msImportTransformPath;
		string msImportTransformXSL;
		string msExportTransformPath;
		string msExportTransformXSL;

		// settings
		private const string SVGADINN_REGKEY = @"SOFTWARE\PISystem\PI - ProcessBook\SVG Add-in";

		public cTransformData() : base()
		{
		}


		public string NameSpace
		{
			get
			{
				string NameSpaceRet = default;
				NameSpaceRet = msNameSpace;
				return NameSpaceRet;
			}
			set
			{
				msNameSpace = value;
			}
		}


		public string CompanyName
		{
			get
			{
				string CompanyNameRet = default;
				CompanyNameRet = msCompanyName;
				return CompanyNameRet;
			}
			set
			{
				msCompanyName = value;
			}
		}


		/// <summary>
		/// Example: with InstallDir "C:\App" and a stored ".\xsl", the getter yields "C:\App\xsl\".
		/// A blank or whitespace-only path gets no backslash because the length test runs on the
		/// trimmed value. If the registry key cannot be opened, "." resolves to an empty prefix.
		/// </summary>
		public string ImportTransformPath
		{
			get
			{
				string ImportTransformPathRet = default;
				if (Operators.CompareString(Strings.Left(msImportTransformPath, 1), ".", false) == 0)
				{
					string GetRegistedFolderArgsName = "InstallDir";
					msImportTransformPath = GetRegistedFolder(ref GetRegistedFolderArgsName) + Strings.Mid(msImportTransformPath, 2);
				}
				if (Operators.CompareString(Strings.Right(msImportTransformPath, 1), @"\", false) != 0 & Strings.Len(Strings.Trim(msImportTransformPath)) > 0)
				{
					msImportTransformPath = msImportTransformPath + @"\";
				}
				ImportTransformPathRet = msImportTransformPath;
				return ImportTransformPathRet;
			}
			set
			{
				msImportTransformPath = value;
			}
		}


		/// <summary>
		/// Same resolution as ImportTransformPath, except that the length test uses the untrimmed
		/// value, so a path of only spaces gets a backslash appended here.
		/// </summary>
		public string ExportTransformPath
		{
			get
			{
				string ExportTransformPathRet = default;
				if (Operators.CompareString(Strings.Left(msExportTransformPath, 1), ".", false) == 0)
				{
					string GetRegistedFolderArgsName = "InstallDir";
					msExportTransformPath = GetRegistedFolder(ref GetRegistedFolderArgsName) + Strings.Mid(msExportTransformPath, 2);
				}
				if (Operators.CompareString(Strings.Right(msExportTransformPath, 1), @"\", false) != 0 & Strings.Len(msExportTransformPath) > 0)
				{
					msExportTransformPath = msExportTransformPath + @"\";
				}
				ExportTransformPathRet = msExportTransformPath;
				return ExportTransformPathRet;
			}
			set
			{
				msExportTransformPath = value;
			}
		}


		public string ImportTransformXSL
		{
			get
			{
				string ImportTransformXSLRet = default;
				ImportTransformXSLRet = msImportTransformXSL;
				return ImportTransformXSLRet;
			}
			set
			{
				msImportTransformXSL = value;
			}
		}


		public string ExportTransformXSL
		{
			get
			{
				string ExportTransformXSLRet = default;
				ExportTransformXSLRet = msExportTransformXSL;
				return ExportTransformXSLRet;
			}
			set
			{
				msExportTransformXSL = value;
			}
		}


		// search string
		public string SearchString
		{
			get
			{
				string SearchStringRet = default;
				SearchStringRet = msSearchString;
				return SearchStringRet;
			}
			set
			{
				msSearchString = value;
			}
		}


        /// <summary>
        /// ScalePoints and ScaleFonts are stored exactly as given, with no range check; an unset
        /// value reads as 0.
        /// </summary>
        public float ScalePoints
		{
			get
			{
				float ScalePointsRet = default;
				ScalePointsRet = msinScalePoints;
				return ScalePointsRet;
			}
			set
			{
				msinScalePoints = value;
			}
		}


		public float ScaleFonts
		{
			get
			{
				float ScaleFontsRet = default;
				ScaleFontsRet = msinScaleFonts;
				return ScaleFontsRet;
			}
			set
			{
				msinScaleFonts = value;
			}
		}

        //Get svg file location from registry.
        private string GetRegistedFolder(ref string sName)
		{
			// Opens the add-in key under HKEY_LOCAL_MACHINE and returns the named value through
			// Win32Api.regQuery_A_Key. A nonzero open result yields an empty string.
			string GetRegistedFolderRet = default;
			int nResult = 0;
			int hKey = 0;

			const int HKEY_LOCAL_MACHINE = -2147483646;

			string sKey = SVGADINN_REGKEY;
			nResult = checked((short) Win32Api.RegOpenKeyEx(HKEY_LOCAL_MACHINE, ref sKey, 0, 131097, ref hKey));

			// Zero from RegOpenKeyEx means success; only then is hKey valid to query and close.
			if (nResult == 0)
			{
				GetRegistedFolderRet = Win32Api.regQuery_A_Key(hKey, sName);
				Win32Api.RegCloseKey(hKey);
			}
			else
			{
				GetRegistedFolderRet = "";
			}
			return GetRegistedFolderRet;
		}

	}
}
