/*
 * Runtime-callable wrapper for the COM collection of command bar controls, with each call
 * forwarded to the COM object. Add builds a control from up to five optional VARIANT arguments,
 * Item looks one up by a VARIANT selector, and GetEnumerator lets foreach walk the controls.
 */
namespace PBObjLib {
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [Guid("FE0EC800-0FB0-11D4-80F6-00C04F556C75")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PBCommandBarControlsClass : IDualCommandBarControls, PBCommandBarControls, IEnumerable {

    // Methods
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Parameter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);
    /// <summary>
    /// vSelector is not optional, so Item always needs a key, and its VARIANT type lets the caller
    /// pass any value the COM object accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);
    /// <summary>
    /// DispId -4 is the standard COM new-enum id, and the custom marshaler wraps the returned
    /// IEnumVARIANT in a .NET IEnumerator, which is what lets foreach run over this collection.
    /// </summary>
    [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
  }
}
