/*
 * Declares the managed side of several batch-view COM event sources: delegate types for the events
 * whose arguments need marshaling rules, one event interface per source interface, and the event
 * providers behind those interfaces. A subscriber adds a handler through an event interface, and
 * the provider's explicit event accessor passes it straight to the matching add_ or remove_
 * method. Each provider's Finalize takes a lock on itself and tears down the connection. It
 * unadvises the cookie of each sink helper, releases the connection point and sets both fields to
 * null. A later call therefore finds nothing left and returns at once.
 */
using OSIsoft.PIBatchResultsCtrls;
using System.Runtime.InteropServices;

namespace OSIsoft.ProcessBook.BatchView
{
	/// <summary>
	/// The dropped cursor arrives as a COM interface pointer and the time as a BSTR string;
	/// ComVisible(false) keeps the delegate type out of what COM can see.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchTrend_DropCursorEventHandler([MarshalAs(UnmanagedType.Interface), In] Cursor DroppedCursor, [MarshalAs(UnmanagedType.BStr), In] string Time);
	/// <summary>
	/// Start and end arrive as strings, not DateTime values, so a handler that needs real times
	/// must parse them itself.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchTrend_TimeRangeChangeEventHandler([MarshalAs(UnmanagedType.BStr), In] string StartTime, [MarshalAs(UnmanagedType.BStr), In] string EndTime);
	/// <summary>
	/// The arguments come in two matching triples: source batch, phase and step, then target batch,
	/// phase and step. LiveBatch declares no member, so a handler can only hold or pass on the two
	/// batches.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchTrend_BatchAlignEventHandler([MarshalAs(UnmanagedType.Interface), In] LiveBatch SourceBatch, [MarshalAs(UnmanagedType.BStr), In] string SourcePhase, [MarshalAs(UnmanagedType.BStr), In] string SourceStep, [MarshalAs(UnmanagedType.Interface), In] LiveBatch TargetBatch, [MarshalAs(UnmanagedType.BStr), In] string TargetPhase, [MarshalAs(UnmanagedType.BStr), In] string TargetStep);
	/// <summary>
	/// Same parameters as the trend's DropCursor delegate, but it is a separate delegate type, so
	/// an instance of one cannot be assigned to the other; only a plain method can subscribe to
	/// both.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchSymGroup_DropCursorEventHandler([In] [MarshalAs(UnmanagedType.Interface)]Cursor DroppedCursor, [In] [MarshalAs(UnmanagedType.BStr)] string Time);
	/// <summary>
	/// Same shape as the trend's TimeRangeChange: start and end times as BSTR strings.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchSymGroup_TimeRangeChangeEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string StartTime, [In] [MarshalAs(UnmanagedType.BStr)] string EndTime);
	/// <summary>
	/// Six arguments in the same source-then-target order as the trend's BatchAlign delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchSymGroup_BatchAlignEventHandler([In] [MarshalAs(UnmanagedType.Interface)]LiveBatch SourceBatch, [In] [MarshalAs(UnmanagedType.BStr)] string SourcePhase, [In] [MarshalAs(UnmanagedType.BStr)] string SourceStep, [In] [MarshalAs(UnmanagedType.Interface)]LiveBatch TargetBatch, [In] [MarshalAs(UnmanagedType.BStr)] string TargetPhase, [In] [MarshalAs(UnmanagedType.BStr)] string TargetStep);
	/// <summary>
	/// ToolTip is In and Out by ref, so the handler receives the current text and whatever it
	/// assigns is marshaled back to the caller as a BSTR. For example, setting ToolTip to ToolTip +
	/// " (late)" returns the longer string.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchGantt_ToolTipTextEventHandler([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string ToolTip);
	/// <summary>
	/// The Gantt source reports its time range the same way as the trend, as two strings.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchGantt_TimeRangeChangeEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string StartTime, [In] [MarshalAs(UnmanagedType.BStr)] string EndTime);
	/// <summary>
	/// Column comes from OSIsoft.PIBatchResultsCtrls; because it is passed by ref, a handler may
	/// put a different Column in its place, and that interface pointer goes back to the caller.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_ColumnAddEventHandler([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column);
	/// <summary>
	/// Both the column and the pibvChangedColumnElement value are in/out, so a handler can change
	/// either, and both come back to the caller.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_ColumnChangeEventHandler([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column, [In] [Out] ref pibvChangedColumnElement Element);
	/// <summary>
	/// Same shape as ColumnAdd: a single Column passed by ref.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_ColumnRemoveEventHandler([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column);
	/// <summary>
	/// Direction is an int passed by ref; any value the handler writes to it is returned to the
	/// caller along with the Column.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_ColumnSortEventHandler([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column, [In] [Out] ref int Direction);

	/// <summary>
	/// Managed view of the EBatchTrend source interface: one event per EBatchTrend method.
	/// </summary>
	[ComEventInterface(typeof(EBatchTrend), typeof(EBatchTrend_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface EBatchTrend_Event
	{
		/// <summary>
		/// Delegate types follow the EBatchTrend_&lt;Event&gt;EventHandler pattern; of these,
		/// DropCursor, TimeRangeChange and BatchAlign use the delegates declared above.
		/// </summary>
		event EBatchTrend_ClickEventHandler Click;
		event EBatchTrend_BeforeRightClickEventHandler BeforeRightClick;
		event EBatchTrend_BeforeDoubleClickEventHandler BeforeDoubleClick;
		event EBatchTrend_MoveEventHandler Move;
		event EBatchTrend_BeforeDeleteEventHandler BeforeDelete;
		event EBatchTrend_DataUpdateEventHandler DataUpdate;
		event EBatchTrend_DataRefreshEventHandler DataRefresh;
		/// <summary>
		/// DropCursor, TimeRangeChange and BatchAlign carry the COM-marshaled arguments described
		/// on their delegates.
		/// </summary>
		event EBatchTrend_DropCursorEventHandler DropCursor;
		event EBatchTrend_TimeRangeChangeEventHandler TimeRangeChange;
		event EBatchTrend_ZoomEventHandler Zoom;
		event EBatchTrend_BatchCompleteEventHandler BatchComplete;
		event EBatchTrend_BatchAlignEventHandler BatchAlign;
	}

	/// <summary>
	/// Managed view of the EBatchSymGroup source interface: one event per EBatchSymGroup method.
	/// </summary>
	[ComEventInterface(typeof(EBatchSymGroup), typeof(EBatchSymGroup_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface EBatchSymGroup_Event
	{
		/// <summary>
		/// The group lists the same twelve events as the trend, in the same order, but with its own
		/// EBatchSymGroup_ delegate types.
		/// </summary>
		event EBatchSymGroup_ClickEventHandler Click;
		event EBatchSymGroup_BeforeRightClickEventHandler BeforeRightClick;
		event EBatchSymGroup_BeforeDoubleClickEventHandler BeforeDoubleClick;
		event EBatchSymGroup_MoveEventHandler Move;
		event EBatchSymGroup_BeforeDeleteEventHandler BeforeDelete;
		event EBatchSymGroup_DataUpdateEventHandler DataUpdate;
		event EBatchSymGroup_DataRefreshEventHandler DataRefresh;
		event EBatchSymGroup_DropCursorEventHandler DropCursor;
		event EBatchSymGroup_TimeRangeChangeEventHandler TimeRangeChange;
		event EBatchSymGroup_ZoomEventHandler Zoom;
		event EBatchSymGroup_BatchCompleteEventHandler BatchComplete;
		event EBatchSymGroup_BatchAlignEventHandler BatchAlign;
	}

	/// <summary>
	/// Managed view of the EBatchGantt source interface: one event per EBatchGantt method.
	/// </summary>
	[ComEventInterface(typeof(EBatchGantt), typeof(EBatchGantt_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface EBatchGantt_Event
	{
		/// <summary>
		/// Unlike the trend and group, the Gantt source has no DataUpdate, DataRefresh, Zoom,
		/// BatchComplete or DropCursor event, and it adds StateChanged, MouseOver, MouseOut and
		/// ToolTipText.
		/// </summary>
		event EBatchGantt_ClickEventHandler Click;
		event EBatchGantt_BeforeRightClickEventHandler BeforeRightClick;
		event EBatchGantt_BeforeDoubleClickEventHandler BeforeDoubleClick;
		event EBatchGantt_MoveEventHandler Move;
		event EBatchGantt_BeforeDeleteEventHandler BeforeDelete;
		event EBatchGantt_StateChangedEventHandler StateChanged;
		event EBatchGantt_MouseOverEventHandler MouseOver;
		event EBatchGantt_MouseOutEventHandler MouseOut;
		/// <summary>
		/// A handler gets the tooltip text by ref and can change it.
		/// </summary>
		event EBatchGantt_ToolTipTextEventHandler ToolTipText;
		event EBatchGantt_TimeRangeChangeEventHandler TimeRangeChange;
	}

	/// <summary>
	/// Managed view of the EBatchResultsSymbol source interface: one event per EBatchResultsSymbol
	/// method.
	/// </summary>
	[ComEventInterface(typeof(EBatchResultsSymbol), typeof(EBatchResultsSymbol_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface EBatchResultsSymbol_Event
	{
		/// <summary>
		/// Seventeen notifications in all, covering items, selection, columns, sort rank, mouse and
		/// keys. ColumnAdd, ColumnChange, ColumnRemove and ColumnSort use the by-ref delegates
		/// declared above.
		/// </summary>
		event EBatchResultsSymbol_ItemAddEventHandler ItemAdd;
		event EBatchResultsSymbol_ItemChangeEventHandler ItemChange;
		event EBatchResultsSymbol_ItemRemoveEventHandler ItemRemove;
		event EBatchResultsSymbol_SelectionChangeEventHandler SelectionChange;
		event EBatchResultsSymbol_ColumnAddEventHandler ColumnAdd;
		event EBatchResultsSymbol_ColumnChangeEventHandler ColumnChange;
		event EBatchResultsSymbol_ColumnRemoveEventHandler ColumnRemove;
		event EBatchResultsSymbol_ColumnReorderEventHandler ColumnReorder;
		/// <summary>
		/// A ColumnSort handler can change both the column and the sort direction it receives.
		/// </summary>
		event EBatchResultsSymbol_ColumnSortEventHandler ColumnSort;
		event EBatchResultsSymbol_SortRankChangeEventHandler SortRankChange;
		event EBatchResultsSymbol_DoubleClickEventHandler DoubleClick;
		event EBatchResultsSymbol_MouseDownEventHandler MouseDown;
		event EBatchResultsSymbol_MouseMoveEventHandler MouseMove;
		event EBatchResultsSymbol_MouseUpEventHandler MouseUp;
		event EBatchResultsSymbol_KeyDownEventHandler KeyDown;
		event EBatchResultsSymbol_KeyPressEventHandler KeyPress;
		event EBatchResultsSymbol_KeyUpEventHandler KeyUp;
	}

	/// <summary>
	/// Managed view of the EBatchSearchSymbol source interface, which has no event.
	/// </summary>
	[ComEventInterface(typeof(EBatchSearchSymbol), typeof(EBatchSearchSymbol_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface EBatchSearchSymbol_Event
	{
	}

	/// <summary>
	/// Binds each event of EBatchTrend_Event to the add_/remove_ methods.
	/// </summary>
	internal sealed partial class EBatchTrend_EventProvider
	{
		/// <summary>
		/// Each event is implemented explicitly, so subscribing is only possible through an
		/// EBatchTrend_Event reference. Both accessors hand the delegate straight to add_Click or
		/// remove_Click, and nothing is stored here.
		/// </summary>
		event EBatchTrend_ClickEventHandler EBatchTrend_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
		event EBatchTrend_BeforeRightClickEventHandler EBatchTrend_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
		event EBatchTrend_BeforeDoubleClickEventHandler EBatchTrend_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
		event EBatchTrend_MoveEventHandler EBatchTrend_Event.Move { add { add_Move(value); } remove { remove_Move(value); } }
		event EBatchTrend_BeforeDeleteEventHandler EBatchTrend_Event.BeforeDelete { add { add_BeforeDelete(value); } remove { remove_BeforeDelete(value); } }
		event EBatchTrend_DataUpdateEventHandler EBatchTrend_Event.DataUpdate { add { add_DataUpdate(value); } remove { remove_DataUpdate(value); } }
		event EBatchTrend_DataRefreshEventHandler EBatchTrend_Event.DataRefresh { add { add_DataRefresh(value); } remove { remove_DataRefresh(value); } }
		event EBatchTrend_DropCursorEventHandler EBatchTrend_Event.DropCursor { add { add_DropCursor(value); } remove { remove_DropCursor(value); } }
		event EBatchTrend_TimeRangeChangeEventHandler EBatchTrend_Event.TimeRangeChange { add { add_TimeRangeChange(value); } remove { remove_TimeRangeChange(value); } }
		event EBatchTrend_ZoomEventHandler EBatchTrend_Event.Zoom { add { add_Zoom(value); } remove { remove_Zoom(value); } }
		event EBatchTrend_BatchCompleteEventHandler EBatchTrend_Event.BatchComplete { add { add_BatchComplete(value); } remove { remove_BatchComplete(value); } }
		/// <summary>
		/// BatchAlign is wired like the other events; its six-argument delegate is declared above.
		/// </summary>
		event EBatchTrend_BatchAlignEventHandler EBatchTrend_Event.BatchAlign { add { add_BatchAlign(value); } remove { remove_BatchAlign(value); } }
	}

	/// <summary>
	/// Binds each event of EBatchSymGroup_Event to the add_/remove_ methods, and holds the Finalize
	/// that Dispose calls.
	/// </summary>
	internal sealed partial class EBatchSymGroup_EventProvider
	{
		/// <summary>
		/// The accessors forward in the same way as the trend provider's: each goes to the add_ or
		/// remove_ method of the same name.
		/// </summary>
		event EBatchSymGroup_ClickEventHandler EBatchSymGroup_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
		event EBatchSymGroup_BeforeRightClickEventHandler EBatchSymGroup_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
		event EBatchSymGroup_BeforeDoubleClickEventHandler EBatchSymGroup_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
		event EBatchSymGroup_MoveEventHandler EBatchSymGroup_Event.Move { add { add_Move(value); } remove { remove_Move(value); } }
		event EBatchSymGroup_BeforeDeleteEventHandler EBatchSymGroup_Event.BeforeDelete { add { add_BeforeDelete(value); } remove { remove_BeforeDelete(value); } }
		event EBatchSymGroup_DataUpdateEventHandler EBatchSymGroup_Event.DataUpdate { add { add_DataUpdate(value); } remove { remove_DataUpdate(value); } }
		event EBatchSymGroup_DataRefreshEventHandler EBatchSymGroup_Event.DataRefresh { add { add_DataRefresh(value); } remove { remove_DataRefresh(value); } }
		event EBatchSymGroup_DropCursorEventHandler EBatchSymGroup_Event.DropCursor { add { add_DropCursor(value); } remove { remove_DropCursor(value); } }
		event EBatchSymGroup_TimeRangeChangeEventHandler EBatchSymGroup_Event.TimeRangeChange { add { add_TimeRangeChange(value); } remove { remove_TimeRangeChange(value); } }
		event EBatchSymGroup_ZoomEventHandler EBatchSymGroup_Event.Zoom { add { add_Zoom(value); } remove { remove_Zoom(value); } }
		event EBatchSymGroup_BatchCompleteEventHandler EBatchSymGroup_Event.BatchComplete { add { add_BatchComplete(value); } remove { remove_BatchComplete(value); } }
		event EBatchSymGroup_BatchAlignEventHandler EBatchSymGroup_Event.BatchAlign { add { add_BatchAlign(value); } remove { remove_BatchAlign(value); } }

		/// <summary>
		/// Unadvises every sink helper still connected and lets go of the connection point.
		/// </summary>
		void Finalize()
		{
		    // Locking this instance keeps the teardown from interleaving with any other code that
		    // locks the same provider.
		    lock (this)
		    {
		        // Once the block below has finished, m_ConnectionPoint is null, so a second call
		        // returns here without touching anything.
		        if (m_ConnectionPoint == null) return;
		        // Each helper's m_dwCookie is the token handed to Unadvise. This loop must run
		        // before the release below, because it calls through the connection point.
		        foreach (EBatchSymGroup_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
		        // Drops the runtime callable wrapper's reference only after every Unadvise call
		        // has gone through it.
		        Marshal.ReleaseComObject(m_ConnectionPoint);
		        // Setting the field to null is what makes a repeated call stop at the check above.
		        m_ConnectionPoint = null;
		        // Clearing the helper list as well leaves no reference to the sink helpers.
		        m_aEventSinkHelpers = null;
		    }
		}
	}

	/// <summary>
	/// Binds each event of EBatchGantt_Event to the add_/remove_ methods, and holds the Finalize
	/// that Dispose calls.
	/// </summary>
	internal sealed partial class EBatchGantt_EventProvider
	{
		/// <summary>
		/// Each Gantt event is explicit and forwards to its add_ or remove_ method, as in the other
		/// providers.
		/// </summary>
		event EBatchGantt_ClickEventHandler EBatchGantt_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
		event EBatchGantt_BeforeRightClickEventHandler EBatchGantt_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
		event EBatchGantt_BeforeDoubleClickEventHandler EBatchGantt_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
		event EBatchGantt_MoveEventHandler EBatchGantt_Event.Move { add { add_Move(value); } remove { remove_Move(value); } }
		event EBatchGantt_BeforeDeleteEventHandler EBatchGantt_Event.BeforeDelete { add { add_BeforeDelete(value); } remove { remove_BeforeDelete(value); } }
		event EBatchGantt_StateChangedEventHandler EBatchGantt_Event.StateChanged { add { add_StateChanged(value); } remove { remove_StateChanged(value); } }
		event EBatchGantt_MouseOverEventHandler EBatchGantt_Event.MouseOver { add { add_MouseOver(value); } remove { remove_MouseOver(value); } }
		event EBatchGantt_MouseOutEventHandler EBatchGantt_Event.MouseOut { add { add_MouseOut(value); } remove { remove_MouseOut(value); } }
		event EBatchGantt_ToolTipTextEventHandler EBatchGantt_Event.ToolTipText { add { add_ToolTipText(value); } remove { remove_ToolTipText(value); } }
		event EBatchGantt_TimeRangeChangeEventHandler EBatchGantt_Event.TimeRangeChange { add { add_TimeRangeChange(value); } remove { remove_TimeRangeChange(value); } }

		/// <summary>
		/// Unadvises every sink helper still connected and lets go of the connection point.
		/// </summary>
		void Finalize()
		{
		    // Same teardown as the group provider, guarded by a lock on this instance.
		    lock (this)
		    {
		        // After a completed teardown this returns at once, so repeated calls are harmless.
		        if (m_ConnectionPoint == null) return;
		        // Unadvises each EBatchGantt_SinkHelper by its cookie while the connection point
		        // is still held.
		        foreach (EBatchGantt_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
		        // The release comes after the loop, so no Unadvise call goes through a released
		        // wrapper.
		        Marshal.ReleaseComObject(m_ConnectionPoint);
		        // A null connection point is the signal the check above relies on.
		        m_ConnectionPoint = null;
		        m_aEventSinkHelpers = null;
		    }
		}
	}

	/// <summary>
	/// Binds each event of EBatchResultsSymbol_Event to the add_/remove_ methods, and holds the
	/// Finalize that Dispose calls.
	/// </summary>
	internal sealed partial class EBatchResultsSymbol_EventProvider
	{
		/// <summary>
		/// The seventeen explicit events forward to add_ and remove_ methods named after each
		/// event.
		/// </summary>
		event EBatchResultsSymbol_ItemAddEventHandler EBatchResultsSymbol_Event.ItemAdd { add { add_ItemAdd(value); } remove { remove_ItemAdd(value); } }
		event EBatchResultsSymbol_ItemChangeEventHandler EBatchResultsSymbol_Event.ItemChange { add { add_ItemChange(value); } remove { remove_ItemChange(value); } }
		event EBatchResultsSymbol_ItemRemoveEventHandler EBatchResultsSymbol_Event.ItemRemove { add { add_ItemRemove(value); } remove { remove_ItemRemove(value); } }
		event EBatchResultsSymbol_SelectionChangeEventHandler EBatchResultsSymbol_Event.SelectionChange { add { add_SelectionChange(value); } remove { remove_SelectionChange(value); } }
		event EBatchResultsSymbol_ColumnAddEventHandler EBatchResultsSymbol_Event.ColumnAdd { add { add_ColumnAdd(value); } remove { remove_ColumnAdd(value); } }
		event EBatchResultsSymbol_ColumnChangeEventHandler EBatchResultsSymbol_Event.ColumnChange { add { add_ColumnChange(value); } remove { remove_ColumnChange(value); } }
		event EBatchResultsSymbol_ColumnRemoveEventHandler EBatchResultsSymbol_Event.ColumnRemove { add { add_ColumnRemove(value); } remove { remove_ColumnRemove(value); } }
		event EBatchResultsSymbol_ColumnReorderEventHandler EBatchResultsSymbol_Event.ColumnReorder { add { add_ColumnReorder(value); } remove { remove_ColumnReorder(value); } }
		event EBatchResultsSymbol_ColumnSortEventHandler EBatchResultsSymbol_Event.ColumnSort { add { add_ColumnSort(value); } remove { remove_ColumnSort(value); } }
		event EBatchResultsSymbol_SortRankChangeEventHandler EBatchResultsSymbol_Event.SortRankChange { add { add_SortRankChange(value); } remove { remove_SortRankChange(value); } }
		event EBatchResultsSymbol_DoubleClickEventHandler EBatchResultsSymbol_Event.DoubleClick { add { add_DoubleClick(value); } remove { remove_DoubleClick(value); } }
		event EBatchResultsSymbol_MouseDownEventHandler EBatchResultsSymbol_Event.MouseDown { add { add_MouseDown(value); } remove { remove_MouseDown(value); } }
		event EBatchResultsSymbol_MouseMoveEventHandler EBatchResultsSymbol_Event.MouseMove { add { add_MouseMove(value); } remove { remove_MouseMove(value); } }
		event EBatchResultsSymbol_MouseUpEventHandler EBatchResultsSymbol_Event.MouseUp { add { add_MouseUp(value); } remove { remove_MouseUp(value); } }
		event EBatchResultsSymbol_KeyDownEventHandler EBatchResultsSymbol_Event.KeyDown { add { add_KeyDown(value); } remove { remove_KeyDown(value); } }
		event EBatchResultsSymbol_KeyPressEventHandler EBatchResultsSymbol_Event.KeyPress { add { add_KeyPress(value); } remove { remove_KeyPress(value); } }
		event EBatchResultsSymbol_KeyUpEventHandler EBatchResultsSymbol_Event.KeyUp { add { add_KeyUp(value); } remove { remove_KeyUp(value); } }

		/// <summary>
		/// Unadvises every sink helper still connected and lets go of the connection point.
		/// </summary>
		void Finalize()
		{
		    // Locks the instance for the same teardown sequence as the other providers.
		    lock (this)
		    {
		        // Nothing is left to tear down once an earlier call has set the connection point
		        // to null.
		        if (m_ConnectionPoint == null) return;
		        // Unadvises each EBatchResultsSymbol_SinkHelper using its m_dwCookie.
		        foreach (EBatchResultsSymbol_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
		        // Released only after all cookies have been unadvised through it.
		        Marshal.ReleaseComObject(m_ConnectionPoint);
		        // Both fields are cleared, so later calls stop at the null check.
		        m_ConnectionPoint = null;
		        m_aEventSinkHelpers = null;
		    }
		}
	}

	/// <summary>
	/// Holds the Finalize that Dispose calls.
	/// </summary>
	internal sealed partial class EBatchSearchSymbol_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper still connected and lets go of the connection point.
		/// </summary>
		void Finalize()
		{
		    // The search provider declares no event accessors, since its event interface has none,
		    // but it tears down its connection in the same way.
		    lock (this)
		    {
		        // The early return makes a second call do nothing.
		        if (m_ConnectionPoint == null) return;
		        // Each EBatchSearchSymbol_SinkHelper cookie is unadvised before the connection
		        // point is released.
		        foreach (EBatchSearchSymbol_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
		        // Releases the connection point wrapper after the loop has finished with it.
		        Marshal.ReleaseComObject(m_ConnectionPoint);
		        m_ConnectionPoint = null;
		        // Clearing the helper list as well completes the teardown.
		        m_aEventSinkHelpers = null;
		    }
		}
	}
}
