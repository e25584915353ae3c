/*
 * Wraps the COM class for an embedded OLE object so managed code can call it through
 * IDualOLEObject, OLEObject and IDualOLEObject_v3_015. Each member is an extern marked
 * InternalCall, so the runtime supplies its body and forwards the call to the COM object; no
 * managed logic runs here. The five verbs are public. The properties and the v3_015 copies of the
 * verbs are explicit interface members, which a caller can reach only after casting to that
 * interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace PBObjLib
{
	/// <summary>
	/// With ComImport and this Guid, the runtime binds the class to the COM class with that CLSID.
	/// ClassInterfaceType.None generates no class interface, so COM clients see only the listed
	/// interfaces.
	/// </summary>
	[ComImport]
	[Guid("00BCECC3-EDEB-11D2-B076-00104B2D6CEE")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OLEObjectClass : IDualOLEObject, OLEObject, IDualOLEObject_v3_015
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void Activate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void Deactivate();

		/// <summary>
		/// Verb is an optional VARIANT. A C# caller may leave it out, and the compiler then passes
		/// Type.Missing, which COM receives as an absent argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void Verb([Optional, In, MarshalAs(UnmanagedType.Struct)] object Verb);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void Run();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void Close();

		extern Application IDualOLEObject.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern OLEObjects IDualOLEObject.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Object is returned as an IDispatch pointer, which suits late-bound calls rather than a
		/// typed interface.
		/// </summary>
		extern object IDualOLEObject.Object
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// AutoUpdate has only a getter, so it cannot be assigned through this class.
		/// </summary>
		extern bool IDualOLEObject.AutoUpdate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The four short properties from here on are marked FHidden in the type library. The
		/// [param: In] on each setter sends the value to COM with no copy back.
		/// </summary>
		extern short IDualOLEObject._xTop
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In]
			set;
		}

		extern short IDualOLEObject._xLeft
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In]
			set;
		}

		extern short IDualOLEObject._xHeight
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In]
			set;
		}

		extern short IDualOLEObject._xWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In]
			set;
		}

		/// <summary>
		/// The v3_015 members repeat the IDualOLEObject ones as separate explicit externs, so a
		/// call made through either interface goes to that interface's own entry on the COM object.
		/// Unlike the public verbs above, none of them carries a DispId.
		/// </summary>
		extern Application IDualOLEObject_v3_015.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern OLEObjects IDualOLEObject_v3_015.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern object IDualOLEObject_v3_015.Object
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		extern bool IDualOLEObject_v3_015.AutoUpdate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern short IDualOLEObject_v3_015._xTop
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In]
			set;
		}

		extern short IDualOLEObject_v3_015._xLeft
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In]
			set;
		}

		extern short IDualOLEObject_v3_015._xHeight
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In]
			set;
		}

		extern short IDualOLEObject_v3_015._xWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualOLEObject_v3_015.Activate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualOLEObject_v3_015.Deactivate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualOLEObject_v3_015.Verb([Optional, In, MarshalAs(UnmanagedType.Struct)] object Verb);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualOLEObject_v3_015.Run();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualOLEObject_v3_015.Close();
	}
}
