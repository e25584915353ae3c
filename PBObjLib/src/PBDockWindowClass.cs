/*
 * Wraps a creatable COM dock window. Its properties cover where the window sits, whether it is
 * shown, enabled or pinned, and which views it holds, and it raises a Show event. All members are
 * extern, so every get, set or call is passed by the runtime to the COM object. ActiveView is
 * exposed as a get_/set_ method pair instead of a C# property, so callers invoke those methods
 * directly.
 */
namespace PBObjLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This attribute names EPBDockWindow as the event source that the EPBDockWindow_Event
  /// implementation hooks in order to deliver Show. The name must match that interface's full name
  /// in the PBObjLib namespace.
  /// </summary>
  [ComSourceInterfaces("PBObjLib.EPBDockWindow\0\0")]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("11C0F206-E47F-4AEB-9F63-B04687EAA19B")]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [ComImport]
  public class PBDockWindowClass : IDualDockWindow, PBDockWindow, EPBDockWindow_Event, IDualDockWindow_v3_015 {

    // Methods
    [DispId(0x10001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PBView get_ActiveView();
    /// <summary>
    /// Getter and setter share DispId 0x10001 because they are the two halves of one COM property;
    /// the setter takes any IDispatch, while the getter returns a PBView.
    /// </summary>
    [DispId(0x10001), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void set_ActiveView([In, MarshalAs(UnmanagedType.IDispatch)] object retval);

    /// <summary>
    /// Read-only reference to the owning Application object, returned as the typed Application
    /// interface.
    /// </summary>
    [DispId(0x10002)]
    public virtual extern Application Application { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(0x10003)]
    public virtual extern bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(0x10004)]
    public virtual extern int Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    /// <summary>
    /// Index can only be read. It is the window's position as reported by the COM object and cannot
    /// be reassigned from here.
    /// </summary>
    [DispId(0x10005)]
    public virtual extern int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(0x10006)]
    public virtual extern int Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(0x10007)]
    public virtual extern PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    /// <summary>
    /// Parent is marshaled as IDispatch and typed as object, so callers must cast it or use late
    /// binding to reach its members.
    /// </summary>
    [DispId(0x10008)]
    public virtual extern object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    /// <summary>
    /// Position takes values of the pbDockPosition enum. Setting it passes the enum's integer value
    /// to the COM object.
    /// </summary>
    [DispId(0x10009)]
    public virtual extern pbDockPosition Position { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(0x1000a)]
    public virtual extern string Title { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(0x1000b)]
    public virtual extern int Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    /// <summary>
    /// Type is read-only, so a window's pbDockWindowType cannot be changed after the window is
    /// created.
    /// </summary>
    [DispId(0x1000c)]
    public virtual extern pbDockWindowType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    /// <summary>
    /// Views is the collection of views this window holds. ActiveView, reached through
    /// get_ActiveView, returns a single PBView.
    /// </summary>
    [DispId(0x1000d)]
    public virtual extern PBViews Views { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(0x1000e)]
    public virtual extern bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(0x1000f)]
    public virtual extern int Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// Subscribing to Show opens a COM event connection through the EPBDockWindow source.
    /// </summary>
    public virtual extern event EPBDockWindow_ShowEventHandler Show;

    /// <summary>
    /// DispId 0x10010 continues the numbering after Width's 0x1000f, so it must not reuse any
    /// number from 0x10001 to 0x1000f.
    /// </summary>
    [DispId(0x10010)]
    public virtual extern bool Pinned { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
  }
}
