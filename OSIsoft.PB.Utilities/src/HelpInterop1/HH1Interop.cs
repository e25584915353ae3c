using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.Utilities.HelpInterop1
{
	/// <summary>
	/// Wraps the HTML help API. Each call returns the help window's handle, or 0 when the topic or
	/// file could not be shown. Where the help control is missing (off Windows), an existing help
	/// file is handed to the system's viewer instead.
	/// </summary>
	public static class HH1Interop
	{
		private const uint HH_DISPLAY_TOC = 0x0001;
		private const uint HH_HELP_CONTEXT = 0x000F;

		[DllImport("hhctrl.ocx", CharSet = CharSet.Unicode, EntryPoint = "HtmlHelpW")]
		private static extern int HtmlHelp(int hwndCaller, string pszFile, uint uCommand, uint dwData);

		public static int HtmlHelp_HelpContext(int hwnd, string file, uint topicId)
		{
			return Call(hwnd, file, HH_HELP_CONTEXT, topicId);
		}

		public static int HtmlHelp_DisplayTOC(int hwnd, string file)
		{
			return Call(hwnd, file, HH_DISPLAY_TOC, 0);
		}

		private static int Call(int hwnd, string file, uint command, uint data)
		{
			if (string.IsNullOrEmpty(file))
				return 0;
			try
			{
				return HtmlHelp(hwnd, file, command, data);
			}
			catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
			{
				if (!File.Exists(file))
					return 0;
				try
				{
					Process.Start(file);
					return 1;
				}
				catch (Exception)
				{
					return 0;
				}
			}
		}
	}
}
