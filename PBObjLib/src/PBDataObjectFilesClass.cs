/*
 * Runtime-callable wrapper for a COM collection of file name strings, with every call forwarded to
 * the COM object. Item returns one name as a BSTR for an int Index, Add passes a name with an
 * optional VARIANT Index, Remove and Clear act on the entries, and GetEnumerator supports foreach.
 */
namespace PBObjLib {
  using System;
  using System.Collections;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// DefaultMember("Item"), together with DispId 0 on Item, makes Item the default member, so
  /// late-bound and VB-style callers can index the collection without naming Item.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("49FA4B04-03E5-47C8-A1D0-0E78A2C73ADD")]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [ComImport]
  [DefaultMember("Item")]
  public class PBDataObjectFilesClass : IDualDataObjectFiles, PBDataObjectFiles, IEnumerable {

    // Methods
    [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string Item([In] int Index);
    [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Index);
    [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Clear();
    /// <summary>
    /// Unlike Item, which requires an int, Remove takes Index as a VARIANT and passes on whatever
    /// value type the caller supplies.
    /// </summary>
    [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
    [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
  }
}
