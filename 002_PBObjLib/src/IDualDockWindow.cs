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

      /// <summary>
      /// Whether the dock window stays pinned open or hides when the pointer leaves it.
      /// </summary>
      [DispId(0x10010)] bool Pinned { get; set; }
    }
    #endregion
}
