/*
 * Declares the COM event interface a batch symbol group raises, so managed code can receive its
 * mouse, move and delete notifications along with the trend events it takes from
 * IBatchTrendEvents. Each handler is matched by its DispId, not its name. Members that share a
 * name with the base are redeclared with new so they sit in this interface's own layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace OSIsoft.ProcessBook.BatchView
{
	// The IEBatchSymGroupEvents event interface
	//

    [ComImport, Guid("882ABA34-0747-480A-990B-1CA87168A80D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IEBatchSymGroupEvents : IBatchTrendEvents
	{
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Click([In] int lvarX, [In] int lvarY);

        /// <summary>
        /// bCancelDefault is passed In/Out by reference, so the value a handler leaves in it is
        /// marshaled back to the raiser; BeforeDoubleClick and BeforeDelete use the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void BeforeRightClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void BeforeDoubleClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

        /// <summary>
        /// Move shares its name with a base member, which is why it needs new; DispId 4 must stay
        /// as it is or the event no longer reaches this handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        new void Move();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void BeforeDelete([In, Out] ref bool bCancelDefault);

        // IBatchTrendEvents methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(206)]
        new void DataUpdate([In, MarshalAs(UnmanagedType.Interface)] LiveBatch UpdatedBatch, [In] Int32 ntrace);
        /// <summary>
        /// The trend events use DispIds 202 to 208, apart from the low numbers of the group's own
        /// events; renumbering one silently stops its delivery.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
        new void DataRefresh();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(203)]
        new void DropCursor([In, MarshalAs(UnmanagedType.Interface)] Cursor DroppedCursor, [In, MarshalAs(UnmanagedType.BStr)]string Time);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
        new void TimeRangeChange([In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
        new void Zoom();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        new void BatchComplete([In, MarshalAs(UnmanagedType.Interface)] LiveBatch CompletedBatch);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        new void BatchAlign([In, MarshalAs(UnmanagedType.Interface)] LiveBatch SourceBatch, [In, MarshalAs(UnmanagedType.BStr)] string SourcePhase, [In, MarshalAs(UnmanagedType.BStr)]string SourceStep, [In, MarshalAs(UnmanagedType.Interface)] LiveBatch TargetBatch, [In, MarshalAs(UnmanagedType.BStr)] string TargetPhase, [In, MarshalAs(UnmanagedType.BStr)] string TargetStep);
	}
} // namespace OSIsoft.ProcessBook.BatchView
