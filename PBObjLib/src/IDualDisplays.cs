/*
 * Declares the COM collection of displays: Item looks one up by a VARIANT selector, Add and Open
 * return Display objects, and enumeration and Count follow the usual COM collection pattern.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using stdole;

namespace PBObjLib
{
	#region Interface Declarations
	
    /// <summary>
	/// Collection of Display objects.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("3B810F6A-F689-11CF-9E3D-00AA003DE8D7")]
	[DefaultMember("Item")]
	public interface IDualDisplays : IEnumerable
	{
		/// <summary>
		/// DispId 0 marks Item as the default member, matching DefaultMember, so late-bound callers
		/// can index the collection directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Display Item([In] [MarshalAs(UnmanagedType.Struct)] object vSelector);
	
		/// <summary>
		/// DispId -4 is the standard enumerator id; the custom marshaler wraps the returned COM
		/// enumerator so foreach works in .NET.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Display Add([In] [MarshalAs(UnmanagedType.Struct)] object varTitle);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Display Open([In] [MarshalAs(UnmanagedType.BStr)] String szFileName, [In] [MarshalAs(UnmanagedType.Struct)] object varOpenFlags);

		[DispId(3)] int Count { get; }
	}
    #endregion
}
