/*
 * Wraps a creatable COM command-bar control whose CreateControl takes a ProgID string and returns
 * an IDispatch object. The five shared control operations are exposed publicly and again as
 * explicit IDualCommandBarControl members. Caption, Id, Index, Height and Width are properties,
 * and every member is an extern whose call the runtime forwards to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
	/// <summary>
	/// FCanCreate marks the coclass as creatable in the type library. Together with ComImport and
	/// the Guid, using new on this class activates the COM class with that CLSID.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("755C66E6-7523-4042-9F1D-CB36B8921CF8")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class PBCommandBarActiveXClass : IDualCommandBarActiveX, PBCommandBarActiveX, IDualCommandBarControl
	{
		/// <summary>
		/// Bar and Before are optional VARIANTs that a caller may omit. The result comes back as
		/// IDualCommandBarControl, so the copy can be used through the shared control interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65558)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDualCommandBarControl Copy([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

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

		/// <summary>
		/// ProgID travels as a BSTR and the result as IDispatch, which leaves the returned object
		/// for late-bound use.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object CreateControl([In, MarshalAs(UnmanagedType.BStr)] string ProgID);

		/// <summary>
		/// These explicit members have no DispId. They are reached only through an
		/// IDualCommandBarControl reference.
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
		/// Caption, Id and Index use the same DispIds as in the combo-box class, so a late-bound
		/// call by DispId reaches the matching member on either control. Id and Index have only
		/// getters.
		/// </summary>
		[DispId(0x10002)]
		public virtual extern string Caption { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(0x10004)]
		public virtual extern int Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(0x10005)]
		public virtual extern int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(2)]
		public virtual extern int Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(3)]
		public virtual extern int Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
}
