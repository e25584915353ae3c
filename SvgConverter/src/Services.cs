/*
 * Records conversion issues for one workbook and reads per-workbook settings from an INI file
 * named after the workbook under Globals.gIniPath. LogIssue routes each issue by its context.
 * Unknown tags go through FindTagName, which may use the INI, a tag dialog or a fixed replacement.
 * Other contexts write log entries and append to three text lists, which ErrorLogText and the
 * Have* properties report. WorkBookName must be set before any INI read, since it names the file.
 * GetPbDisplayName sets the display name used in log keys and resets the OK2Use and HaveError
 * flags.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using OSIsoft.PB.Utilities;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.IO;
using System.Collections;

namespace SvgConverter
{

	[Guid("0A871E62-28FC-4371-B485-725BB3B54895")]
	[ProgId("SvgConverter.Services")]
	public partial class Services : IEnumerable
	{
		private string msWorkBookName;
		private string msDisplayName;
		private INI INI;
		private bool mbIsPDI;
		private string msSvgFolder;
		/// <summary>
		/// Starts true; LogIssue clears it when bOK2Use is false, and GetPbDisplayName sets it true
		/// again unless bJustReference is true.
		/// </summary>
		private bool mbOK2Use;
		/// <summary>
		/// Set by the UnhandledSymbols, MissingFiles and AppError contexts, and cleared only by
		/// GetPbDisplayName.
		/// </summary>
		private bool mbHaveError;
		/// <summary>
		/// Mode 1 avoids every dialog here: unknown tags become SINUSOID and AppError returns 2.
		/// Any other value lets FindTagName show its tag dialog.
		/// </summary>
		private short mDisplayMode;
		private string msReplacement;
		private Microsoft.VisualBasic.Collection mCol;
		/// <summary>
		/// Each of the three lists holds lines of the form "- name" plus CR LF; ErrorLogText reads
		/// and empties them.
		/// </summary>
		private string msUnsupportedSymbolList;
		private string msErrorSymbolList;
		private string msMissingFileList;

		/// <summary>
		/// Returns 2 when the issue was only logged, and 255 when FindTagName left a replacement
		/// for GetReplacement. An AppError shown in a dialog returns the button code instead. Any
		/// unlisted context logs nothing and returns 0.
		/// </summary>
		internal short LogIssue(ref string sModuleFunctionName, ref string sContext, ref string sItemName, [Optional, DefaultParameterValue("")] ref string sText, [Optional, DefaultParameterValue(true)] ref bool bOK2Use, [Optional, DefaultParameterValue("")] ref string sMisc)
		{
			short result = 0;
			if (!bOK2Use)
			{
				mbOK2Use = false;
			}

			// Log keys are prefixed with the display name, so the workbook name is used until
			// GetPbDisplayName sets one.
			if ((Strings.Len(msDisplayName)) == 0)
				msDisplayName = msWorkBookName;

			switch (sContext)
			{
				case "UnknownTags":
					result = FindTagName(ref sItemName);
					break;
				case "UnhandledNodes":
					{
						string tmpVar2 = msDisplayName + ".svg " + sText;
						WriteLogItem(ref sContext, ref sItemName, ref tmpVar2);
						result = 2;
						break;
					}
				case "UnhandledSymbols":
					mbHaveError = true;
					{
						string tmpVar5 = "";
						WriteLogItem(ref sContext, ref sItemName, ref tmpVar5);
					}
					// Only the error list below is checked for duplicates, so a symbol or missing
					// file reported twice is listed twice.
					msUnsupportedSymbolList += "- " + sItemName + "\r\n";
					result = 2;
					break;
				case "UnreconciledStates":
					{
						string tmpVar6 = msDisplayName + "_" + sModuleFunctionName + "_";
						WriteLogItem(ref sContext, ref tmpVar6, ref sText);
						result = 2;
						break;
					}
				case "MissingFiles":
					{
						string tmpVar7 = msDisplayName + "_" + sModuleFunctionName + "_";
						WriteLogItem(ref sContext, ref tmpVar7, ref sItemName);
					}
					mbHaveError = true;
					msMissingFileList += "- " + sItemName + "\r\n";
					result = 2;
					break;
				case "AppError":
					string sTxt = string.Empty;
					string sMsg = string.Empty;
					mbHaveError = true;
					// Reads the VB Err object set through ProjectData.SetProjectError. For
					// example, error number 53 becomes " [35]" after the description.
					sTxt = Information.Err().Description + " [" + Conversion.Hex(Information.Err().Number) + "]";
					sTxt = Strings.Replace(sTxt, "\n", " ", 1, -1, CompareMethod.Binary);
					if (Strings.InStr(msErrorSymbolList, "- " + sItemName + "\r\n", CompareMethod.Binary) == 0)
					{
						msErrorSymbolList += "- " + sItemName + "\r\n";
					}
					if (mbDlg)
					{
						switch (mDisplayMode)
						{
							case 0:
								sMsg = Globals.GetResourceString(3006);
								sMsg = sMsg + "  Error= " + sTxt + "\r";
								sMsg = sMsg + "  Module/Routine= " + sModuleFunctionName + "\r";
								if ((Strings.StrComp(sItemName, "")) != 0)
								{
									sMsg = sMsg + "  Symbol ID= " + sItemName + "\r";
								}
								sMsg += sText;
								// The user's choice decides what is logged, since only 2, the
								// MsgBox code for Cancel, writes the entries below.
								result = (short)Interaction.MsgBox(sMsg, MsgBoxStyle.OkCancel | MsgBoxStyle.YesNo | MsgBoxStyle.Critical | MsgBoxStyle.Question, Globals.GetResourceString(1010));
								break;
							case 1:
								result = 2;
								break;
						}
					}
					else
					{
						result = 2;
					}
					var stackTrace = new StackTrace(true);
					if (result == 2)
					{
						{
							string tmpVar9 = msDisplayName + ":" + sItemName + ":TimeStamp";
							string tmpVar10 = Strings.Format(DateAndTime.Now, "Medium Date") + " " + Strings.Format(DateAndTime.Now, "Short Time");
							WriteLogItem(ref sContext, ref tmpVar9, ref tmpVar10);
						}
						{
							string tmpVar11 = msDisplayName + ":" + sItemName + ":ErrorText";
							WriteLogItem(ref sContext, ref tmpVar11, ref sTxt);
						}

						{
							string tmpVar12 = msDisplayName + ":" + sItemName + ":ModuleFunctionName";
							WriteLogItem(ref sContext, ref tmpVar12, ref sModuleFunctionName);
						}
						if (mbDlg)
						{
							int i = 0;
							var trace = stackTrace.GetFrames();
							foreach (var frame in trace)
							{
								// Only frames that carry a line number are numbered and written,
								// so with no debug symbols no StackFrame entries appear.
								if (frame.GetFileLineNumber() > 0)
								{
									i += 1;
									{
										string tmpVar14 = msDisplayName + ":" + sItemName + ":StackFrame " + Conversions.ToString(i);
										string tmpVar15 = " Filename: " + Path.GetFileName(frame.GetFileName()) + "(" + Conversions.ToString(frame.GetFileLineNumber()) + ")";
										WriteLogItem(ref sContext, ref tmpVar14, ref tmpVar15);
									}

								}
							}
						}
					}
					break;
			}

			return result;
		}

		internal ServiceItem this[object vntIndexKey]
		{
			get
			{
				ServiceItem result = (ServiceItem)mCol[vntIndexKey];
				return result;
			}
		}

		internal int Count
		{
			get
			{
				int result = mCol.Count;
				return result;
			}
		}

		public IEnumerator GetEnumerator()
		{
			IEnumerator result = default(IEnumerator);
			return result;
		}

		public bool OK2Use
		{
			get
			{
				bool result = mbOK2Use;
				return result;
			}
		}

		public bool HaveError
		{
			get
			{
				bool result = mbHaveError;
				return result;
			}
		}

		internal short DisplayMode
		{
			set
			{
				mDisplayMode = value;
			}
		}

		internal string WorkBookName
		{
			get
			{
				string result = msWorkBookName;
				return result;
			}
			set
			{
				string sPath = Strings.Trim(value);
				// Strips the directory and the last extension. For C:\data\Plant.Main.pdi the last
				// separator is at 8, leaving Plant.Main.pdi, and the dot at 11 leaves Plant.Main.
				short i = (short)Math.Max(Strings.InStrRev(sPath, "\\", -1, Microsoft.VisualBasic.CompareMethod.Binary), Strings.InStrRev(sPath, "/", -1, Microsoft.VisualBasic.CompareMethod.Binary));

				if (i != 0)
					sPath = Strings.Mid(sPath, i + 1);


				i = (short)Strings.InStrRev(sPath, ".", -1, Microsoft.VisualBasic.CompareMethod.Binary);
				if (i != 0)
					sPath = Strings.Left(sPath, i - 1);

				msWorkBookName = sPath;
			}
		}

		internal bool MakingPdi
		{
			get
			{
				bool result = mbIsPDI;
				return result;
			}
			set
			{
				mbIsPDI = value;
			}
		}

		internal string SvgFolderPath
		{
			get
			{
				string result = msSvgFolder;
				return result;
			}
			set
			{
				// Keeps the trailing backslash or slash; a value with neither gives an empty string.
				msSvgFolder = Strings.Left(value, Math.Max(Strings.InStrRev(value, "\\", -1, Microsoft.VisualBasic.CompareMethod.Binary), Strings.InStrRev(value, "/", -1, Microsoft.VisualBasic.CompareMethod.Binary)));
			}
		}

		/// <summary>
		/// Ignores sTagName and returns whatever the latest FindTagName call stored, so read it
		/// right after LogIssue returns 255.
		/// </summary>
		internal string GetReplacement(string sTagName = "")
		{
			string result = msReplacement;
			return result;
		}

		internal string ErrorLogText
		{
			get
			{
				// Joins up to three sections, each a resource header line followed by its list,
				// and skips any empty list.
				string result = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Interaction.IIf(Strings.Len(msUnsupportedSymbolList) != 0, Globals.GetResourceString(3023) + "\r\n" + msUnsupportedSymbolList, ""), Interaction.IIf(Strings.Len(msErrorSymbolList) != 0, Globals.GetResourceString(3024) + "\r\n" + msErrorSymbolList, "")), Interaction.IIf(Strings.Len(msMissingFileList) != 0, Globals.GetResourceString(3028) + "\r\n" + msMissingFileList, "")));
				// Reading is destructive: a second read gives an empty string and the Have*
				// properties turn false, so check them first.
				msUnsupportedSymbolList = "";
				msErrorSymbolList = "";
				msMissingFileList = "";
				return result;
			}
		}

		internal bool HaveAppErr
		{
			get
			{
				bool result = default(bool);
				if (Strings.Len(msErrorSymbolList) != 0)
				{
					result = true;
				}
				return result;
			}
		}

		internal bool HaveMissingFile
		{
			get
			{
				bool result = default(bool);
				if (Strings.Len(msMissingFileList) != 0)
				{
					result = true;
				}
				return result;
			}
		}

		internal bool HaveSymbolErr
		{
			get
			{
				bool result = default(bool);
				if (Strings.Len(msUnsupportedSymbolList) != 0)
				{
					result = true;
				}
				return result;
			}
		}

		internal void Class_Initialize()
		{
			mbOK2Use = true;
		}

		public Services()
		{
			mCol = new Microsoft.VisualBasic.Collection();
			Class_Initialize();

		}

		private void Class_Terminate()
		{

			mCol = null;
		}


		/// <summary>
		/// Returns 2 when the tag is only logged, and 255 when msReplacement holds the name to use.
		/// </summary>
		private short FindTagName(ref string sItemName)
		{
			// The prefix match is case-sensitive, and these dataset references are never replaced.
			if ((Strings.StrComp(Strings.Left(sItemName, Strings.Len("ODBC Dataset DSN:")), "ODBC Dataset DSN:")) == 0)
			{
				string tmpVar0 = "UnknownTags";
				string tmpVar1 = "";
				WriteLogItem(ref tmpVar0, ref sItemName, ref tmpVar1);
				return 2;
			}
			else
			{
				string tmpVar2 = "UnknownTags";
				// ReadLogItem returns null on an INI error; Strings.Len of null is 0, so that is
				// treated like a tag missing from the INI.
				msReplacement = ReadLogItem(ref tmpVar2, ref sItemName);
				if (Strings.Len(msReplacement) > 0) //was found in INI
				{
					return 255;
				}
				else
				{
					string tmpVar3 = "UnknownTags";
					string tmpVar4 = "";
					WriteLogItem(ref tmpVar3, ref sItemName, ref tmpVar4);
					if (mDisplayMode == (short)1)
					{
						msReplacement = "SINUSOID";
						return 255;
					}
					else
					{
						frmTag newev2 = new frmTag();
						//show user the dialog box to ask if they want to replace it, replace it with a selient element, or remove it.
						newev2.tagname = sItemName;
						if (!newev2.ApplyAll)
						{
							newev2.Action = "Ignore";
							newev2.ShowDialog();
						}
						else
						{
							if (Strings.StrComp(newev2.Action, "Search") == 0)
							{
								if (!newev2.GetDifferentTag())
								{
									newev2.Action = "Ignore";
									newev2.ShowDialog();
								}
							}
						}
						switch (newev2.Action)
						{
							case "Search":
								// The new name is written under UnknownTags with the original tag
								// as its key, the same section and key looked up above.
								msReplacement = newev2.tagname; //cause we want to remap it.
								string tmpVar5 = "UnknownTags";
								WriteLogItem(ref tmpVar5, ref sItemName, ref msReplacement);
								return 255;
							case "Ignore":
								msReplacement = "SINUSOID";
								return 255;
							case "Remove":
								return 2;
						}
						return 2;
					}
				}
			}
		}

		/// <summary>
		/// Derives a display name from sFileName, and a DisplayNames entry in the INI overrides it.
		/// Unless bJustReference is true, the name becomes the instance's display name. A blank
		/// sFileName returns the current display name, or sFileName itself when bJustReference is
		/// true.
		/// </summary>
		internal string GetPbDisplayName([Optional, DefaultParameterValue("")] ref string sFileName, [Optional, DefaultParameterValue(false)] ref bool bJustReference)
		{
			string result;
			short i = 0;
			short b = 0;
			string tmpDName = string.Empty;

			if (!bJustReference)
			{
				tmpDName = msDisplayName;
			}
			else
			{
				tmpDName = sFileName;
			}
			if ((Strings.Len(Strings.Trim(sFileName))) > 0)
			{
				if ((Strings.InStr(Strings.LCase(sFileName), ".piw!", Microsoft.VisualBasic.CompareMethod.Binary)) != 0)
				{
					// i lands on the ! and b on the last dot. For Plant.piw!Overview.pdi, i is 10
					// and b is 19, giving the 8 characters Overview. With no dot after the !, all
					// text after it is taken.
					i = (short)(Strings.InStrRev(Strings.LCase(sFileName), ".piw!", -1, Microsoft.VisualBasic.CompareMethod.Binary) + 4);
					b = (short)Strings.InStrRev(sFileName, ".", -1, Microsoft.VisualBasic.CompareMethod.Binary);
					if (b > i)
					{
						tmpDName = Strings.Mid(sFileName, i + 1, b - i - 1);
					}
					else
					{
						tmpDName = Strings.Right(sFileName, Strings.Len(sFileName) - i);
					}
				}
				else if ((Strings.InStr(Strings.LCase(sFileName), ".pdi!", Microsoft.VisualBasic.CompareMethod.Binary)) != 0)
				{
					i = (short)(Strings.InStrRev(Strings.LCase(sFileName), ".pdi!", -1, Microsoft.VisualBasic.CompareMethod.Binary) + 4);
					b = (short)Strings.InStrRev(sFileName, ".", -1, Microsoft.VisualBasic.CompareMethod.Binary);
					if (b > i)
					{
						tmpDName = Strings.Mid(sFileName, i + 1, b - i - 1);
					}
					else
					{
						tmpDName = Strings.Right(sFileName, Strings.Len(sFileName) - i);
					}
				}
				else if ((Strings.InStr(1, Strings.LCase(sFileName), "<local>:", Microsoft.VisualBasic.CompareMethod.Binary)) != 0)
				{
					// Drops the first eight characters, the length of the marker.
					i = (short)(Strings.Len("<local>:"));
					tmpDName = Strings.Right(sFileName, Strings.Len(sFileName) - i);
				}
				else
				{
					// i is the first character after the last separator. For C:\d\Unit1.pdi, i is
					// 6 and b is 11, giving Unit1.
					i = (short)(Math.Max(Strings.InStrRev(sFileName, "\\", -1, Microsoft.VisualBasic.CompareMethod.Binary), Strings.InStrRev(sFileName, "/", -1, Microsoft.VisualBasic.CompareMethod.Binary)) + 1);
					b = (short)Strings.InStrRev(sFileName, ".", -1, Microsoft.VisualBasic.CompareMethod.Binary);
					// With no dot in the file name, everything after the last backslash is taken.
					if (b >= i)
					{
						tmpDName = Strings.Mid(sFileName, i, (short)(b - i));
					}
					else
					{
						tmpDName = Strings.Mid(sFileName, i);
					}
				}

				string tmpVar0 = "DisplayNames";
				// An unmapped name is written with an empty value, and the derived name is kept.
				string sDisplayName = ReadLogItem(ref tmpVar0, ref tmpDName);
				if ((Strings.Len(sDisplayName)) > 0)
				{
					tmpDName = sDisplayName;
				}
				else
				{
					string tmpVar1 = "DisplayNames";
					string tmpVar2 = "";
					WriteLogItem(ref tmpVar1, ref tmpDName, ref tmpVar2);
				}
				if (!bJustReference)
				{
					msDisplayName = tmpDName;
					mbOK2Use = true;
					mbHaveError = false;
				}
			}
			result = tmpDName;
			return result;
		}

		private bool mbDlg;
		/// <summary>
		/// Set after the first INI read failure, so the error box appears at most once per
		/// instance.
		/// </summary>
		private bool mbDlgErr = false;

		/// <summary>
		/// Reads key sKey of section sContext from gIniPath\workbook.ini into a 50-character
		/// buffer, which is cut at the first NUL and trimmed. A missing key gives an empty string,
		/// and a longer value comes back shortened. After an exception the result is null.
		/// </summary>
		private string ReadLogItem(ref string sContext, ref string sKey)
		{
			string result = default(string);
			string strHolder = new string(Strings.ChrW(0), 50);
			ProjectData.ClearProjectError();
			try
			{
				string writeString = string.Concat(Globals.gIniPath, "\\", msWorkBookName, ".ini");
				string sText = string.Empty;
				Win32Api.GetPrivateProfileString(ref sContext, ref sKey, ref sText, ref strHolder, 50, ref writeString);
				string sTStr = strHolder;
				if ((Strings.InStr(1, strHolder, "\0", Microsoft.VisualBasic.CompareMethod.Binary)) > 0)
				{
					sTStr = Strings.Left(strHolder, Strings.InStr(1, strHolder, "\0", Microsoft.VisualBasic.CompareMethod.Binary) - 1);
				}
				result = Strings.Trim(sTStr);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				if (!mbDlgErr)
				{
					Interaction.MsgBox(Globals.GetResourceString(5016, Information.Err().Description, Globals.gIniPath, msWorkBookName), MsgBoxStyle.Critical, Globals.GetResourceString(1010));
					mbDlgErr = true;
				}
				ProjectData.ClearProjectError();
			}
			return result;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string GetAlternateIniLocation()
		{
			string result = default(string);

			const int CSIDL_COMMON_APPDATA = 0x0023;
			const int CSIDL_FLAG_CREATE = 0x8000;

			string sFolder = new string(Strings.ChrW(0), 260);

			if (SHGetFolderPath(0, CSIDL_COMMON_APPDATA | CSIDL_FLAG_CREATE, 0, 0, ref sFolder) == 0)
			{
				sFolder = Strings.Left(sFolder, Strings.InStr(1, sFolder, "\0", Microsoft.VisualBasic.CompareMethod.Binary) - 1);
			}

			if (!Directory.Exists(sFolder))
			{
				FileSystem.MkDir(sFolder);
			}

			// Each level is created only when Dir finds no directory by that name, so repeated
			// calls reuse pisystem\PI ProcessBook.
			sFolder = Path.Combine(sFolder, "pisystem");

			if (Strings.Len(FileSystem.Dir(sFolder, FileAttribute.Directory)) < 1)
			{
				FileSystem.MkDir(sFolder);
			}

			sFolder = Path.Combine(sFolder, "PI ProcessBook");

			if (Strings.Len(FileSystem.Dir(sFolder, FileAttribute.Directory)) < 1)
			{
				FileSystem.MkDir(sFolder);
			}

			result = sFolder;
			return result;
		}

		/// <summary>
		/// VBByRefStr lets the preallocated managed string serve as the output buffer that the ANSI
		/// entry point fills.
		/// </summary>
		[DllImport("shfolder", EntryPoint = "SHGetFolderPathA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int SHGetFolderPath(int hwndOwner, int nFolder, int hToken, int dwFlags, [MarshalAs(UnmanagedType.VBByRefStr)]
	ref string pszPath);

		private const string BASE_INI_FILE = "SVG_ADDIN_DEFAULT.INI";
	}
}
