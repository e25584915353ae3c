/*
 * Runtime-callable wrapper for the COM collection of dock windows, with Item as its default member
 * and every call forwarded to the COM object. Add needs a pbDockWindowType and may also take a
 * title, position and visibility as optional VARIANTs. Item and Remove accept a VARIANT selector,
 * Clear takes no arguments, and GetEnumerator enables foreach.
 */
namespace PBObjLib {
  using System;
  using System.Collections;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ClassInterface(ClassInterfaceType.None)]
  [Guid("547B67CD-ED29-4E27-BE8A-B8EEB773715A")]
  [DefaultMember("Item")]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [ComImport]
  public class PBDockWindowsClass : IDualDockWindows, PBDockWindows, IEnumerable {

    // Methods
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PBDockWindow Item([In, MarshalAs(UnmanagedType.Struct)] object Selector);
    /// <summary>
    /// Type is the only required argument and is passed as a pbDockWindowType enum value, while the
    /// other three may be omitted.
    /// </summary>
    [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PBDockWindow Add([In] pbDockWindowType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible);
    [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Clear();
    [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Selector);
    /// <summary>
    /// As in the other collections, DispId -4 and the custom marshaler turn the COM enumerator into
    /// a .NET IEnumerator.
    /// </summary>
    [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
  }
}
