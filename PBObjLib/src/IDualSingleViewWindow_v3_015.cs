/*
 * Declares a COM interop interface through which managed code drives a dockable window that holds
 * a view. It is a hidden dual interface, so callers can bind either through IDispatch by DispId or
 * through the vtable. No member has a managed body: InternalCall with MethodCodeType.Runtime makes
 * the runtime forward each call to the wrapped COM object and marshal arguments and results as the
 * attributes say. Vtable calls go by slot, so members must keep their declared order, and each
 * accessor's DispId must match its property's, here the consecutive run 65537 to 65551.
 */
namespace PBObjLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// The Guid is the interface ID used in QueryInterface when a COM object is cast to this type,
	/// so it must match the one the native library answers to.
	/// </summary>
	[Guid("218CCE45-F942-4FF4-961F-385519E7AC9F")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IDualSingleViewWindow_v3_015 : IDualDockWindow_v3_015
	{
		/// <summary>
		/// ActiveView is split into get_ and set_ methods instead of a C# property because the two
		/// sides differ in type: the getter returns a typed PBView marshalled as an interface
		/// pointer, while the setter takes any object marshalled as IDispatch. SpecialName and the
		/// shared DispId 65537 keep them paired as one property for COM.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(65537)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PBView get_ActiveView();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(65537)]
		void set_ActiveView([In][MarshalAs(UnmanagedType.IDispatch)] object retval);

		/// <summary>
		/// Only a getter is declared, so Application is read-only through this interface.
		/// </summary>
		[DispId(65538)]
		Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65538)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(65539)]
		bool Enabled
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65539)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65539)]
			[param: In]
			set;
		}

		[DispId(65540)]
		int Height
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65540)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65540)]
			[param: In]
			set;
		}

		[DispId(65541)]
		int Index
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65541)]
			get;
		}

		[DispId(65542)]
		int Left
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65542)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65542)]
			[param: In]
			set;
		}

		[DispId(65543)]
		PBNamedValues NamedValues
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65543)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Parent is marshalled as a bare IDispatch and typed only as object, so callers must cast
		/// it to the interface they expect.
		/// </summary>
		[DispId(65544)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65544)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(65545)]
		pbDockPosition Position
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65545)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65545)]
			[param: In]
			set;
		}

		/// <summary>
		/// Title crosses the boundary as a BSTR in both directions, and the marshaller converts it
		/// to and from a managed string.
		/// </summary>
		[DispId(65546)]
		string Title
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65546)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65546)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(65547)]
		int Top
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65547)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65547)]
			[param: In]
			set;
		}

		[DispId(65548)]
		pbDockWindowType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65548)]
			get;
		}

		[DispId(65549)]
		PBViews Views
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65549)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(65550)]
		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65550)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65550)]
			[param: In]
			set;
		}

		[DispId(65551)]
		int Width
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65551)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(65551)]
			[param: In]
			set;
		}
	}
}
