using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using stdole;

namespace PBObjLib
{
	#region Interface Declarations
	
    /// <summary>
	/// Clients of the DockWindow object should use this interface.  It is defined dual.
	///
	/// Note that IDualDockWindow inherits from IDualDockWindow_v3_015.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("7C6D3784-8D8B-45D0-BC4C-97B6F3A27185")]
	public interface IDualDockWindow : IDualDockWindow_v3_015
	{
      /// <summary>
      /// Get and set share DispId 65537 and are declared as SpecialName methods instead of one
      /// property because the getter returns PBView while the setter accepts any IDispatch.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [SpecialName]
      [DispId(65537)]
      [return: MarshalAs(UnmanagedType.Interface)]
      PBView get_ActiveView();

      /// <summary>
      /// The view is marshalled as IDispatch, so any dispatch object may be passed.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
			[SpecialName]
      [DispId(65537)]
      void set_ActiveView([In, MarshalAs(UnmanagedType.IDispatch)] object retval);

      [DispId(0x10002)] new Application Application { get; }
      [DispId(0x10003)] new bool Enabled { get; set; }
      [DispId(0x10004)] new int Height { get; set; }
      [DispId(0x10005)] new int Index { get; }
      [DispId(0x10006)] new int Left { get; set; }
      [DispId(0x10007)] new PBNamedValues NamedValues { get; }
      [DispId(0x10008)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
      [DispId(0x10009)] new pbDockPosition Position { get; set; }
      [DispId(0x1000a)] new string Title { get; set; }
      [DispId(0x1000b)] new int Top { get; set; }
      [DispId(0x1000c)] new pbDockWindowType Type { get; }
      [DispId(0x1000d)] new PBViews Views { get; }
      [DispId(0x1000e)] new bool Visible { get; set; }
      [DispId(0x1000f)] new int Width { get; set; }

      /// <summary>
      /// Whether the dock window stays pinned open or hides when the pointer leaves it.
      /// </summary>
      [DispId(0x10010)] bool Pinned { get; set; }
    }
    #endregion
}
