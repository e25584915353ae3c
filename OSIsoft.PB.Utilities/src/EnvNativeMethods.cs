using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;

namespace OSIsoft.PB.Utilities
{
	/// <summary>
	/// Implements methods from external libraries.
	/// </summary>
	public sealed class EnvNativeMethods
	{
		#region User32.dll methods
		
		public const int WM_SETFOCUS    = 0x0007;
		public const int WM_KILLFOCUS   = 0x0008;
		public const int WM_PAINT       = 0x000F;
		public const int SB_HORZ		= 0x0000;
		public const int SB_VERT		= 0x0001;

        internal const string PROCBOOK = "PROCBOOK";
        internal const string PB_31_VERSION = "3.1";
        internal const string PIPC = "PIPC";
        internal const string PIHOME = "PIHOME";
        internal const string PISYSTEM = "PISYSTEM";
        internal const string PI_PROCESSBOOK = "PI-PROCESSBOOK";
        internal const string PIPC_INI = "pipc.ini";
        internal const string PROCBOOK_INI = "Procbook.ini";
        internal const string ACVIEW_INI = "AcView.ini";
        internal const string APPDATA = "APPDATA";
        internal const string DAT = "DAT";

        // Default Language
        internal const string DefaultCulture = "en";
        internal const string HelpFileName = "PIProcessBook.chm";
        internal const string AVHelpFileName = "PIActiveView.chm";
        internal const string PROCBOOK_REGISTRY = @"Software\PISystem\PI - ProcessBook";
        internal const string SECURITY_REGISTRY = "Security";

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern int GetScrollPos(IntPtr hWnd, int nBar);

		[DllImport("user32.dll")]
		private static extern int SetScrollPos(IntPtr hWnd, int nBar,
			int nPos,[MarshalAs(UnmanagedType.Bool)] bool bRedraw);

		[DllImport("user32.dll")]
		private static extern int IsDialogMessage(IntPtr hDlg,IntPtr lpMsg);

		[DllImport("user32.dll")]
		private static extern short GetKeyState(int nVirtKey);

        [DllImport("RWUXThemeSD.dll")]
        private static extern int RWIsAppThemed();

        [DllImport("RWUXThemeSD.dll")]
        private static extern int RWIsThemeActive();

		#endregion

        private EnvNativeMethods()
        { 
        
        }


        /// <summary>
        /// A specific culture is replaced by its parent, so "de-DE" becomes "de". If the result is
        /// still not neutral, "en" is returned.
        /// </summary>
        public static string GetCurrUILanguage()
        {
            CultureInfo info = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // A culture that is already neutral is kept. The invariant culture is not neutral and
            // falls back to "en".
            if (!info.IsNeutralCulture)
            {
                info = info.Parent;
            }

            if (info.IsNeutralCulture)
            {
                return info.ToString();
            }

            return EnvNativeMethods.DefaultCulture;
        }

		/// <summary>
		/// Handles retrieving the scroll positions of the given control.
		/// </summary>
		/// <param name="control">The control to get scroll positions on.</param>
		/// <returns>The horizontal and vertical scroll points.</returns>
		public static System.Drawing.Point GetControlScrollPos(System.Windows.Forms.Control control)
		{
			if (control == null)
				throw new ArgumentNullException(Resources.IDS_ERROR_NULLCONTROL);

			// Reads the native scroll-bar positions from the window handle. A control without a
			// window has not been scrolled: none is made here, as Mono never moves a hidden
			// control's window, made before it had a parent, into the parent it joins later.
			if (!control.IsHandleCreated)
				return System.Drawing.Point.Empty;

			return new System.Drawing.Point(GetScrollPos(control.Handle,SB_HORZ),GetScrollPos(control.Handle,SB_VERT));
		}

		/// <summary>
		/// Handles setting the scroll positions on the given control.
		/// </summary>
		/// <param name="control">The given control to set the vertical and horizontal scrolling</param>
		/// <param name="pos">The scrolling point to be set on the given control</param>
		public static void SetControlScrollPos(System.Windows.Forms.Control control, System.Drawing.Point pos)
		{
			if (control == null)
				throw new ArgumentNullException(Resources.IDS_ERROR_NULLCONTROL);

			// Sets only the scroll bar thumb positions and redraws them. The control's contents
			// are not scrolled by this call. A control without a window has no scroll bars yet.
			if (!control.IsHandleCreated)
				return;

			SetScrollPos(control.Handle,SB_HORZ,pos.X,true);
			SetScrollPos(control.Handle,SB_VERT,pos.Y,true);
		}

		/// <summary>
		/// Handles checking with the API to see if a dialog is currently on top.
		/// </summary>
		/// <param name="dialogPointer">Dialog window handle</param>
		/// <param name="messagePointer">Handle to message structure contained in MSG struct</param>
		/// <returns>A value indicating whether or not the given dialog is on top</returns>
		public static int Win32IsDialogMessage(IntPtr dialogPointer,IntPtr messagePointer)
		{
			return IsDialogMessage(dialogPointer,messagePointer);
		}

        /// <summary>
		/// Handles checking the given keyboard key is up or down.
        /// <param name="virtualKey">Key to check</param>
        /// <returns>A value indicating whether or not the given key is pressed.</returns>
        /// </summary>     
		public static short Win32GetKeyState(int virtualKey)
		{
			// The high-order bit, so a negative result, means the key is down. The low bit holds
			// the toggle state.
			return GetKeyState(virtualKey);
		}

        /// <summary>
        /// Indicates to us whether or not to draw ourselves in a themed style
        /// True if the application and our dependendencies are themed.
        /// </summary>
        public static bool IsThemed()
        {
			// When the theme library is missing or its entry point fails to load, the exception is
			// caught and the method reports that theming is off.
			try
			{
				// In order to be in themed mode we need to check with the API function of IsAppThemed
				// and also to check that our dependency files' manifest states that they need to be 
				// themed.
				if (RWIsAppThemed() > 0 && RWIsThemeActive() > 0)
					return true;

				return false;
			}
			catch
			{ 
			}
            
            return false;
        }
    }
}
