/*
 * Declares the hidden dual COM collection of views. Item, the default member at DispId 0, looks up
 * a PBView by a VARIANT selector, Add creates a view of a given pbViewType with an optional title,
 * and Clear and Remove drop views.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
  [Guid("001D2765-E28C-4898-8F73-21954D37434B")]
  [ComImport]
  [DefaultMember("Item")]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface IDualViews : IEnumerable
  {
    [DispId(0)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PBView Item([In] [MarshalAs(UnmanagedType.Struct)] object Selector);

    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    PBView Add([In] pbViewType Type, [MarshalAs(UnmanagedType.Struct), Optional, In] object Title);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Clear();

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Selector);

    /// <summary>
    /// DispId -4 is the standard enumerator slot. The custom marshaler wraps the native
    /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
  }
}
