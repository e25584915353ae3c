/*
 * Runtime-callable wrapper for a COM data object, with every call forwarded to the COM object.
 * SetData sends a value and an optional format as VARIANTs, GetData returns a VARIANT for an int
 * format, GetFormat returns a bool for an int format, and Clear takes no arguments.
 */
namespace PBObjLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport]
  [Guid("E1080C49-91DF-43C8-9BD6-052264A53333")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  public class PBDataObjectClass : IDualDataObject, PBDataObject {

    // Methods
    [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Clear();
    /// <summary>
    /// Both Value and Format are optional VARIANTs here, while GetData and GetFormat take Format as
    /// a plain int.
    /// </summary>
    [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void SetData([In, Optional, MarshalAs(UnmanagedType.Struct)] object Value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetData([In] int Format);
    /// <summary>
    /// Under the default interop rules for COM methods, the bool result is marshaled as a
    /// VARIANT_BOOL.
    /// </summary>
    [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern bool GetFormat([In] int Format);
  }
}
