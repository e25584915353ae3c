/*
 * Declares a hidden dual COM interface, derived from IDualSymExtender_v3_015, that exposes a name,
 * the wrapped and parent objects, hidden Delete and Index calls, selection, visibility and
 * enablement flags, and two sets of position and size properties. Each member is implemented by
 * the runtime forwarding to the COM object, so changes must keep declaration order and DispIds
 * intact. Its first ten members repeat IDualSymExtender_v2_1 with the same DispIds, so a
 * late-bound caller naming a member by DispId uses the same number with either interface.
 */
namespace PBObjLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// FNonExtensible tells late-bound clients that no members are added at run time beyond those
	/// listed here.
	/// </summary>
	[ComImport]
	[Guid("70138ACF-B6CE-4E46-B0EC-E3D91D5EA14B")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
	public interface IDualSymExtender : IDualSymExtender_v3_015
	{
		[DispId(-2147418112)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147418112)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147418112)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Object and Parent come back as bare IUnknown pointers typed object; the caller must cast
		/// or query them for a concrete interface before use.
		/// </summary>
		[DispId(-802)]
		object Object
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-802)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(-2147418104)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147418104)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		/// <summary>
		/// Delete and Index are hidden from type-library browsers by TypeLibFunc. They take no
		/// arguments and report failure only through the HRESULT, which the runtime turns into an
		/// exception.
		/// </summary>
		[DispId(-801)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Delete();
		[DispId(-804)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Index();

		/// <summary>
		/// The _x properties carry positions and sizes as 16-bit shorts under DispIds separate from
		/// the int Top, Left, Height and Width below, so values outside -32768 to 32767 cannot pass
		/// through them.
		/// </summary>
		[DispId(-2147397625)]
		short _xTop
		{
			[DispId(-2147397625)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397625)]
			[param: In]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			set;
		}

		[DispId(-2147397624)]
		short _xLeft
		{
			[DispId(-2147397624)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(-2147397624)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(-2147397623)]
		short _xHeight
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397623)]
			get;
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(-2147397623)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(-2147397616)]
		short _xWidth
		{
			[DispId(-2147397616)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(-2147397616)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(-2147397628)]
		bool Selected
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397628)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397628)]
			[param: In]
			set;
		}

		/// <summary>
		/// Visible, Enabled and the int-sized Top, Left, Height and Width are not declared in
		/// IDualSymExtender_v2_1, so code holding only that interface cannot reach them.
		/// </summary>
		[DispId(-2147397626)]
		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397626)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397626)]
			[param: In]
			set;
		}

		[DispId(-2147397627)]
		bool Enabled
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397627)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397627)]
			[param: In]
			set;
		}

		/// <summary>
		/// The int placement properties use their own DispIds, so setting Top goes through a
		/// different dispatch entry than setting _xTop.
		/// </summary>
		[DispId(-2147397632)]
		int Top
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397632)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397632)]
			[param: In]
			set;
		}

		[DispId(-2147397631)]
		int Left
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397631)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397631)]
			[param: In]
			set;
		}

		[DispId(-2147397630)]
		int Height
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397630)]
			get;
			// Attribute order on an accessor has no effect; only the DispId value and the member's
			// position matter.
			[DispId(-2147397630)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(-2147397629)]
		int Width
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397629)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397629)]
			[param: In]
			set;
		}
	}
}
