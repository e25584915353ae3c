/*
 * Runtime-callable wrapper for the COM command bars collection, which also raises events.
 * ComSourceInterfaces names ECommandBarsEvents as the outgoing interface, and implementing
 * ECommandBarsEvents_Event lets managed code attach handlers through COM connection points. Add
 * and Item return whole bars as PBCommandBar, FindControl returns a single control, and
 * ActiveMenuBar is a read-only property. As in the other wrappers, all members are extern and run
 * in the COM object.
 */
namespace PBObjLib {
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The attribute takes interface names separated by NUL characters, and the doubled NUL closes
  /// the list, which here holds one name.
  /// </summary>
  [ComSourceInterfaces("PBObjLib.ECommandBarsEvents\0\0")]
  [Guid("B9210760-0B13-11D4-80F6-00C04F556C75")]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [ClassInterface(ClassInterfaceType.None)]
  [ComImport]
  public class PBCommandBarsClass : IDualCommandBars, PBCommandBars, ECommandBarsEvents_Event, IEnumerable {

    // Methods
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PBCommandBar Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReplaceMenuBar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PBCommandBar Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);
    /// <summary>
    /// All five search arguments are optional VARIANTs, and the result is typed as one control
    /// interface rather than a collection, so each call yields a single control.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl FindControl([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Tag, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Recursive);
    [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// Only a getter is declared, and its result is marshaled as a COM interface pointer typed as
    /// PBCommandBar.
    /// </summary>
    [DispId(2)]
    public virtual extern PBCommandBar ActiveMenuBar { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
  }
}
