/*
 * Declares a dispatch-only COM event interface for a Gantt component, plus delegate types matching
 * the signatures of several of its events. The runtime supplies every member through COM interop
 * and binds each call by DispId, not by name or declaration order, so each DispId must stay as
 * declared. Events named Before... carry a by-reference bool that a handler may set, and its final
 * value is marshaled back to the raising side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OSIsoft.ProcessBook.BatchView
{
	/// <summary>
	/// FHidden keeps the interface out of object browsers and FDispatchable marks it as
	/// IDispatch-based; InterfaceIsIDispatch routes every call through IDispatch::Invoke.
	/// </summary>
	[ComImport, Guid("0E9F32A2-20E8-495A-95F7-34C4AB2BEC50"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface EBatchGantt
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Click([In] int lvarX, [In] int lvarY);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void BeforeRightClick([In] [Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void BeforeDoubleClick([In] [Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Move();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void BeforeDelete([In] [Out] ref bool bCancelDefault);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void StateChanged([In] [Out] ref bool bCancelDefault);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		void MouseOver();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		void MouseOut();

		/// <summary>
		/// ToolTip is marshaled as a BSTR in both directions, so text the handler assigns is
		/// returned to the raising side.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void ToolTipText([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string ToolTip);

		/// <summary>
		/// Both ends of the range arrive as strings, not DateTime values, so any parsing is left to
		/// the handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		void TimeRangeChange([In] [MarshalAs(UnmanagedType.BStr)] string StartTime, [In] [MarshalAs(UnmanagedType.BStr)] string EndTime);
	}

	/// <summary>
	/// ComVisible(false) keeps these delegate types out of COM; each matches the signature of the
	/// same-named interface method, so a managed handler can be attached per event.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchGantt_BeforeDoubleClickEventHandler([In] [Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

	[ComVisible(false)]
	public delegate void EBatchGantt_BeforeRightClickEventHandler([In] [Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

	[ComVisible(false)]
	public delegate void EBatchGantt_ClickEventHandler([In] int lvarX, [In] int lvarY);

	[ComVisible(false)]
	public delegate void EBatchGantt_BeforeDeleteEventHandler([In] [Out] ref bool bCancelDefault);

	[ComVisible(false)]
	public delegate void EBatchGantt_MoveEventHandler();

	[ComVisible(false)]
	public delegate void EBatchGantt_StateChangedEventHandler([In] [Out] ref bool bCancelDefault);

	[ComVisible(false)]
	public delegate void EBatchGantt_MouseOutEventHandler();

	[ComVisible(false)]
	public delegate void EBatchGantt_MouseOverEventHandler();
}
