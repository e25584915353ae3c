/*
 * Wraps a native toolbar button that managed code can create, and forwards every member to the COM
 * object, so the wrapper holds no state of its own. Copy, Move, Delete, Execute and Reset use the
 * same DispIds whether they are called on the class or through IDualCommandBarControl. This lets
 * late-bound code treat the button like any other toolbar control. The face members and Click are
 * the only members specific to buttons.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace PBObjLib
{
	/// <summary>
	/// Creatable toolbar button. ComSourceInterfaces exposes ECommandBarButtonEvents, so managed
	/// handlers attached through ECommandBarButtonEvents_Event receive native events.
	/// </summary>
	[ComImport]
	[ComSourceInterfaces(typeof(ECommandBarButtonEvents))]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("334B51C0-1231-11D4-80FA-00C04F556C75")]
	public class PBCommandBarButtonClass : IDualCommandBarButton, PBCommandBarButton, IDualCommandBarControl, ECommandBarButtonEvents_Event
	{
		/// <summary>
		/// Bar and Before may be left out, and are then sent as missing VARIANTs. The return value
		/// is an interface pointer to the control that results from the copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65558)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDualCommandBarControl Copy([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

		/// <summary>
		/// Move takes the same optional arguments as Copy and also returns the resulting control as
		/// an interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65559)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDualCommandBarControl Move([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65560)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65561)]
		public virtual extern void Execute();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65562)]
		public virtual extern void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void CopyFace();

		/// <summary>
		/// The file name is marshaled as a BSTR before the native call; this method returns no
		/// status, so any failure comes back as a COM error.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void LoadFace([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void PasteFace();

		/// <summary>
		/// Both arguments are 32-bit ints, so a module instance handle wider than 32 bits cannot be
		/// passed through this signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void LoadFaceResource([In] int nAppInstance, [In] int nBmpResourceId);

		/// <summary>
		/// Explicit IDualCommandBarControl members share the native implementation with the public
		/// methods above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IDualCommandBarControl IDualCommandBarControl.Copy([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IDualCommandBarControl IDualCommandBarControl.Move([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualCommandBarControl.Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualCommandBarControl.Execute();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualCommandBarControl.Reset();

		/// <summary>
		/// Adding or removing a handler goes through the ECommandBarButtonEvents source interface
		/// declared on the class, not through a managed delegate field.
		/// </summary>
		public virtual extern event ECommandBarButtonEvents_ClickEventHandler Click;

		/// <summary>
		/// The shared control properties are numbered from 0x10001 upward. The methods use 65558,
		/// which is 0x10016, so methods and properties share the 0x10000 block.
		/// </summary>
		[DispId(0x10002)]
		public virtual extern string Caption { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(0x10004)]
		public virtual extern int Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(0x10005)]
		public virtual extern int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Application has only a getter, so callers cannot reassign it from managed code.
		/// </summary>
		[DispId(0x10001)]
		public virtual extern Application Application { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(0x10003)]
		public virtual extern bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(0x10006)]
		public virtual extern string ToolTipText { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(0x10007)]
		public virtual extern bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// OnAction is a read/write string held by the native control.
		/// </summary>
		[DispId(0x10008)]
		public virtual extern string OnAction { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
}
