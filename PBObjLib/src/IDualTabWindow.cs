/*
 * Declares two hidden dual COM interfaces for a tabbed window, a newer one and the one it extends.
 * Through them .NET code reads and sets the window's active view, position, size, title, dock
 * position, visibility, tab font and tab orientation, and calls DeselectAll. Every member is an
 * extern stub marked InternalCall/Runtime, so the CLR forwards each call to the native object,
 * through its vtable when early bound or through IDispatch by DispId when late bound.
 * IDualTabWindow redeclares each member of IDualTabWindow_v3_015 with new, in the same order and
 * with the same DispIds, because a COM-imported interface only gets vtable slots for members it
 * declares itself. Declaration order is slot order, so members must not be reordered, removed or
 * inserted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// A get/set pair such as get_ActiveView and set_ActiveView shares one DispId because the two
    /// are the get and put halves of one COM property.
    /// </summary>
    [Guid("BA5CBD26-C300-4136-98FB-6BF002A513F6")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualTabWindow : IDualTabWindow_v3_015
    {
      /// <summary>
      /// ActiveView is split into explicit SpecialName accessor methods rather than a C# property.
      /// The getter returns PBView while the setter accepts any object, and a C# property can only
      /// have one type.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [SpecialName]
      [DispId(65537)]
      [return: MarshalAs(UnmanagedType.Interface)]
      new PBView get_ActiveView();

      /// <summary>
      /// The parameter is typed object and marshaled as an IDispatch pointer, so any object with an
      /// IDispatch interface can be passed, such as a PBView taken from Views. Whether it is
      /// accepted is decided by the native side.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [SpecialName]
      [DispId(65537)]
      new void set_ActiveView([In] [MarshalAs(UnmanagedType.IDispatch)] object retval);

      /// <summary>
      /// Application, Index, NamedValues, Parent, Type and Views have only a get accessor, so
      /// assigning to them does not compile.
      /// </summary>
      new Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65538)] [return: MarshalAs(UnmanagedType.Interface)] get; }
      new bool Enabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65539)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65539)] [param: In] set; }
      new int Height { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65540)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65540)] [param: In] set; }
      new int Index { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65541)] get; }
      new int Left { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65542)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65542)] [param: In] set; }
      new PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65543)] [return: MarshalAs(UnmanagedType.Interface)] get; }
      /// <summary>
      /// Parent comes back as a bare IDispatch object, so callers must cast it or use late binding
      /// to reach its members.
      /// </summary>
      new object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65544)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
      new pbDockPosition Position { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65545)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65545)] [param: In] set; }
      /// <summary>
      /// Title crosses the boundary as a BSTR both ways, and the marshaler converts it to and from
      /// a .NET string.
      /// </summary>
      new string Title { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65546)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65546)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
      new int Top { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65547)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65547)] [param: In] set; }
      new pbDockWindowType Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65548)] get; }
      new PBViews Views { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65549)] [return: MarshalAs(UnmanagedType.Interface)] get; }
      new bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65550)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65550)] [param: In] set; }
      new int Width { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65551)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65551)] [param: In] set; }

      /// <summary>
      /// TabFont uses the same split as ActiveView: the getter returns IDualFont, but the setter
      /// takes any IDispatch object. The tab members use DispIds 1 to 3, apart from the 65537 to
      /// 65551 block above, so DispIds say nothing about vtable position.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [SpecialName]
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.Interface)]
      new IDualFont get_TabFont();

      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [SpecialName]
      [DispId(1)]
      new void set_TabFont([In] [MarshalAs(UnmanagedType.IDispatch)] object retval);

      new pbTabOrientation TabOrientation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] [param: In] set; }

      /// <summary>
      /// PreserveSig is not set, so a failing HRESULT from the native call surfaces as a .NET
      /// exception instead of being returned.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(3)]
      new void DeselectAll();
    }

    /// <summary>
    /// This base interface declares the same members and DispIds, so code holding only this
    /// interface still reaches the tab font, the orientation and DeselectAll.
    /// </summary>
    [Guid("99C10B28-AE5E-4303-A20B-78C9AC0B2677")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDualTabWindow_v3_015 : IDualDockWindow_v3_015
    {
      /// <summary>
      /// The order from here down must match the native vtable of this interface, and
      /// IDualTabWindow repeats it slot for slot.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [SpecialName]
      [DispId(65537)]
      [return: MarshalAs(UnmanagedType.Interface)]
      PBView get_ActiveView();

      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [SpecialName]
      [DispId(65537)]
      void set_ActiveView([In] [MarshalAs(UnmanagedType.IDispatch)] object retval);

      Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65538)] [return: MarshalAs(UnmanagedType.Interface)] get; }
      bool Enabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65539)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65539)] [param: In] set; }
      int Height { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65540)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65540)] [param: In] set; }
      int Index { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65541)] get; }
      int Left { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65542)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65542)] [param: In] set; }
      PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65543)] [return: MarshalAs(UnmanagedType.Interface)] get; }
      object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65544)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
      pbDockPosition Position { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65545)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65545)] [param: In] set; }
      string Title { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65546)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65546)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
      int Top { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65547)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65547)] [param: In] set; }
      pbDockWindowType Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65548)] get; }
      PBViews Views { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65549)] [return: MarshalAs(UnmanagedType.Interface)] get; }
      bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65550)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65550)] [param: In] set; }
      int Width { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65551)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(65551)] [param: In] set; }

      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [SpecialName]
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.Interface)]
      IDualFont get_TabFont();

      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [SpecialName]
      [DispId(1)]
      void set_TabFont([In] [MarshalAs(UnmanagedType.IDispatch)] object retval);

      pbTabOrientation TabOrientation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(2)] [param: In] set; }

      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(3)]
      void DeselectAll();
    }
}
