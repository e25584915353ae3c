/*
 * Gathers Win32 constants, flag enums, sequential-layout interop structures and P/Invoke
 * declarations for the system DLLs, plus a few managed helpers built on them: reading a REG_SZ
 * registry value, turning an error number into system text, making a GUID string, drawing one
 * themed part, wrapping a GDI handle in a picture, probing a registry key, and building or
 * splitting language and locale IDs. Most string parameters are marshaled as VBByRefStr, so the
 * native call writes straight into a string the caller has already sized. Structures that hold
 * fixed arrays need Initialize called, and size fields such as cbSize filled, before they go to
 * native code. Handles and addresses are mostly carried as 32-bit int values.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{

/// <summary>
/// StandardModule marks the class as a Visual Basic module, so VB callers can use its members
/// without the class name, while C# callers write Win32Api.Member.
/// </summary>
[Microsoft.VisualBasic.CompilerServices.StandardModule]
sealed class Win32Api
{

	/// <summary>
	/// 63 sets the six low specific-right bits, 1 through 32, and is the kind of value the
	/// samDesired argument of RegOpenKeyEx below takes.
	/// </summary>
	public const int KEY_ALL_ACCESS = 63; // &H3F
	private const short DEFAULT_SCROLLBAR_HEIGHT = 16;  // Scrollbar size for VB forms and controls
	private const short DEFAULT_SCROLLBAR_WIDTH = 16;

	/// <summary>
	/// LOGFONT must have Initialize called before it is marshaled, so that lfFaceName exists.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct LOGFONT
	{
		/// <summary>
		/// LayoutKind.Sequential marshals the fields in declaration order, so reordering or
		/// retyping any of them shifts every later field against the native LOGFONT layout.
		/// </summary>
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		/// <summary>
		/// The eight one-byte fields sit back to back, so lfFaceName starts 28 bytes into the
		/// structure: five 4-byte ints plus eight bytes.
		/// </summary>
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		/// <summary>
		/// The bound of 32 matches LF_FACESIZE further down. VBFixedArray records the size for the
		/// Visual Basic runtime, and no MarshalAs size is attached here as it is on GUID.Data4.
		/// </summary>
		[VBFixedArray(32)]
		public byte[] lfFaceName;
		public void Initialize()
		{
			// VBFixedArray(32) gives an upper bound of 32, so the array holds 33 bytes.
			lfFaceName = new byte[33];
		}
	}
	/// <summary>
	/// cbSize must be set to the marshaled size before the structure is passed to the system.
	/// Initialize allocates the face-name arrays of all five fonts.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct NONCLIENTMETRICS
	{
		/// <summary>
		/// The five LOGFONT members are structs, so each font is stored inline inside this
		/// structure rather than referenced.
		/// </summary>
		public int cbSize;
		public int iBorderWidth;
		public int iScrollWidth;
		public int iScrollHeight;
		public int iCaptionWidth;
		public int iCaptionHeight;
		public Win32Api.LOGFONT lfCaptionFont;
		public int iSMCaptionWidth;
		public int iSMCaptionHeight;
		public Win32Api.LOGFONT lfSMCaptionFont;
		public int iMenuWidth;
		public int iMenuHeight;
		public Win32Api.LOGFONT lfMenuFont;
		public Win32Api.LOGFONT lfStatusFont;
		public Win32Api.LOGFONT lfMessageFont;
		public void Initialize()
		{
			// These calls work on the stored LOGFONT fields in place because they are fields of
			// this struct; copying a font out first and initializing the copy would leave the
			// stored face-name array null.
			lfCaptionFont.Initialize();
			lfSMCaptionFont.Initialize();
			lfMenuFont.Initialize();
			lfStatusFont.Initialize();
			lfMessageFont.Initialize();
		}
	}
	public const short SPI_GETNONCLIENTMETRICS = 41;
	/// <summary>
	/// Indexes for GetDeviceCaps that ask for a device context's logical pixels per inch,
	/// horizontally and vertically.
	/// </summary>
	public const short LOGPIXELSX = 88;
	public const short LOGPIXELSY = 90;
	/// <summary>
	/// Sizes path buffers in characters, such as those filled by GetSystemDirectory,
	/// GetWindowsDirectory and GetTempFileName.
	/// </summary>
	public const short MAX_PATH = 260;
	/// <summary>
	/// Bit flags that can be combined. The named composites are unions of the four side bits, and
	/// the diagonal ones add 0x10.
	/// </summary>
	public enum DrawEdgeBorderFlags
	{
		BF_LEFT = 0x1,
		BF_TOP = 0x2,
		BF_RIGHT = 0x4,
		BF_BOTTOM = 0x8,
		BF_TOPLEFT = BF_TOP | BF_LEFT,
		BF_TOPRIGHT = BF_TOP | BF_RIGHT,
		BF_BOTTOMLEFT = BF_BOTTOM | BF_LEFT,
		BF_BOTTOMRIGHT = BF_BOTTOM | BF_RIGHT,
		BF_RECT = BF_LEFT | BF_TOP | BF_RIGHT | BF_BOTTOM,
		BF_DIAGONAL = 0x10,
		BF_DIAGONAL_ENDTOPRIGHT = BF_DIAGONAL | BF_TOP | BF_RIGHT,
		BF_DIAGONAL_ENDTOPLEFT = BF_DIAGONAL | BF_TOP | BF_LEFT,
		BF_DIAGONAL_ENDBOTTOMLEFT = BF_DIAGONAL | BF_BOTTOM | BF_LEFT,
		BF_DIAGONAL_ENDBOTTOMRIGHT = BF_DIAGONAL | BF_BOTTOM | BF_RIGHT,
		/// <summary>
		/// BF_MIDDLE also fills the inside of the rectangle; without it DrawEdge paints only the
		/// border.
		/// </summary>
		BF_MIDDLE = 0x800,
		BF_SOFT = 0x1000,
		/// <summary>
		/// With BF_ADJUST, DrawEdge shrinks the rectangle to the area left inside the border, which
		/// is why DrawEdge below takes its RECT by ref.
		/// </summary>
		BF_ADJUST = 0x2000,
		BF_FLAT = 0x4000,
		BF_MONO = 0x8000
	}
	/// <summary>
	/// The outer and inner bits combine. EDGE_RAISED and EDGE_SUNKEN have the same values as
	/// BDR_RAISED and BDR_SUNKEN.
	/// </summary>
	public enum DrawEdgeEdgeTypes
	{
		BDR_RAISEDOUTER = 0x1,
		BDR_SUNKENOUTER = 0x2,
		BDR_RAISEDINNER = 0x4,
		BDR_SUNKENINNER = 0x8,
		BDR_OUTER = BDR_RAISEDOUTER | BDR_SUNKENOUTER,
		BDR_INNER = BDR_RAISEDINNER | BDR_SUNKENINNER,
		BDR_RAISED = BDR_RAISEDOUTER | BDR_RAISEDINNER,
		BDR_SUNKEN = BDR_SUNKENOUTER | BDR_SUNKENINNER,
		EDGE_RAISED = BDR_RAISEDOUTER | BDR_RAISEDINNER,
		EDGE_SUNKEN = BDR_SUNKENOUTER | BDR_SUNKENINNER,
		/// <summary>
		/// EDGE_ETCHED is 2 | 4 = 6 and EDGE_BUMP is 1 | 8 = 9, each pairing an outer and an inner
		/// border of opposite kind.
		/// </summary>
		EDGE_ETCHED = BDR_SUNKENOUTER | BDR_RAISEDINNER,
		EDGE_BUMP = BDR_RAISEDOUTER | BDR_SUNKENINNER
	}
	public enum DrawTextFlags
	{
		/// <summary>
		/// DT_TOP and DT_LEFT are zero, so they are the defaults when no other alignment bit is
		/// set.
		/// </summary>
		DT_TOP = 0x0,
		/// <summary>
		/// Because DT_TOP and DT_LEFT are both 0, a test such as (flags &amp; DT_LEFT) is 0
		/// whatever was chosen; only the nonzero alignment bits can be detected in a flag value.
		/// </summary>
		DT_LEFT = 0x0,
		DT_CENTER = 0x1,
		DT_RIGHT = 0x2,
		DT_VCENTER = 0x4,
		DT_BOTTOM = 0x8,
		DT_WORDBREAK = 0x10,
		DT_SINGLELINE = 0x20,
		DT_EXPANDTABS = 0x40,
		DT_TABSTOP = 0x80,
		DT_NOCLIP = 0x100,
		DT_EXTERNALLEADING = 0x200,
		/// <summary>
		/// DT_CALCRECT makes DrawText measure the text and write the needed size into lpRect
		/// without drawing anything, so the RECT is passed by ref.
		/// </summary>
		DT_CALCRECT = 0x400,
		DT_NOPREFIX = 0x800,
		DT_INTERNAL = 0x1000,
		// Windows 2000:
		DT_EDITCONTROL = 0x2000,
		DT_PATH_ELLIPSIS = 0x4000,
		DT_END_ELLIPSIS = 0x8000,
		/// <summary>
		/// DT_MODIFYSTRING, combined with an ellipsis flag, writes the shortened text back into the
		/// buffer; the VBByRefStr string in DrawText lets that change reach the caller, and the
		/// buffer needs room for up to four extra characters.
		/// </summary>
		DT_MODIFYSTRING = 0x10000,
		DT_RTLREADING = 0x20000,
		DT_WORD_ELLIPSIS = 0x40000,
		// Windows XP:
		DT_NOFULLWIDTHCHARBREAK = 0x80000,
		DT_HIDEPREFIX = 0x100000,
		DT_PREFIXONLY = 0x200000
	}
	public enum EXTENDED_NAME_FORMAT
	{
		/// <summary>
		/// Values 4 and 5 are absent, and each member's number is what GetUserNameEx receives, so
		/// the members must not be renumbered.
		/// </summary>
		NameUnknown = 0,
		NameFullyQualifiedDN = 1,
		NameSamCompatible = 2,
		NameDisplay = 3,
		NameUniqueId = 6,
		NameCanonical = 7,
		NameUserPrincipal = 8,
		NameCanonicalEx = 9,
		NameServicePrincipal = 10
	}
	/// <summary>
	/// Initialize must be called before use so that Data4 has its 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct GUID
	{
		/// <summary>
		/// 4 + 2 + 2 + 8 bytes give the 16 bytes of a native GUID, matching its field order.
		/// </summary>
		public int Data1;
		public short Data2;
		public short Data3;
		/// <summary>
		/// An upper bound of 7 gives 8 elements.
		/// </summary>
		[VBFixedArray(7)]
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] Data4;
		public void Initialize()
		{
			Data4 = new byte[8];
		}
	}
	/// <summary>
	/// cbSize must be 20, five 4-byte ints, before the structure is passed to DllGetVersionComCtl.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct DLLVERSIONINFO
	{
		public int cbSize;
		public int dwMajorVersion;
		public int dwMinorVersion;
		public int dwBuildNumber;
		public int dwPlatformId;
	}
	// From http://msdn2.microsoft.com/en-us/library/aa512509.aspx:
	// The data returned by the DllGetVersion function indicates major and minor version numbers and a build
	// number, but it is not granular enough to accurately identify a DLL.
	// [To accurately identify a DLL, use the DllGetComCtlVersion function.]
	// [ Basically, this function is useless ]

	public const short SE_ERR_ACCESSDENIED = 5;
	/// <summary>
	/// ShellExecute below returns 32 or less on failure, and these codes are the values to compare
	/// that result against; SE_ERR_FNF 2 and SE_ERR_PNF 3 share their numbers with
	/// ERROR_FILE_NOT_FOUND and ERROR_PATH_NOT_FOUND.
	/// </summary>
	public const short SE_ERR_ASSOCINCOMPLETE = 27;
	public const short SE_ERR_DDEBUSY = 30;
	public const short SE_ERR_DDEFAIL = 29;
	public const short SE_ERR_DDETIMEOUT = 28;
	public const short SE_ERR_DLLNOTFOUND = 32;
	public const short SE_ERR_FNF = 2;
	public const short SE_ERR_NOASSOC = 31;
	public const short SE_ERR_OOM = 8;
	public const short SE_ERR_PNF = 3;
	public const short SE_ERR_SHARE = 26;
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct MINMAXINFO
	{
		/// <summary>
		/// Five 8-byte points make 40 bytes. The structure arrives through the lParam of
		/// WM_GETMINMAXINFO, declared as 36 below, and the handler changes its sizes in place.
		/// </summary>
		public Win32Api.POINTAPI ptReserved;
		public Win32Api.POINTAPI ptMaxSize;
		public Win32Api.POINTAPI ptMaxPosition;
		public Win32Api.POINTAPI ptMinTrackSize;
		public Win32Api.POINTAPI ptMaxTrackSize;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct OSVERSIONINFO
	{
		/// <summary>
		/// With CharSet.Ansi each char of szCSDVersion marshals as one byte, so the size to store
		/// in dwOSVersionInfoSize is 5 × 4 + 128 = 148.
		/// </summary>
		public int dwOSVersionInfoSize;
		public int dwMajorVersion;
		public int dwMinorVersion;
		public int dwBuildNumber;
		public int dwPlatformId;
		/// <summary>
		/// The character array must be exactly 128 elements to match SizeConst. dwOSVersionInfoSize
		/// must be set before the call.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
		[VBFixedString(128)] public char[] szCSDVersion;
	}
	// OSVERSIONINFO dwPlatformId values:
	public const short VER_PLATFORM_WIN32_NT = 2;
	/// <summary>
	/// Values compared against dwPlatformId after GetVersionEx fills OSVERSIONINFO.
	/// </summary>
	public const short VER_PLATFORM_WIN32_WINDOWS = 1;
	public const short VER_PLATFORM_WIN32s = 0;
	/// <summary>
	/// FormatMessageLocal combines these two flags with a bitwise or, 0x1000 | 0x200 = 0x1200.
	/// </summary>
	public const int FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;
	public const int FORMAT_MESSAGE_IGNORE_INSERTS = 0x200;
	/// <summary>
	/// These two values are what FormatMessageLocal hands to MAKELANGID to pick the language of the
	/// message text.
	/// </summary>
	public const int LANG_NEUTRAL = 0x0;
	public const int SUBLANG_DEFAULT = 0x1;
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct PAINTSTRUCT
	{
		/// <summary>
		/// hDC and the flag fields are 4-byte ints, followed by the 16-byte RECT and the reserved
		/// bytes that Initialize allocates.
		/// </summary>
		public int hDC;
		public int fErase;
		public Win32Api.RECT rcPaint;
		public int fRestore;
		public int fIncUpdate;
		/// <summary>
		/// An upper bound of 32 gives 33 bytes, allocated by Initialize.
		/// </summary>
		[VBFixedArray(32)]
		public byte[] rgbReserved;
		public void Initialize()
		{
			rgbReserved = new byte[33];
		}
	}

	public const int HELP_CONTEXT = 0x1;
	public const int HELP_QUIT = 0x2;
	public const int HELP_FINDER = 11; // 0xb
	public const int HELP_INDEX = 0x3;
	public const int HELP_HELPONHELP = 0x4;
	public const int HELP_SETINDEX = 0x5;
	public const int HELP_KEY = 0x101;
	public const int HELP_MULTIKEY = 0x201;
	/// <summary>
	/// HELP_CONTENTS repeats the value of HELP_INDEX, and HELP_SETCONTENTS that of HELP_SETINDEX,
	/// so each pair is interchangeable.
	/// </summary>
	public const int HELP_CONTENTS = 0x3;
	public const int HELP_SETCONTENTS = 0x5;
	public const int HELP_CONTEXTPOPUP = 0x8;
	public const int HELP_FORCEFILE = 0x9;
	public const int HELP_COMMAND = 0x102;
	public const int HELP_PARTIALKEY = 0x105;
	public const int HELP_SETWINPOS = 0x203;
	/// <summary>
	/// HH_ values go in the uCommand argument of HtmlHelp below, while the HELP_ values above
	/// belong to the older WinHelp interface.
	/// </summary>
	public const int HH_DISPLAY_TOPIC = 0x0;
	public const int HH_HELP_CONTEXT = 0xF;
	public const int HH_CLOSE_ALL = 0x12;
	// Position values for InsertAfter parameter:
	public const short HWND_TOP = 0;
	public const short HWND_BOTTOM = 1;
	public const short HWND_TOPMOST = -1;
	public const short HWND_NOTOPMOST = -2;
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct PICTDESC
	{
		/// <summary>
		/// HandleToPicture fills only cbSize, picType and hImage, so xExt and yExt stay 0 there.
		/// </summary>
		public int cbSize;
		public int picType;
		public int hImage;
		public int xExt;
		public int yExt;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct POINTAPI
	{
		/// <summary>
		/// Two ints, 8 bytes, in native POINT order; MINMAXINFO and WINDOWPLACEMENT embed it by
		/// value.
		/// </summary>
		public int X;
		public int Y;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct RECT
	{
		/// <summary>
		/// Native calls such as PtInRect treat Right and Bottom as just outside the rectangle, so a
		/// point on either edge does not count as inside.
		/// </summary>
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct SHELLEXECUTEINFO
	{
		/// <summary>
		/// With CharSet.Ansi the string fields marshal as pointers to ANSI text. cbSize must hold
		/// Marshal.SizeOf of the structure, and hInstApp receives a value above 32 when
		/// ShellExecuteEx succeeds.
		/// </summary>
		public int cbSize;
		public int fMask;
		public int hWnd;
		public string lpVerb;
		public string lpFile;
		public string lpParameters;
		public string lpDirectory;
		public int nShow;
		public int hInstApp;
		public int lpIDList;
		public string lpClass;
		public int hkeyClass;
		public int dwHotKey;
		public int hIcon;
		public int hProcess;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct SIZE
	{
		public int cx;
		public int cy;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct TRACKMOUSEEVENTSTRUCT
	{
		/// <summary>
		/// cbSize is 16 for four ints. Setting dwFlags to TME_LEAVE asks for a WM_MOUSELEAVE
		/// message, 675 below, when the pointer leaves hwndTrack.
		/// </summary>
		public int cbSize;
		public int dwFlags;
		public int hwndTrack;
		public int dwHoverTime;
	}
	/// <summary>
	/// SEE_MASK_FLAG_NO_UI goes in SHELLEXECUTEINFO.fMask so that a failure shows no error dialog.
	/// </summary>
	public const int SEE_MASK_FLAG_NO_UI = 0x400;
	public const short ERROR_FILE_NOT_FOUND = 2;
	public const short ERROR_PATH_NOT_FOUND = 3;
	public const short ERROR_BAD_FORMAT = 11; // this is 32-bit application
	public const short ERROR_SUCCESS = 0;
	/// <summary>
	/// RegQueryValueEx returns ERROR_MORE_DATA when the buffer is smaller than the value, and then
	/// lpcbData holds the size that is needed.
	/// </summary>
	public const short ERROR_MORE_DATA = 234;
	/// <summary>
	/// These message numbers are decimal constants, while SendMessageLong takes an int wMsg, so
	/// each must be converted, for example (int)UDM_SETRANGE gives 1125, which is WM_USER + 101.
	/// </summary>
	public const decimal UDM_SETRANGE = 0x465;
	public const decimal UDM_GETRANGE = 0x466;
	public const decimal UDM_SETPOS = 0x467;
	public const decimal UDM_GETPOS = 0x468;
	public const decimal UDM_SETBUDDY = 0x469;
	/// <summary>
	/// Up-down control styles combine by or, for example UDS_SETBUDDYINT | UDS_ALIGNRIGHT |
	/// UDS_ARROWKEYS = 0x26.
	/// </summary>
	public const int UDS_WRAP = 0x1;
	public const int UDS_SETBUDDYINT = 0x2;
	public const int UDS_ALIGNRIGHT = 0x4;
	public const int UDS_ALIGNLEFT = 0x8;
	public const int UDS_AUTOBUDDY = 0x10;
	public const int UDS_ARROWKEYS = 0x20;
	public const int UDS_HORZ = 0x40;
	public const int UDS_NOTHOUSANDS = 0x80;
	/// <summary>
	/// Predefined root keys. unchecked lets the high-bit values fit in a signed int.
	/// </summary>
	public const int HKEY_CLASSES_ROOT = unchecked((int)0x80000000);
	public const int HKEY_CURRENT_USER = unchecked((int)0x80000001);
	public const int HKEY_LOCAL_MACHINE = unchecked((int)0x80000002);
	public const int HKEY_USERS = unchecked((int)0x80000003);
	public const int HKEY_CURRENT_CONFIG = unchecked((int)0x80000005);
	public const int HKEY_DYN_DATA = unchecked((int)0x80000006);
	/// <summary>
	/// Part IDs are interpreted per theme class, so CP_ and SP_ share the values 1 and 2.
	/// </summary>
	public enum UxThemeParts
	{
		/// <summary>
		/// Because values repeat, turning 1 back into a name can yield either CP_DROPDOWNBUTTON or
		/// SP_PANE, so these members should be compared as numbers.
		/// </summary>
		CP_DROPDOWNBUTTON = 1,
		CP_DROPDOWNBORDER = 2,
		SP_PANE = 1,
		SP_GRIPPERPANE = 2,
		SP_GRIPPER = 3,
		SP_BODY = 4
	}
	public enum UxThemeComboBoxStates
	{
		/// <summary>
		/// State IDs that DrawThemePart passes as iStateId; CBXS_IGNORE is 0, below all the real
		/// states.
		/// </summary>
		CBXS_IGNORE = 0,
		CBXS_NORMAL = 1,
		CBXS_HOT = 2,
		CBXS_PRESSED = 3,
		CBXS_DISABLED = 4
	}
	/// <summary>
	/// Equals the array bound used for LOGFONT.lfFaceName.
	/// </summary>
	public const short LF_FACESIZE = 32;
	public const short SYSTEM_FONT = 13;
	public const short SYSTEM_FIXED_FONT = 16;
	public const short DEFAULT_GUI_FONT = 17;
	public const short ANSI_VAR_FONT = 12;
	public const short FW_DONTCARE = 0;
	public const short FW_THIN = 100;
	public const short FW_EXTRALIGHT = 200;
	public const short FW_LIGHT = 300;
	public const short FW_NORMAL = 400;
	public const short FW_MEDIUM = 500;
	public const short FW_SEMIBOLD = 600;
	public const short FW_BOLD = 700;
	public const short FW_EXTRABOLD = 800;
	public const short FW_HEAVY = 900;
	/// <summary>
	/// FW_REGULAR, FW_DEMIBOLD, FW_BLACK, FW_ULTRABOLD and FW_ULTRALIGHT repeat the weights of
	/// FW_NORMAL, FW_SEMIBOLD, FW_HEAVY, FW_EXTRABOLD and FW_EXTRALIGHT.
	/// </summary>
	public const short FW_REGULAR = 400;
	public const short FW_DEMIBOLD = 600;
	public const short FW_BLACK = 900;
	public const short FW_ULTRABOLD = 800;
	public const short FW_ULTRALIGHT = 200;
	/// <summary>
	/// Character-set values for the byte field LOGFONT.lfCharSet.
	/// </summary>
	public const short ANSI_CHARSET = 0;
	public const short OEM_CHARSET = 255;
	/// <summary>
	/// VK_SHIFT, VK_CONTROL and VK_MENU stand for either side of the keyboard, while VK_LSHIFT and
	/// VK_RSHIFT tell the two shift keys apart when passed to GetKeyState.
	/// </summary>
	public const int VK_LBUTTON = 0x1;
	public const int VK_LSHIFT = 0xA0;
	public const int VK_RSHIFT = 0xA1;
	public const int VK_SHIFT = 0x10;
	public const int VK_MENU = 0x12;
	public const int VK_TAB = 0x9;
	public const int VK_CONTROL = 0x11;
	/// <summary>
	/// MK_ bits are read from the wParam of mouse messages such as WM_LBUTTONDOWN to see which
	/// buttons and modifier keys were down.
	/// </summary>
	public const int MK_CONTROL = 0x8;
	public const int MK_SHIFT = 0x4;
	public const int MK_LBUTTON = 0x1;
	public const int MK_MBUTTON = 0x10;
	public const int MK_RBUTTON = 0x2;
	/// <summary>
	/// List-box messages sent through SendMessageLong or SendMessageLongPtr; LB_GETSELITEMS writes
	/// into an int array, so it needs the by-ref form.
	/// </summary>
	public const int LB_GETCARETINDEX = 0x19f;
	public const int LB_GETSELITEMS = 0x191;
	public const int LB_SETCARETINDEX = 0x19e;
	public const int TME_LEAVE = 0x2;
	/// <summary>
	/// Filter bits for RegNotifyChangeKeyValue that combine by or; all four together give 0xF.
	/// </summary>
	public const int REG_NOTIFY_CHANGE_ATTRIBUTES = 0x2;
	public const int REG_NOTIFY_CHANGE_LAST_SET = 0x4;
	public const int REG_NOTIFY_CHANGE_NAME = 0x1;
	public const int REG_NOTIFY_CHANGE_SECURITY = 0x8;
	/// <summary>
	/// FindResourceLong takes lpName and lpType as ints, so these integer IDs can be passed
	/// directly, as in FindResourceLong(hInst, VS_VERSION_INFO, RT_VERSION).
	/// </summary>
	public const short RT_VERSION = 16; // 0x10
	public const short VS_VERSION_INFO = 1;
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct VS_FIXEDFILEINFO
	{
		/// <summary>
		/// Thirteen ints, 52 bytes. Each MS field holds the major part in its high 16 bits and the
		/// minor part in its low 16 bits, so 0x00050002 reads as 5.2.
		/// </summary>
		public int dwSignature;
		public int dwStrucVersion;
		public int dwFileVersionMS;
		public int dwFileVersionLS;
		public int dwProductVersionMS;
		public int dwProductVersionLS;
		public int dwFileFlagsMask;
		public int dwFileFlags;
		public int dwFileOS;
		public int dwFileType;
		public int dwFileSubtype;
		public int dwFileDateMS;
		public int dwFileDateLS;
	}
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct WINDOWPLACEMENT
	{
		/// <summary>
		/// Length must be set to 44 before use: three ints, two 8-byte points and a 16-byte RECT.
		/// </summary>
		public int Length;
		public int Flags;
		public int showCmd;
		public Win32Api.POINTAPI ptMinPosition;
		public Win32Api.POINTAPI ptMaxPosition;
		public Win32Api.RECT rcNormalPosition;
	}
	public const int SORT_DEFAULT = 0x0;
	public const int SUBLANG_NEUTRAL = 0;
	public const int LOCALE_IDEFAULTANSICODEPAGE = 0x1004;
	public const int LOCALE_SENGCOUNTRY = 0x1002;
	public const int LOCALE_SNATIVECTRYNAME = 0x8;
	public const int LOCALE_SCOUNTRY = 0x6;
	/// <summary>
	/// LOCALE_USER_DEFAULT equals MAKELCID(MAKELANGID(LANG_NEUTRAL, SUBLANG_DEFAULT),
	/// SORT_DEFAULT): 1 &lt;&lt; 10 = 0x400, and a sort of 0 leaves it unchanged.
	/// LOCALE_SYSTEM_DEFAULT is likewise MAKELANGID(0, 2) = 0x800.
	/// </summary>
	public const int LOCALE_USER_DEFAULT = 0x400;
	public const int LOCALE_SYSTEM_DEFAULT = 0x800;
	public const int LOCALE_SNEGATIVESIGN = 0x51;
	public const int LOCALE_INEGSIGNPOSN = 0x53;
	public const int LOCALE_SISO639LANGNAME = 0x59;
	public const int LOCALE_SISO3166CTRYNAME = 0x5A;
	public const int LOCALE_INEGNUMBER = 0x1010;
	/// <summary>
	/// DFCS_BUTTONCHECK and DFCS_SCROLLUP are both 0; the DFC_ type passed as un1 to
	/// DrawFrameControl decides which meaning applies.
	/// </summary>
	public const int DFCS_BUTTONCHECK = 0x0;
	public const int DFCS_BUTTONRADIOIMAGE = 0x1;
	public const int DFCS_BUTTONRADIOMASK = 0x2;
	public const int DFCS_BUTTONRADIO = 0x4;
	public const int DFCS_BUTTON3STATE = 0x8;
	public const int DFCS_BUTTONPUSH = 0x10;
	public const int DFCS_ADJUSTRECT = 0x2000;
	public const int DFCS_INACTIVE = 0x100;
	public const int DFCS_PUSHED = 0x200;
	public const int DFCS_CHECKED = 0x400;
	public const int DFCS_FLAT = 0x4000;
	public const int DFCS_MONO = 0x8000;
	public const int DFCS_TRANSPARENT = 0x800;
	public const int DFCS_SCROLLUP = 0x0;
	public const int DFCS_SCROLLDOWN = 0x1;
	public const int DFCS_SCROLLLEFT = 0x2;
	public const int DFCS_SCROLLRIGHT = 0x3;
	/// <summary>
	/// DFC_SCROLL and DFC_BUTTON go in DrawFrameControl's un1 argument and select which set of
	/// DFCS_ values un2 is read against.
	/// </summary>
	public const short DFC_SCROLL = 3;
	public const int DFCS_SCROLLCOMBOBOX = 0x5;
	public const short DFC_BUTTON = 4;
	public const int DFCS_SCROLLSIZEGRIP = 0x8;
	public const int DFCS_SCROLLSIZEGRIPRIGHT = 0x10;
	/// <summary>
	/// Indexes for GetSystemMetrics.
	/// </summary>
	public const short SM_CXSIZE = 30; // Button width for form window borders
	public const short SM_CYSIZE = 31; // Button height
	// Scrollbars For VB
	public const short SM_CXVSCROLL = 2; // Width for VSCROLL bar
	public const short SM_CYHSCROLL = 3; // Height for horizontal scroll bar
	public const short SM_CYVSCROLL = 20; // Height for VSCROLL bar
	public const short SM_CXHSCROLL = 21; // Width for horizontal scroll bar
	public const short HTBOTTOMRIGHT = 17;
	/// <summary>
	/// Results of WaitForSingleObject: WAIT_OBJECT_0 when the object is signaled and WAIT_TIMEOUT
	/// when the wait ran out.
	/// </summary>
	public const short WAIT_OBJECT_0 = 0;
	public const int WAIT_ABANDONED = 128;
	public const int WAIT_FAILED = -1;
	/// <summary>
	/// INFINITE and WAIT_FAILED are both -1; INFINITE is a wait time passed in and WAIT_FAILED a
	/// result coming back, so the two never meet in one comparison.
	/// </summary>
	public const int INFINITE = unchecked((int)0xFFFFFFFF);
	public const int WAIT_TIMEOUT = 258;
	public const int DONT_RESOLVE_DLL_REFERENCES = 0x1;
	public const int LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x10;
	/// <summary>
	/// LOAD_LIBRARY_AS_DATAFILE maps a module only so its resources can be read, without running
	/// its code.
	/// </summary>
	public const int LOAD_LIBRARY_AS_DATAFILE = 0x2;
	public const int LOAD_WITH_ALTERED_SEARCH_PATH = 0x8;
	/// <summary>
	/// Window message numbers; the comments in hexadecimal restate the decimal values.
	/// </summary>
	public const int WM_ACTIVATEAPP = 28; // (&H1C)
	public const int WM_ACTIVATE = 6;
	public const int WM_COMMAND = 273;
	public const int WM_CLOSE = 16;
	public const int WM_GETMINMAXINFO = 36; // 0x24
	public const int WM_KEYDOWN = 256;
	public const int WM_KEYUP = 257;
	public const int WM_LBUTTONDBLCLK = 515;
	public const int WM_LBUTTONDOWN = 513;
	public const int WM_LBUTTONUP = 514;
	public const int WM_MBUTTONDBLCLK = 521;
	public const int WM_MBUTTONDOWN = 519;
	public const int WM_MBUTTONUP = 520;
	/// <summary>
	/// WM_MOUSELEAVE arrives only after a request made with TME_LEAVE.
	/// </summary>
	public const int WM_MOUSELEAVE = 675;
	public const int WM_MOUSEMOVE = 512;
	public const int WM_MOUSEWHEEL = 522;
	public const int WM_NCHITTEST = 132; // (&H84)
	public const int WM_NCLBUTTONUP = 162; // (&HA2)
	public const int WM_NCMOUSEMOVE = 160;
	public const int WM_RBUTTONDBLCLK = 518;
	public const int WM_RBUTTONDOWN = 516;
	public const int WM_RBUTTONUP = 517;
	public const int WM_PAINT = 15;
	public const int WM_SIZE = 5;
	/// <summary>
	/// Private messages of a window class are numbered from WM_USER upward, as the UDM_ values
	/// above are.
	/// </summary>
	public const int WM_USER = 1024;
	public const int WM_CUT = 768; // &H300
	public const int WM_COPY = 769;
	public const int WM_PASTE = 770; // &H302
	public const int WM_DESTROYCLIPBOARD = 775;
	public const int LB_SETTABSTOPS = 402;
	/// <summary>
	/// CF_TEXT carries ANSI text and CF_UNICODETEXT UTF-16 text on the clipboard.
	/// </summary>
	public const short CF_TEXT = 1;
	public const short CF_UNICODETEXT = 13;
	/// <summary>
	/// Resource ID of the system hand cursor, passed with IMAGE_CURSOR and LR_SHARED to
	/// LoadImageByNum, whose lpsz parameter is an int for this reason.
	/// </summary>
	public const short OCR_HAND = 32649;
	public const short IMAGE_CURSOR = 2;
	public const int LR_SHARED = 0x8000;
	public const short HTVSCROLL = 7;
	/// <summary>
	/// Memory handed to SetClipboardData is allocated with GMEM_MOVEABLE through GlobalAlloc.
	/// </summary>
	public const int GMEM_MOVEABLE = 2;
	public const short GW_HWNDNEXT = 2;
	public const short WA_INACTIVE = 0;
	public const int MOUSEEVENTF_ABSOLUTE = 0x8000;
	public const int MOUSEEVENTF_LEFTDOWN = 0x2;
	public const int MOUSEEVENTF_LEFTUP = 0x4;
	public const short COLOR_BTNFACE = 15;
	public const short COLOR_WINDOW = 5;
	public const short COLOR_BTNSHADOW = 16;
	/// <summary>
	/// SetWindowLong with GWL_WNDPROC installs a new window procedure and returns the old one,
	/// which CallWindowProc then takes as lpPrevWndFunc to pass messages on.
	/// </summary>
	public const short GWL_WNDPROC = -4;
	public const int BS_PUSHBUTTON = 0x0;
	public const short GWL_STYLE = -16;
	public const short GWL_EXSTYLE = -20;
	public const short GWL_HWNDPARENT = -8;
	/// <summary>
	/// SWP_ flags combine by or; with SWP_NOSIZE and SWP_NOMOVE, SetWindowPos ignores the size and
	/// position arguments and changes only Z-order or frame state.
	/// </summary>
	public const int SWP_NOSIZE = 0x1;
	public const int SWP_NOMOVE = 0x2;
	public const int SWP_NOZORDER = 0x4;
	public const int SWP_NOREDRAW = 0x8;
	public const int SWP_NOACTIVATE = 0x10;
	public const int SWP_FRAMECHANGED = 0x20; // The frame changed:
											// send WM_NCCALCSIZE
	public const int SWP_SHOWWINDOW = 0x40;
	public const int SWP_HIDEWINDOW = 0x80;
	public const int SWP_NOCOPYBITS = 0x100;
	public const int SWP_NOOWNERZORDER = 0x200;
	/// <summary>
	/// SWP_DRAWFRAME and SWP_NOREPOSITION are aliases that carry the values 0x20 and 0x200 of the
	/// flags they name.
	/// </summary>
	public const int SWP_DRAWFRAME = SWP_FRAMECHANGED; // Draws the frame
	public const int SWP_NOREPOSITION = SWP_NOOWNERZORDER;
	public const int WS_THICKFRAME = 0x40000; // The window has a
											// sizing border
	public const int WS_BORDER = 0x800000;
	public const int WS_CHILD = 0x40000000;
	public const int WS_VISIBLE = 0x10000000;
	/// <summary>
	/// WS_EX_APPWINDOW has the same value as WS_THICKFRAME, 0x40000; it means something else
	/// because it belongs in GWL_EXSTYLE rather than GWL_STYLE.
	/// </summary>
	public const int WS_EX_APPWINDOW = 0x40000;
	public const int WS_EX_TOOLWINDOW = 0x80;
	public const int SW_SHOWNORMAL = 0x1;
	public const int SW_SHOWMAXIMIZED = 0x3;
	public const int SW_SHOWDEFAULT = 10;
	/// <summary>
	/// RDW_ flags come in opposing pairs such as RDW_ERASE and RDW_NOERASE or RDW_INVALIDATE and
	/// RDW_VALIDATE, and one flag of a pair is chosen per call.
	/// </summary>
	public const int RDW_ALLCHILDREN = 0x80;
	public const int RDW_ERASE = 0x4;
	public const int RDW_ERASENOW = 0x200;
	public const int RDW_FRAME = 0x400;
	public const int RDW_INTERNALPAINT = 0x2;
	public const int RDW_INVALIDATE = 0x1;
	public const int RDW_NOCHILDREN = 0x40;
	public const int RDW_NOERASE = 0x20;
	public const int RDW_NOFRAME = 0x800;
	public const int RDW_NOINTERNALPAINT = 0x10;
	public const int RDW_UPDATENOW = 0x100;
	public const int RDW_VALIDATE = 0x8;
	public const short SM_CXMAXIMIZED = 61;
	/// <summary>
	/// regQuery_A_Key accepts only type REG_SZ and treats ERROR_NONE, which equals ERROR_SUCCESS,
	/// as success.
	/// </summary>
	public const short REG_SZ = 1;
	public const short ERROR_NONE = 0;
	/// <summary>
	/// FILE_ATTRIBUTE_NORMAL is valid only by itself; the other attributes combine by or.
	/// </summary>
	public const int FILE_ATTRIBUTE_ARCHIVE = 0x20;
	public const int FILE_ATTRIBUTE_HIDDEN = 0x2;
	public const int FILE_ATTRIBUTE_NORMAL = 0x80;
	public const int FILE_ATTRIBUTE_READONLY = 0x1;
	public const int FILE_ATTRIBUTE_SYSTEM = 0x4;
	/// <summary>
	/// The short -1 widens to int -1, the same value GetFileAttributesW returns on failure.
	/// </summary>
	public const short INVALID_HANDLE_VALUE = -1; // returned by CreateFile


	/// <summary>
	/// Resource editing runs in order: this call returns an update handle, UpdateResourceLong
	/// changes entries through it, and EndUpdateResource writes them out, or drops them when
	/// fDiscard is nonzero.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "BeginUpdateResourceA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int BeginUpdateResource([MarshalAs(UnmanagedType.VBByRefStr)] ref string pFileName, int bDeleteExistingResources);

	/// <summary>
	/// Forwards a message to the window procedure saved from SetWindowLong with GWL_WNDPROC.
	/// </summary>
	[DllImport("user32", EntryPoint = "CallWindowProcA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int CallWindowProc(int lpPrevWndFunc, int hWnd, int Msg, int wParam, int lParam);

	[DllImport("user32", EntryPoint = "CloseClipboard", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int CloseClipboard();

	/// <summary>
	/// Each handle from OpenThemeData is released here, as DrawThemePart does.
	/// </summary>
	[DllImport("uxtheme.dll", EntryPoint = "CloseThemeData", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int CloseThemeData(int hTheme);

	/// <summary>
	/// CreateGUID calls GUID.Initialize before this, so Data4 already holds the 8 bytes that the
	/// call fills.
	/// </summary>
	[DllImport("ole32.dll", EntryPoint = "CoCreateGuid", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int CoCreateGuid(ref GUID pguid);

	[DllImport("kernel32", EntryPoint = "RtlMoveMemory", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern void CopyMemory(long Destination, long Source, int Length);

	[DllImport("kernel32", EntryPoint = "CreateEventA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int CreateEvent(ref int lpEventAttributes, int bManualReset, int bInitialState, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);

	[DllImport("kernel32", EntryPoint = "DeleteFileA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DeleteFile([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

	/// <summary>
	/// The DLLVERSIONINFO passed in needs cbSize set to 20 first.
	/// </summary>
	[DllImport("comctl32.dll", EntryPoint = "DllGetVersion", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DllGetVersionComCtl(ref DLLVERSIONINFO pdvi);

	/// <summary>
	/// edge takes DrawEdgeEdgeTypes values and grfFlags takes DrawEdgeBorderFlags values, both
	/// passed as int.
	/// </summary>
	[DllImport("user32", EntryPoint = "DrawEdge", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DrawEdge(int hDC, ref RECT qrc, int edge, int grfFlags);

	[DllImport("user32", EntryPoint = "DrawFocusRect", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DrawFocusRect(int hDC, ref RECT lpRect);

	/// <summary>
	/// un1 takes a DFC_ type and un2 a combination of DFCS_ state bits.
	/// </summary>
	[DllImport("user32", EntryPoint = "DrawFrameControl", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DrawFrameControl(int hDC, ref RECT lpRect, int un1, int un2);

	/// <summary>
	/// An nCount of -1 makes DrawText read the string up to its terminating null.
	/// </summary>
	[DllImport("user32", EntryPoint = "DrawTextA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DrawText(int hDC, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpStr, int nCount, ref RECT lpRect, int wFormat);

	/// <summary>
	/// DrawThemePart passes the same rectangle as both the drawing area and the clip area.
	/// </summary>
	[DllImport("uxtheme.dll", EntryPoint = "DrawThemeBackground", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DrawThemeBackground(int hTheme, int lhDC, int iPartId, int iStateId, ref RECT pRect, ref RECT pClipRect);

	[DllImport("uxtheme.dll", EntryPoint = "DrawThemeParentBackground", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DrawThemeParentBackground(int hWnd, int hDC, ref RECT prc);

	[DllImport("user32", EntryPoint = "EmptyClipboard", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int EmptyClipboard();

	[DllImport("kernel32", EntryPoint = "EndUpdateResourceA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int EndUpdateResource(int hUpdate, int fDiscard);

	/// <summary>
	/// The handle found here goes to LoadResource, its result to LockResource for a pointer to the
	/// data, and SizeofResource gives the length.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "FindResourceA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int FindResourceLong(int hInstance, int lpName, int lpType);

	[DllImport("user32", EntryPoint = "FindWindowA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int FindWindow([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpClassName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpWindowName);

	/// <summary>
	/// FormatMessageLocal widens its int arguments to these long parameters and narrows the
	/// returned count back to int.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "FormatMessageA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern long FormatMessage(long dwFlags, long lpSource, long dwMessageId, long dwLanguageId, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, long nSize, int Args);

	/// <summary>
	/// Releases a module handle obtained from LoadLibrary or LoadLibraryEx.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "FreeLibrary", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int FreeLibrary(int hLibModule);

	/// <summary>
	/// GetCapture, SetCapture and ReleaseCapture together manage which window receives mouse input
	/// while a button is held.
	/// </summary>
	[DllImport("user32", EntryPoint = "GetCapture", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetCapture();

	[DllImport("user32", EntryPoint = "GetClientRect", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetClientRect(int hWnd, ref RECT lpRect);

	/// <summary>
	/// The returned handle is global memory owned by the clipboard; GlobalLock gives a pointer to
	/// read it, and GlobalUnlock must follow.
	/// </summary>
	[DllImport("user32", EntryPoint = "GetClipboardData", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetClipboardData(int wFormat);

	[DllImport("user32", EntryPoint = "GetCursor", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetCursor();

	[DllImport("user32", EntryPoint = "GetCursorPos", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetCursorPos(ref POINTAPI lpPoint);

	[DllImport("user32", EntryPoint = "GetDesktopWindow", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetDesktopWindow();

	[DllImport("gdi32", EntryPoint = "GetDeviceCaps", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetDeviceCaps(int hDC, int nIndex);

	/// <summary>
	/// Declared without an access modifier, so it is private. Version data is read by sizing the
	/// block with GetFileVersionInfoSize, filling a buffer of that size here, then querying it with
	/// VerQueryValue.
	/// </summary>
	[DllImport("Version.dll", EntryPoint = "GetFileVersionInfoA", CharSet = CharSet.Ansi, SetLastError = true)]
	static extern long GetFileVersionInfo([MarshalAs(UnmanagedType.VBByRefStr)] ref string lptstrFilename, long dwHandle, long dwLen, IntPtr lpData);

	[DllImport("version.dll", EntryPoint = "GetFileVersionInfoSizeA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetFileVersionInfoSize([MarshalAs(UnmanagedType.VBByRefStr)] ref string lptstrFilename, ref int lpdwHandle);

	/// <summary>
	/// The returned short is negative while the key is down, because the high bit marks the pressed
	/// state; the low bit holds the toggle state.
	/// </summary>
	[DllImport("user32", EntryPoint = "GetKeyState", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern short GetKeyState(int nVirtKey);

	/// <summary>
	/// Since the imports here set SetLastError = true, the runtime saves each call's error code,
	/// which Marshal.GetLastWin32Error returns.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "GetLastError", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetLastError();

	/// <summary>
	/// The StringBuilder overload below must have a capacity of at least cchData.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "GetLocaleInfoA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetLocaleInfo(int Locale, int LCType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLCData, int cchData);
	[DllImport("kernel32", EntryPoint = "GetLocaleInfoA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetLocaleInfo(int Locale, int LCType, System.Text.StringBuilder lpLCData, int cchData);
	[DllImport("gdi32", EntryPoint = "GetObjectA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern long GetObject(long hObject, long nCount, object lpObject);

	/// <summary>
	/// lpReturnedString must already hold at least nSize characters, since the call writes into it
	/// in place; the count returned tells how many characters are the value.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "GetPrivateProfileStringA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

	/// <summary>
	/// Takes indexes such as SYSTEM_FONT, SYSTEM_FIXED_FONT, DEFAULT_GUI_FONT or ANSI_VAR_FONT
	/// declared above.
	/// </summary>
	[DllImport("gdi32", EntryPoint = "GetStockObject", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetStockObject(int nIndex);

	/// <summary>
	/// Returns the colour for an index such as COLOR_BTNFACE, packed as 0x00BBGGRR.
	/// </summary>
	[DllImport("user32", EntryPoint = "GetSysColor", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetSysColor(int nIndex);

	[DllImport("kernel32", EntryPoint = "GetSystemDirectoryA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetSystemDirectory([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nSize);

	[DllImport("user32", EntryPoint = "GetSystemMetrics", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetSystemMetrics(int nIndex);

	/// <summary>
	/// lpTempFileName must hold at least MAX_PATH characters. A wUnique of 0 makes the call choose
	/// a unique name and create an empty file with it.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "GetTempFileNameA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetTempFileName([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpszPath, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpPrefixString, int wUnique, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpTempFileName);

	[DllImport("uxtheme.dll", EntryPoint = "GetThemeBackgroundContentRect", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetThemeBackgroundContentRect(int hTheme, int hDC, int iPartId, int iStateId, ref RECT pBoundingRect, ref RECT pContentRect);

	[DllImport("kernel32", EntryPoint = "GetThreadLocale", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetThreadLocale();

	/// <summary>
	/// The W entry point writes UTF-16 text, and nSize counts characters, so the byte buffer whose
	/// first element is passed needs two bytes per character.
	/// </summary>
	[DllImport("secur32", EntryPoint = "GetUserNameExW", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetUserNameEx(EXTENDED_NAME_FORMAT NameFormat, ref byte lpNameBuffer, ref int nSize);

	/// <summary>
	/// dwOSVersionInfoSize in the structure passed here must be set to its marshaled size first.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "GetVersionExA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetVersionEx(ref OSVERSIONINFO lpVersionInformation);

	[DllImport("user32", EntryPoint = "GetWindow", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetWindow(int hWnd, int wCmd);

	[DllImport("user32", EntryPoint = "GetWindowLongA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetWindowLong(int hWnd, int nIndex);

	[DllImport("user32", EntryPoint = "GetWindowRect", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetWindowRect(int hWnd, ref RECT lpRect);

	[DllImport("kernel32", EntryPoint = "GetWindowsDirectoryA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetWindowsDirectory([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nSize);

	/// <summary>
	/// For clipboard data the steps are GlobalAlloc with GMEM_MOVEABLE, GlobalLock, copy,
	/// GlobalUnlock, then SetClipboardData; once SetClipboardData succeeds the system owns the
	/// block and it is not passed to GlobalFree.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "GlobalAlloc", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GlobalAlloc(int wFlags, int dwBytes);

	[DllImport("kernel32", EntryPoint = "GlobalFree", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GlobalFree(int hMem);

	[DllImport("kernel32", EntryPoint = "GlobalLock", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GlobalLock(int hMem);

	[DllImport("kernel32", EntryPoint = "GlobalSize", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GlobalSize(int hMem);

	[DllImport("kernel32", EntryPoint = "GlobalUnlock", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GlobalUnlock(int hMem);

	/// <summary>
	/// uCommand takes an HH_ value such as HH_DISPLAY_TOPIC or HH_CLOSE_ALL.
	/// </summary>
	[DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int HtmlHelp(int hwndCaller, [MarshalAs(UnmanagedType.VBByRefStr)] ref string pszFile, int uCommand, int dwData);

	[DllImport("ole32", EntryPoint = "IIDFromString", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int IIDFromString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpsz, ref GUID lpiid);

	/// <summary>
	/// HandleToPicture passes a plain string, so overload resolution picks this Unicode form rather
	/// than the ref-string one above.
	/// </summary>
	[DllImport("ole32", EntryPoint = "IIDFromString", CharSet = CharSet.Unicode, SetLastError = true)]
	private static extern int IIDFromString([MarshalAs(UnmanagedType.LPWStr)] string lpsz, ref GUID lpiid);

	[DllImport("comctl32.dll", EntryPoint = "InitCommonControls", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int InitCommonControls();

	[DllImport("user32", EntryPoint = "InvalidateRect", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int InvalidateRect(int hWnd, ref RECT lpRect, int bErase);

	[DllImport("uxtheme.dll", EntryPoint = "IsAppThemed", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern bool IsAppThemed();

	[DllImport("user32", EntryPoint = "IsCharLowerA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int IsCharLower(byte cChar);

	[DllImport("user32", EntryPoint = "IsCharUpperA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int IsCharUpper(byte cChar);

	[DllImport("user32", EntryPoint = "IsIconic", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int IsIconic(int hWnd);

	/// <summary>
	/// lpsz is an int so a numeric resource ID such as OCR_HAND can be passed instead of a name.
	/// </summary>
	[DllImport("user32", EntryPoint = "LoadImageA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int LoadImageByNum(int hInst, int lpsz, int un1, int n1, int n2, int un2);

	[DllImport("kernel32", EntryPoint = "LoadLibraryA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int LoadLibrary([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLibFileName);

	[DllImport("kernel32", EntryPoint = "LoadLibraryExA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int LoadLibraryEx([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLibFileName, int hFile, int dwFlags);

	[DllImport("kernel32", EntryPoint = "LoadResource", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int LoadResource(int hInstance, int hResInfo);

	/// <summary>
	/// The string passed must already hold nBufferMax characters; the return value is the number of
	/// characters copied, and 0 means no string with that ID.
	/// </summary>
	[DllImport("user32", EntryPoint = "LoadStringA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int LoadString(int hInstance, int wID, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nBufferMax);
	/// <summary>
	/// The StringBuilder needs a capacity of at least nBufferMax.
	/// </summary>
	[DllImport("user32", EntryPoint = "LoadStringA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int LoadString(int hInstance, int wID, System.Text.StringBuilder lpBuffer, int nBufferMax);

	[DllImport("kernel32", EntryPoint = "LockResource", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int LockResource(int hResData);

	/// <summary>
	/// With MOUSEEVENTF_ABSOLUTE, dx and dy are scaled so that 0 to 65535 spans the screen, rather
	/// than being pixel offsets.
	/// </summary>
	[DllImport("user32", EntryPoint = "mouse_event", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

	[DllImport("kernel32", EntryPoint = "MoveFileA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int MoveFile([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpExistingFileName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpNewFileName);

	[DllImport("olepro32", EntryPoint = "OleCreatePictureIndirect", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int OleCreatePictureIndirect(ref PICTDESC pPictDesc, ref GUID riid, int fOwn, ref System.Drawing.Image ppvObj);

	/// <summary>
	/// Clipboard writing opens the clipboard here, clears it with EmptyClipboard, places data with
	/// SetClipboardData and ends with CloseClipboard.
	/// </summary>
	[DllImport("user32", EntryPoint = "OpenClipboard", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int OpenClipboard(int hWnd);

	/// <summary>
	/// pszClassList is an address; DrawThemePart passes an unmanaged copy of the class name. A zero
	/// result means no theme data matched.
	/// </summary>
	[DllImport("uxtheme.dll", EntryPoint = "OpenThemeData", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int OpenThemeData(int hWnd, int pszClassList);

	[DllImport("user32", EntryPoint = "PtInRect", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int PtInRect(ref RECT lpRect, int ptx, int pty);

	[DllImport("advapi32.dll", EntryPoint = "RegCloseKey", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegCloseKey(int hKey);

	/// <summary>
	/// Returns a format ID that SetClipboardData and GetClipboardData accept; registering the same
	/// name again gives the same ID.
	/// </summary>
	[DllImport("user32", EntryPoint = "RegisterClipboardFormatA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegisterClipboardFormat([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString);

	[DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegOpenKey(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubKey, ref int phkResult);

	/// <summary>
	/// With fAsynchronus nonzero the call returns at once and signals hEvent, made by CreateEvent,
	/// on the next change; WaitForSingleObject waits for it, ResetEvent clears a manual-reset
	/// event, and the call must be repeated for each further change.
	/// </summary>
	[DllImport("advapi32.dll", EntryPoint = "RegNotifyChangeKeyValue", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegNotifyChangeKeyValue(int hKey, int bWatchSubtree, int dwNotifyFilter, int hEvent, int fAsynchronus);

	/// <summary>
	/// The private overload below differs only in a ref long last parameter; RegistryKeyIsActive's
	/// long variable selects that one.
	/// </summary>
	[DllImport("advapi32.dll", EntryPoint = "RegQueryInfoKeyA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegQueryInfoKeyNull(int hKey, ref int lpClass, ref int lpcbClass, int lpReserved, ref int lpcSubKeys, ref int lpcbMaxSubKeyLen, ref int lpcbMaxClassLen, ref int lpcValues, ref int lpcbMaxValueNameLen, ref int lpcbMaxValueLen, ref int lpcbSecurityDescriptor, ref int lpftLastWriteTime);

	[DllImport("advapi32.dll", EntryPoint = "RegQueryInfoKeyA", CharSet = CharSet.Ansi, SetLastError = true)]
	private static extern int RegQueryInfoKeyNull(int hKey, ref int lpClass, ref int lpcbClass, int lpReserved, ref int lpcSubKeys, ref int lpcbMaxSubKeyLen, ref int lpcbMaxClassLen, ref int lpcValues, ref int lpcbMaxValueNameLen, ref int lpcbMaxValueLen, ref int lpcbSecurityDescriptor, ref long lpftLastWriteTime);

	[DllImport("user32", EntryPoint = "ReleaseCapture", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int ReleaseCapture();

	[DllImport("kernel32", EntryPoint = "ResetEvent", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int ResetEvent(int hEvent);

	[DllImport("user32", EntryPoint = "SendMessageA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SendMessageLong(int hWnd, int wMsg, int wParam, int lParam);

	/// <summary>
	/// For messages that read or write through lParam, such as LB_GETSELITEMS or LB_SETTABSTOPS,
	/// passing the first element of an int array by ref gives the call the array's address.
	/// </summary>
	[DllImport("user32", EntryPoint = "SendMessageA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SendMessageLongPtr(int hWnd, int wMsg, int wParam, ref int lParam);

	[DllImport("user32", EntryPoint = "SetCapture", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SetCapture(int hWnd);

	[DllImport("user32", EntryPoint = "SetClipboardData", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SetClipboardData(int wFormat, int hMem);

	[DllImport("user32", EntryPoint = "SetCursor", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SetCursor(int hCursor);

	[DllImport("user32", EntryPoint = "SetForegroundWindow", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SetForegroundWindow(int hWnd);

	/// <summary>
	/// Returns the previous parent window handle, or 0 on failure.
	/// </summary>
	[DllImport("user32", EntryPoint = "SetParent", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SetParent(int hWndChild, int hWndNewParent);

	[DllImport("kernel32", EntryPoint = "SetThreadLocale", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern bool SetThreadLocale(int Locale);

	/// <summary>
	/// Returns the previous value at nIndex, which is how the old window procedure is kept when
	/// GWL_WNDPROC is replaced.
	/// </summary>
	[DllImport("user32", EntryPoint = "SetWindowLongA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SetWindowLong(int hWnd, int nIndex, int dwNewLong);

	/// <summary>
	/// hWndInsertAfter takes an HWND_ value and wFlags a combination of SWP_ flags.
	/// </summary>
	[DllImport("user32", EntryPoint = "SetWindowPos", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int wFlags);

	[DllImport("kernel32", EntryPoint = "Sleep", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern void Sleep(int dwMilliseconds);

	[DllImport("shell32.dll", EntryPoint = "ShellExecuteA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int ShellExecute(int hWnd, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpOperation, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFile, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpParameters, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDirectory, int nShowCmd);

	/// <summary>
	/// With ExactSpelling left false and CharSet.Ansi, the runtime also tries the name with an A
	/// suffix when it looks up the entry point.
	/// </summary>
	[DllImport("shell32.dll", EntryPoint = "ShellExecuteEx", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);

	[DllImport("user32", EntryPoint = "ShowWindow", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int ShowWindow(int hWnd, int nCmdShow);

	[DllImport("kernel32", EntryPoint = "SizeofResource", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SizeofResource(int hInstance, int hResInfo);

	[DllImport("ole32.dll", EntryPoint = "StringFromGUID2", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int StringFromGUID2(byte buffer, long lpsz, long cbMax);

	[DllImport("ole32.dll", EntryPoint = "StringFromGUID2", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern long StringFromGUID2(ref GUID pguid, long lpsz, long cbMax);

	/// <summary>
	/// CreateGUID calls this overload, chosen because it passes an IntPtr and an int; cbMax counts
	/// characters, not bytes.
	/// </summary>
	[DllImport("ole32.dll", EntryPoint = "StringFromGUID2", CharSet = CharSet.Ansi, SetLastError = true)]
	private static extern int StringFromGUID2(ref GUID pguid, IntPtr lpsz, int cbMax);

	/// <summary>
	/// hUpdate is an IntPtr here although BeginUpdateResource returns an int, so the caller
	/// converts the handle. wLanguage takes a LANGID such as one built by MAKELANGID.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "UpdateResourceA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern bool UpdateResourceLong(IntPtr hUpdate, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpType, ushort lpName, ushort wLanguage, IntPtr lpData, uint cbData);

	/// <summary>
	/// lplpBuffer receives an address inside pBlock, so it stays valid only while that block is
	/// kept; the root subblock "\\" yields a VS_FIXEDFILEINFO.
	/// </summary>
	[DllImport("version.dll", EntryPoint = "VerQueryValueA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int VerQueryValue(ref byte pBlock, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubBlock, ref int lplpBuffer, ref int puLen);

	[DllImport("kernel32", EntryPoint = "WaitForSingleObject", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int WaitForSingleObject(int hHandle, int dwMilliseconds);

	[DllImport("kernel32", EntryPoint = "GetUserDefaultLCID", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetUserDefaultLCID();

	[DllImport("kernel32", EntryPoint = "GetSystemDefaultLCID", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetSystemDefaultLCID();

	/// <summary>
	/// The LANGID returned can be split with PRIMARYLANGID and SUBLANGID below.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "GetUserDefaultUILanguage", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern short GetUserDefaultUILanguage();

	[DllImport("kernel32", EntryPoint = "GetSystemDefaultUILanguage", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern short GetSystemDefaultUILanguage();

	/// <summary>
	/// samDesired takes access bits such as KEY_ALL_ACCESS; the key in phkResult is what
	/// regQuery_A_Key reads from and is closed with RegCloseKey.
	/// </summary>
	[DllImport("advapi32.dll", EntryPoint = "RegOpenKeyExA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegOpenKeyEx(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubKey, int ulOptions, int samDesired, ref int phkResult);

	/// <summary>
	/// lpcbData goes in as the buffer size in bytes and comes back as the number of bytes stored,
	/// terminating null included.
	/// </summary>
	[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegQueryValueExString(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int lpReserved, ref int lpType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpData, ref int lpcbData);

	/// <summary>
	/// For a four-byte value the buffer is one int, so lpcbData goes in as 4.
	/// </summary>
	[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegQueryValueExLong(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int lpReserved, ref int lpType, ref int lpData, ref int lpcbData);

	[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegQueryValueExNULL(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int lpReserved, ref int lpType, int lpData, ref int lpcbData);

	/// <summary>
	/// Several overloads map to the same entry point and differ only in how the data buffer is
	/// passed. The NULL form passes no buffer so that only the size is returned.
	/// </summary>
	[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExA", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int RegQueryValueEx(int hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, int lpReserved, ref int lpType, ref object lpData, ref int lpcbData);

	/// <summary>
	/// Returns the text of a REG_SZ value under an open key. The first query passes no buffer, so
	/// it only reports the value's type and its size in bytes. If that query fails or the value is
	/// not REG_SZ, the method returns null, not "".
	/// </summary>
	public static string regQuery_A_Key(int lhKey, string szValueName)
	{
		string regQuery_A_KeyRet = default;
		int rc;
		int lType = default;
		int lDataSize = default;
		rc = Win32Api.RegQueryValueExNULL(lhKey, ref szValueName, 0, ref lType, 0, ref lDataSize);
		// Only type 1 passes, so a REG_EXPAND_SZ or REG_MULTI_SZ value also leaves the result
		// null.
		if (rc == Win32Api.ERROR_NONE && lType == Win32Api.REG_SZ)
		{
			// The buffer is sized from the first query. If the value is rewritten between the two
			// calls, the second call can return a failure code, and this method then returns "".
			string szData = new string((char)0x0, lDataSize);
			// VBByRefStr lets the call fill szData in place, and lDataSize comes back as the bytes
			// actually stored.
			rc = Win32Api.RegQueryValueExString(lhKey, ref szValueName, 0, ref lType, ref szData, ref lDataSize);
			// If the stored size is 0, Left is asked for -1 characters and raises an
			// ArgumentException.
			if (rc == Win32Api.ERROR_NONE)
			{
				// The reported size counts the terminating null, which is dropped here. For
				// example, "abc" reports 4 bytes and comes back as "abc".
				regQuery_A_KeyRet = Strings.Left(szData, lDataSize - 1);
			}
			else
			{
				regQuery_A_KeyRet = "";
			}
		}

		return regQuery_A_KeyRet;
	}

	/// <summary>
	/// Looks up the system's text for an error number in the neutral/default language. Returns null
	/// when the system has no message for that number.
	/// </summary>
	public static string FormatMessageLocal(ref int ErrorNumber)
	{
		string FormatMessageLocalRet = default;
		// Local systemmessage text.
		int lnMsgLength;
		// Message length.
		int LangId;
		// The 512 null characters give FormatMessage a buffer it writes into in place.
		string lpMsgBuf = new string('\0', 512);
		int FormatFlags;
		int liX;
		FormatFlags = FORMAT_MESSAGE_FROM_SYSTEM;
		// MAKELANGID(0, 1) gives 1 << 10 | 0 = 0x400.
		LangId = MAKELANGID(LANG_NEUTRAL, SUBLANG_DEFAULT); // Default language
		// FORMAT_MESSAGE_IGNORE_INSERTS is needed because no argument array is passed. Without it,
		// messages that contain %1-style inserts would fail. The buffer length passed is its 512
		// characters.
		lnMsgLength = (int)Win32Api.FormatMessage(FormatFlags | FORMAT_MESSAGE_IGNORE_INSERTS, 0, ErrorNumber, LangId, ref lpMsgBuf, Strings.Len(lpMsgBuf), 0);
		GetLastError();
		if (lnMsgLength > 0)
		{
			// The count returned excludes the terminator, so Left drops the unused rest of the
			// 512-character buffer.
			FormatMessageLocalRet = Strings.Left(lpMsgBuf, lnMsgLength);
			// Get the first part of the message
			//   without funky trailing characters
			for (liX = Strings.Len(FormatMessageLocalRet); liX >= 1; liX += -1)
			{
				// The loop walks back from the end and stops at the first character with code 32
				// or more, trimming trailing control characters; "Access is denied.\r\n" becomes
				// "Access is denied.".
				if (Strings.Len(FormatMessageLocalRet) == 0 || (Strings.Asc(Strings.Mid(FormatMessageLocalRet, liX, 1)) >= 32))
				{
					break;
				}
				// Each pass removes one character, so liX keeps pace with the shrinking length and
				// always points at the current last character.
				FormatMessageLocalRet = Strings.Left(FormatMessageLocalRet, liX - 1);
			}
		}
		return FormatMessageLocalRet;
	}

	/// <summary>
	/// Creates a new GUID and returns its registry-format text with every character of
	/// strRemoveChars removed, each one removed wherever it occurs. With the default "{}" the
	/// 38-character braced form becomes 36 characters.
	/// </summary>
	public static string CreateGUID([Optional, DefaultParameterValue("{}")] ref string strRemoveChars)
	{
		string CreateGUIDRet = default;
		byte[] buffer;
		// The 40-character buffer holds the 38-character braced form plus its null. cbMax is given
		// in characters, while the byte buffer is 80 bytes because of UTF-16.
		int cbGUID = 40;
		GUID GUIDValue = new GUID();
		GUIDValue.Initialize();
		int lpszLen;
		string lpsz;
		buffer = System.Text.Encoding.Unicode.GetBytes(new string('\x0', cbGUID));
		CoCreateGuid(ref GUIDValue);
		// The buffer is pinned so its address stays fixed while the native call writes into it.
		// The handle is freed right after the call.
		GCHandle bufferHandle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
		// The call writes the braced text as UTF-16 into the pinned buffer and returns the
		// characters written including the null, or 0 when cbMax is too small.
		lpszLen = Win32Api.StringFromGUID2(ref GUIDValue, bufferHandle.AddrOfPinnedObject(), cbGUID);
		bufferHandle.Free();
		// Decoding all 80 bytes gives 40 characters, the text followed by nulls; the Left below
		// keeps only the counted part.
		lpsz = System.Text.Encoding.Unicode.GetString(buffer);
		// The returned count includes the terminator. For example, 39 is returned and the 39th
		// character is null, so the length is cut to 38.
		if (Strings.Asc(Strings.Mid(lpsz, lpszLen, 1)) == 0)
		{
			lpszLen = lpszLen - 1;
		}
		lpsz = Strings.Left(lpsz, lpszLen);
		// Each character of strRemoveChars is replaced separately, so the order of the characters
		// does not matter. An empty string leaves the text unchanged.
		for (int lRCount = 1, loopTo = Strings.Len(strRemoveChars); lRCount <= loopTo; lRCount++)
		{
			// Start 1 with count -1 replaces every occurrence, and the binary compare is
			// case-sensitive; passing "{}-" removes the four hyphens as well and leaves 32
			// characters.
			lpsz = Strings.Replace(lpsz, Strings.Mid(strRemoveChars, lRCount, 1), "", 1, -1, CompareMethod.Binary);
		}
		CreateGUIDRet = lpsz;
		return CreateGUIDRet;
	}

	/// <summary>
	/// Draws one themed part into hDC. It returns false when no theme data opens for sClass, or
	/// when drawing or the content-rect query fails. When ADJUST is set and the query succeeds,
	/// PartRect is overwritten with the part's content area so the caller can draw inside it.
	/// </summary>
	public static bool DrawThemePart(int hWnd, int hDC, ref RECT PartRect, ref string sClass, ref UxThemeParts PartID, ref UxThemeComboBoxStates StateID, bool ADJUST)
	{
		bool DrawThemePartRet = default;
		int hTheme;
		bool bSuccess = true;
		IntPtr classList = Marshal.StringToHGlobalAuto(sClass);
		// The unmanaged copy of sClass is needed only for this call and is released on the next
		// line.
		hTheme = OpenThemeData(hWnd, classList.ToInt32());
		Marshal.FreeHGlobal(classList);
		// Get the background content area.
		RECT ContentRect = new RECT();
		// With no theme handle nothing is drawn and PartRect keeps its value.
		if (hTheme != 0)
		{
			// The parent background is painted first so that any transparent areas of the part
			// show the parent rather than stale pixels.
			DrawThemeParentBackground(hWnd, hDC, ref PartRect);
			// Get and draw the background.
			if (DrawThemeBackground(hTheme, hDC, (int)PartID, (int)StateID, ref PartRect, ref PartRect) != 0)
			{
				// Any nonzero HRESULT counts as failure; the content-rect step below still runs
				// after a failed draw.
				bSuccess = false;
			}
			// Adjust this rectangle to get the content area.
			if (ADJUST)
			{
				if (GetThemeBackgroundContentRect(hTheme, hDC, (int)PartID, (int)StateID, ref PartRect, ref ContentRect) != 0)
				{
					bSuccess = false;
				}
				else
				{
					// PartRect is replaced only after a successful query. On failure the caller
					// keeps the original rectangle.
					PartRect = ContentRect;
				}
			}
			// Every opened theme handle is closed on this path, whatever the drawing calls
			// returned.
			CloseThemeData(hTheme);
		}
		else
		{
			bSuccess = false;
		}
		DrawThemePartRet = bSuccess;
		return DrawThemePartRet;
	}

	/// <summary>
	/// Wraps a GDI handle in a picture object. It returns null for a zero handle or when the
	/// interface identifier or picture creation fails. The value -1 passed as fOwn means the
	/// picture owns the handle.
	/// </summary>
	public static Image HandleToPicture(int hImage, object ImageType)
	{
		Image HandleToPictureRet = default;
		string s;
		GUID iid = default;
		PICTDESC pd = default;
		s = "{7BF80981-BF32-101A-8BBB-00AA00300CAB}";
		// A zero handle skips all work, so the method returns null.
		if (hImage != 0)
		{
			string guid = s;
			// IIDFromString returns 0 when the text parses; any other result leaves the picture
			// null.
			if (IIDFromString(guid, ref iid) == 0)
			{
				// cbSize must hold the marshaled size of the structure before it is passed to the
				// native call.
				pd.cbSize = Marshal.SizeOf(pd);
				// Conversions.ToInteger accepts a number or a numeric string; any other value
				// raises InvalidCastException.
				pd.picType = Conversions.ToInteger(ImageType);
				pd.hImage = hImage;
				// A nonzero HRESULT means no picture was made, and the result is reset to null.
				if (OleCreatePictureIndirect(ref pd, ref iid, -1, ref HandleToPictureRet) != 0)
				{
					HandleToPictureRet = null;
				}
			}
		}
		return HandleToPictureRet;
	}

	/// <summary>
	/// Returns true when a key-information query on hKey succeeds. The counts it receives are
	/// discarded; only the success code matters.
	/// </summary>
	public static bool RegistryKeyIsActive(int hKey)
	{
		var x = hKey;
		bool RegistryKeyIsActiveRet = default;
		int i = 0;
		int j = 0;
		int subKeys = 0;
		int maxSubKeyLen = 0;
		int maxClassLen = 0;
		int values = 0;
		int maxValueNameLen = 0;
		int maxValueLen = 0;
		int securityDescriptor = 0;
		// Declaring lastWriteTime as long makes overload resolution pick the private
		// RegQueryInfoKeyNull whose last parameter is ref long.
		long lastWriteTime = 0;
		// A handle that was closed or never opened makes the query fail, so the method returns
		// false.
		RegistryKeyIsActiveRet = RegQueryInfoKeyNull(x, ref i, ref j, 0, ref subKeys, ref maxSubKeyLen, ref maxClassLen, ref values, ref maxValueNameLen, ref maxValueLen, ref securityDescriptor, ref lastWriteTime) == ERROR_NONE;
		return RegistryKeyIsActiveRet;
	}

	/// <summary>
	/// Multiplies by 2 to the power iBits and rounds. A negative iNumber keeps its sign. For
	/// example, Shift_Left(1, 10) = 1024.
	/// </summary>
	public static int Shift_Left(short iNumber, short iBits)
	{
		int Shift_LeftRet = default;
		// Math.Pow is exact for powers of two. Because iNumber is a short, results stay within int
		// for iBits up to 16: 32767 × 65536 = 2147418112.
		Shift_LeftRet = (int)Math.Round(iNumber * Math.Pow(2d, iBits));
		return Shift_LeftRet;
	}

	/// <summary>
	/// Divides by 2 to the power iBits and rounds to the nearest integer rather than truncating.
	/// For example, Shift_Right(0x0409, 10) = 1.
	/// </summary>
	public static int Shift_Right(short iNumber, short iBits)
	{
		int Shift_RightRet = default;
		// Math.Round rounds halves to the even neighbour, so Shift_Right(3, 1) and Shift_Right(5,
		// 1) both give 2, while Shift_Right(7, 1) gives 4.
		Shift_RightRet = (int)Math.Round(iNumber / Math.Pow(2d, iBits));
		return Shift_RightRet;
	}

	/// <summary>
	/// Puts the sublanguage above the low 10 bits. SW_SHOWDEFAULT supplies the shift count of 10.
	/// For example, MAKELANGID(0x09, 0x01) = 0x0409.
	/// </summary>
	public static int MAKELANGID(short iPrimaryLang, short iSubLang)
	{
		int MAKELANGIDRet = default;
		// The or works only if iPrimaryLang fits in the low 10 bits and is not negative; a larger
		// value would overlap the shifted sublanguage.
		MAKELANGIDRet = Shift_Left(iSubLang, SW_SHOWDEFAULT) | iPrimaryLang;
		return MAKELANGIDRet;
	}

	/// <summary>
	/// Puts the sort ID above bit 16 with the language in the low word. For example,
	/// MAKELCID(0x0409, 0) = 0x0409.
	/// </summary>
	public static int MAKELCID(short iLang, short iSort)
	{
		int MAKELCIDRet = default;
		// iLang must be below 0x8000; a larger value is negative as a short and sign-extends into
		// the sort bits when combined.
		MAKELCIDRet = Shift_Left(iSort, 16) | iLang;
		return MAKELCIDRet;
	}

	/// <summary>
	/// Keeps the low 10 bits. For example, 0x0409 gives 0x09.
	/// </summary>
	public static int PRIMARYLANGID(short iLang)
	{
		int PRIMARYLANGIDRet = default;
		// The mask 0x3FF keeps bits 0 to 9, the range MAKELANGID leaves for the primary language.
		PRIMARYLANGIDRet = iLang & 0x3FF;
		return PRIMARYLANGIDRet;
	}

	/// <summary>
	/// Takes the bits above the low 10, using the same shift count as MAKELANGID. For example,
	/// 0x0409 gives 1.
	/// </summary>
	public static int SUBLANGID(short iLang)
	{
		int SUBLANGIDRet = default;
		SUBLANGIDRet = Shift_Right(iLang, SW_SHOWDEFAULT);
		return SUBLANGIDRet;
	}

	/// <summary>
	/// Returns nonzero when the window's class was registered through the Unicode API.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "IsWindowUnicode", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int IsWindowUnicode(int hWnd);

	/// <summary>
	/// These W entry points take raw addresses of null-terminated UTF-16 strings, for example from
	/// Marshal.StringToHGlobalUni; no string parameters are declared, so the CharSet setting has no
	/// effect. GetFileAttributesW returns -1 on failure.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetFileAttributesW", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int GetFileAttributesW(IntPtr lpFileName);

	[DllImport("kernel32.dll", EntryPoint = "SetFileAttributesW", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int SetFileAttributesW(int lpFileName, int dwFileAttributes);

	[DllImport("kernel32.dll", EntryPoint = "DeleteFileW", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int DeleteFileW(int lpFileName);

	/// <summary>
	/// Passing 0 as key deletes the whole section, and passing 0 as str deletes just that key.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "WritePrivateProfileStringW", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int WritePrivateProfileStringW(int app, int key, int str, int fil);

	/// <summary>
	/// A nonzero bfailifexists makes the copy fail when the target file already exists instead of
	/// overwriting it.
	/// </summary>
	[DllImport("kernel32", EntryPoint = "CopyFileW", CharSet = CharSet.Ansi, SetLastError = true)]
	public static extern int CopyFileW(int lpExistingFileName, int lpNewFileName, int bfailifexists);
}
}
