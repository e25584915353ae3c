/*
 * Runtime-callable wrapper for one COM command bar control. Every member is extern, and the
 * runtime forwards each call to the COM object created from this class's CLSID, so no logic runs
 * in managed code. Copy and Move take optional VARIANT arguments and return a control through
 * IDualCommandBarControl. Delete, Execute and Reset take no arguments.
 */
namespace PBObjLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport]
  [Guid("752EE1A0-107B-11D4-80F8-00C04F556C75")]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [ClassInterface(ClassInterfaceType.None)]
  public class PBCommandBarControlClass : IDualCommandBarControl, PBCommandBarControl {

    // Methods
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10016)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl Copy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    /// <summary>
    /// Like Copy, both arguments are optional VARIANTs, so C# callers may omit them and the interop
    /// layer sends Type.Missing in their place.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10017)] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDualCommandBarControl Move([In, Optional, MarshalAs(UnmanagedType.Struct)] object Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10018)]
    public virtual extern void Delete();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10019)]
    public virtual extern void Execute();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001a)]
    public virtual extern void Reset();

    [DispId(0x10002)]
    public virtual extern string Caption { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    /// <summary>
    /// Id and Index declare only getters, so both are read-only from managed code, while Caption
    /// can also be assigned.
    /// </summary>
    [DispId(0x10004)]
    public virtual extern int Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(0x10005)]
    public virtual extern int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }
  }
}
