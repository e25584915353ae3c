/*
 * Wraps a creatable COM scroll control that has the same control members as the popup wrapper and
 * also raises Scroll and EndScroll events. Method and property calls are forwarded by the runtime
 * to the COM object. Event subscriptions go through ECommandBarScrollEvents_Event, which the
 * runtime connects to the event source named in ComSourceInterfaces. Adding a handler therefore
 * opens a COM event connection to the object, and the handler runs when the COM side fires that
 * event.
 */
namespace PBObjLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Events reach .NET through the source interface named here; the trailing double NUL ends the
  /// list of source interfaces and must stay.
  /// </summary>
  [ComSourceInterfaces("PBObjLib.ECommandBarScrollEvents\0\0")]
  [Guid("53286090-1558-11D4-80FA-00C04F556C75")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [ComImport]
  public class PBCommandBarScrollClass : IDualCommandBarScroll, PBCommandBarScroll, ECommandBarScrollEvents_Event, IDualCommandBarControl {

    // Methods
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10016)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl Copy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    /// <summary>
    /// Matches Move's DispId on the other control classes, so one late-bound call moves a scroll,
    /// popup or plain control alike.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10017)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl Move([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    [DispId(0x10018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Delete();
    [DispId(0x10019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Execute();
    /// <summary>
    /// The attributes are listed in the opposite order from Delete and Execute, which makes no
    /// difference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001a)]
    public virtual extern void Reset();
    /// <summary>
    /// These explicit members mirror the public ones for callers that hold the object as
    /// IDualCommandBarControl; removing them would break that interface's contract.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
    extern IDualCommandBarControl IDualCommandBarControl.Copy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    /// <summary>
    /// Must keep the signature of the interface's Move, including the Optional and MarshalAs
    /// settings, or the class no longer satisfies IDualCommandBarControl.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
    extern IDualCommandBarControl IDualCommandBarControl.Move([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualCommandBarControl.Delete();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualCommandBarControl.Execute();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualCommandBarControl.Reset();

    /// <summary>
    /// Handlers added here are attached through the event interface the class implements. The
    /// delegate type fixes the arguments the COM side passes.
    /// </summary>
    public virtual extern event ECommandBarScrollEvents_ScrollEventHandler Scroll;
    /// <summary>
    /// Remove handlers with -= when they are no longer needed, because the interop event connection
    /// keeps each added delegate referenced.
    /// </summary>
    public virtual extern event ECommandBarScrollEvents_EndScrollEventHandler EndScroll;

    /// <summary>
    /// Caption, Id and Index use the same DispIds as on the other control classes, so late-bound
    /// code that reads them works on any control type.
    /// </summary>
    [DispId(0x10002)]
    public virtual extern string Caption { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(0x10004)]
    public virtual extern int Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(0x10005)]
    public virtual extern int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }
  }
}
