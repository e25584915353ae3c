/*
 * Declares a dispatch-only COM event interface carrying input and editing events plus data events.
 * The data events deliver live batch objects, cursor drops, time-range changes, zoom, batch
 * completion and batch alignment. Delegate types are declared for several of these events. The
 * runtime implements every member through COM interop and binds each call by DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OSIsoft.ProcessBook.BatchView
{
	[ComImport, Guid("7ADA141C-DC92-40AD-BCAE-7345CF516528"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface EBatchSymGroup
	{
		/// <summary>
		/// Click, BeforeRightClick, BeforeDoubleClick, Move and BeforeDelete reuse DispIds 6, 1, 2,
		/// 4 and 5, the same values the Gantt interface assigns to its same-named events.
		/// </summary>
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

		/// <summary>
		/// The data events use DispIds from 202 to 208. TimeRangeChange here is 204, not the 11
		/// used by the Gantt interface, so one DispId cannot bind a handler to both.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(206)]
		void DataUpdate([In] [MarshalAs(UnmanagedType.Interface)]LiveBatch UpdatedBatch, [In] int ntrace);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(202)]
		void DataRefresh();

		/// <summary>
		/// Time arrives as a BSTR string beside the dropped Cursor object and is left for the
		/// handler to parse.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(203)]
		void DropCursor([In] [MarshalAs(UnmanagedType.Interface)]Cursor DroppedCursor, [In] [MarshalAs(UnmanagedType.BStr)] string Time);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(204)]
		void TimeRangeChange([In] [MarshalAs(UnmanagedType.BStr)] string StartTime, [In] [MarshalAs(UnmanagedType.BStr)] string EndTime);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(205)]
		void Zoom();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(207)]
		void BatchComplete([In] [MarshalAs(UnmanagedType.Interface)]LiveBatch CompletedBatch);

		/// <summary>
		/// Source and target each come as a LiveBatch interface pointer plus phase and step
		/// strings. All of them are passed in only, so nothing a handler changes flows back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(208)]
		void BatchAlign([In] [MarshalAs(UnmanagedType.Interface)]LiveBatch SourceBatch, [In] [MarshalAs(UnmanagedType.BStr)] string SourcePhase, [In] [MarshalAs(UnmanagedType.BStr)] string SourceStep, [In] [MarshalAs(UnmanagedType.Interface)]LiveBatch TargetBatch, [In] [MarshalAs(UnmanagedType.BStr)] string TargetPhase, [In] [MarshalAs(UnmanagedType.BStr)] string TargetStep);
	}

	/// <summary>
	/// These delegates are hidden from COM and mirror the same-named interface methods, so their
	/// parameter lists must change together with them.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchSymGroup_BatchCompleteEventHandler([In] [MarshalAs(UnmanagedType.Interface)]LiveBatch CompletedBatch);

	[ComVisible(false)]
	public delegate void EBatchSymGroup_BeforeDeleteEventHandler([In] [Out] ref bool bCancelDefault);

	[ComVisible(false)]
	public delegate void EBatchSymGroup_BeforeDoubleClickEventHandler([In] [Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

	[ComVisible(false)]
	public delegate void EBatchSymGroup_BeforeRightClickEventHandler([In] [Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

	[ComVisible(false)]
	public delegate void EBatchSymGroup_ClickEventHandler([In] int lvarX, [In] int lvarY);
}
