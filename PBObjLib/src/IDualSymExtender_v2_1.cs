/*
 * Declares an older hidden dual COM interface with a name, the wrapped and parent objects, hidden
 * Delete and Index calls, short-sized placement and a Selected flag, each forwarded by the runtime
 * to the COM object. Its members and DispIds match the first ten of IDualSymExtender, but it has
 * its own Guid and no base interface. A COM object is therefore reached through it only if it
 * answers QueryInterface for that Guid.
 */
namespace PBObjLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport]
	[Guid("A5E37071-0757-11D1-AA98-00A0C923693B")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
	public interface IDualSymExtender_v2_1
	{
		/// <summary>
		/// Name is a BSTR both ways, and the marshaller converts it to and from a managed string.
		/// </summary>
		[DispId(-2147418112)]
		string Name
		{
			[DispId(-2147418112)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(-2147418112)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(-802)]
		object Object
		{
			[DispId(-802)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		/// <summary>
		/// Parent is an IUnknown pointer typed object and needs a cast before use.
		/// </summary>
		[DispId(-2147418104)]
		object Parent
		{
			[DispId(-2147418104)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		/// <summary>
		/// Hidden by TypeLibFunc, Delete and Index take no arguments and return nothing; a failing
		/// HRESULT becomes a managed exception.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-801)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Delete();
		[DispId(-804)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Index();

		/// <summary>
		/// Placement here exists only as shorts, so positions and sizes are limited to -32768 to
		/// 32767.
		/// </summary>
		[DispId(-2147397625)]
		short _xTop
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(-2147397625)]
			get;
			[DispId(-2147397625)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			set;
		}

		[DispId(-2147397624)]
		short _xLeft
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(-2147397624)]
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
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(-2147397623)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
			[DispId(-2147397623)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(-2147397616)]
		short _xWidth
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(-2147397616)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[DispId(-2147397616)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			set;
		}

		/// <summary>
		/// Selected is read and written through DispId -2147397628, the same number
		/// IDualSymExtender uses.
		/// </summary>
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
	}
}
