/*
 * Wraps a creatable COM popup control. Every member is extern, so the runtime forwards each call
 * to the COM object instead of running managed code. The popup has the same control members as the
 * plain control wrapper and adds a Controls collection for its child controls. Copy and Move
 * return IDualCommandBarControl, so callers get back a control interface and must cast it to reach
 * popup-only members.
 */
namespace PBObjLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The same five members are declared twice, publicly and explicitly for IDualCommandBarControl,
  /// so calls through either interface reach the COM object.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("47ADB310-1231-11D4-80FA-00C04F556C75")]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [ComImport]
  public class PBCommandBarPopupClass : IDualCommandBarPopup, PBCommandBarPopup, IDualCommandBarControl {

    // Methods
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10016)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl Copy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    /// <summary>
    /// Uses the same DispId as Move on the plain control class, so late-bound code that moves any
    /// kind of control reaches this member by the same number.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10017)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl Move([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    /// <summary>
    /// The order of attributes differs from the Copy and Move lines but has no effect.
    /// </summary>
    [DispId(0x10018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Delete();
    [DispId(0x10019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Execute();
    [DispId(0x1001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Reset();
    /// <summary>
    /// This explicit implementation carries no DispId; it is bound through the interface's own
    /// vtable layout, so its signature must stay identical to the interface declaration.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
    extern IDualCommandBarControl IDualCommandBarControl.Copy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    /// <summary>
    /// Keep the same MarshalAs settings as the public Move so that Bar and Before are marshaled the
    /// same way through both entry points.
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
    /// Caption is read-write, while Id and Index below have getters only, so assigning to those
    /// does not compile.
    /// </summary>
    [DispId(0x10002)]
    public virtual extern string Caption { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(0x10004)]
    public virtual extern int Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(0x10005)]
    public virtual extern int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// DispId 1 sits apart from the 0x100xx numbers of the members shared with the other control
    /// classes. It returns the popup's child controls as a collection object.
    /// </summary>
    [DispId(1)]
    public virtual extern PBCommandBarControls Controls { [MethodImpl(MethodImplOptions.InternalCall)] get; }
  }
}
