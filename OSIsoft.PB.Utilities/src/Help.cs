/*
 * Finds a localized .chm help file under the PIHOME folder named in pipc.ini, choosing between two
 * file names by the bAV flag, and opens help for a control. ShowHelp prefers the HelpProvider's
 * own file when that file exists. For topic-ID help it falls back step by step to the localized
 * file, the English file and then the tables of contents.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using OSIsoft.PB.Utilities.HelpInterop1;

namespace OSIsoft.PB.Utilities
{
	public class Help
	{

		public static string GetHelpFile(bool bAV)
		{
			return GetHelpFile(string.Empty, bAV);
		}

		// return url with English culture info.
		public static string GetEnglishHelpFile(bool bAV)
		{
			return GetHelpFile("en", bAV);
		}

		public static string GetHelpFileName(bool bAV)
		{
			if (!bAV)
				return "PIProcessBook.chm";
			else
				return "PIActiveView.chm";
		}

		private static string GetHelpFile(string sCulture, bool bAV)
		{
			if (string.IsNullOrEmpty(sCulture))
			{
				sCulture = EnvNativeMethods.GetCurrUILanguage();
			}

			var s = new StringBuilder(string.Empty);
			try
			{
				var sPIPath = new StringBuilder(255);
				INI.GetPrivateProfileString("PIPC", "PIHOME", "", sPIPath, 255, "pipc.ini");
				s.Append(sPIPath);
				if (s.Length > 0)
				{
					string sSeparator = "\\";
					if (!s.ToString().EndsWith(sSeparator))
						s.Append(sSeparator);
					s.Append("Help");

					if (File.Exists(s + sSeparator + sCulture + sSeparator + GetHelpFileName(bAV)))
					{
						s.Append(sSeparator);
						s.Append(sCulture);
						s.Append(sSeparator);
						s.Append(GetHelpFileName(bAV));
					}
					else if (sCulture.ToUpper().CompareTo("EN") != 0)
					{
						// default to english if requested culture doesn't exist
						s.Append(sSeparator);
						s.Append("en");
						s.Append(sSeparator);
						s.Append(GetHelpFileName(bAV));
					}
				}
			}
			catch (Exception)
			{
			}
			return s.ToString();
		}

		public static bool ShowHelp(Control form, HelpProvider helpProvider, bool showFailureMessage, bool notUsed, bool bAV)
		{
		   
		   var file = helpProvider.HelpNamespace != null && File.Exists(helpProvider.HelpNamespace) ? helpProvider.HelpNamespace : GetHelpFile(bAV);

			int r;
			// HtmlHelp returns 0 on failure, so each zero result moves on to the next candidate:
			// the chosen file, the localized file, the English file, then the localized and
			// English tables of contents.
			if (helpProvider.GetHelpNavigator(form) == HelpNavigator.TopicId)
			{
				r = HH1Interop.HtmlHelp_HelpContext(form.Handle.ToInt32(), file, Convert.ToUInt32(helpProvider.GetHelpKeyword(form)));
				if (r == 0)
				{
					r = HH1Interop.HtmlHelp_HelpContext(form.Handle.ToInt32(), GetHelpFile(bAV), Convert.ToUInt32(helpProvider.GetHelpKeyword(form)));
					if (r == 0)
					{
						r = HH1Interop.HtmlHelp_HelpContext(form.Handle.ToInt32(), GetEnglishHelpFile(bAV), Convert.ToUInt32(helpProvider.GetHelpKeyword(form)));
						if (r == 0)
						{
							r = HH1Interop.HtmlHelp_DisplayTOC(form.Handle.ToInt32(), GetHelpFile(bAV));
							if (r == 0)
								r = HH1Interop.HtmlHelp_DisplayTOC(form.Handle.ToInt32(), GetEnglishHelpFile(bAV));
							if (r == 0 & showFailureMessage)
							{
								if (bAV)
									MessageBox.Show(Resources.IDS_ERROR_AVHelpTopicNotFound);
								else
									MessageBox.Show(Resources.IDS_ERROR_HelpTopicNotFound);
							}
						}
					}
				}
			}
			else
			{
				// Any other navigator goes through WinForms help with the chosen file and always
				// reports success.
				System.Windows.Forms.Help.ShowHelp(form, file, helpProvider.GetHelpNavigator(form), helpProvider.GetHelpKeyword(form));
				return true;
			}
			return r != 0;
		}

	}
}
