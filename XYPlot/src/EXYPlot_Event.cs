/*
 * Declares the managed event interface for the plot control's COM source interface and routes each
 * event to the provider's add_/remove_ methods. The ComEventInterface attribute ties EXYPlot_Event
 * to EXYPlot and EXYPlot_EventProvider. Subscribing to an event calls the provider's add method,
 * which advises a new sink helper on the control's connection point. Unsubscribing calls the
 * matching remove method. The interface is hidden in the type library and is not visible to COM.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed view of the EXYPlot source interface: one event per EXYPlot method. Handlers are
    /// attached through EXYPlot_EventProvider, which advises a sink helper per handler.
    /// </summary>
    [ComEventInterface(typeof(EXYPlot), typeof(EXYPlot_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface EXYPlot_Event
    {
        /// <summary>
        /// Each event here needs a same-named explicit implementation in the provider below, an
        /// add_/remove_ pair, and a delegate field on the sink helper, such as m_ClickDelegate for
        /// Click.
        /// </summary>
        event EXYPlot_ClickEventHandler Click;
        event EXYPlot_BeforeRightClickEventHandler BeforeRightClick;
        event EXYPlot_BeforeDoubleClickEventHandler BeforeDoubleClick;
        event EXYPlot_MoveEventHandler Move;
        event EXYPlot_BeforeDeleteEventHandler BeforeDelete;
        event EXYPlot_StateChangedEventHandler StateChanged;
        event EXYPlot_MouseOverEventHandler MouseOver;
        event EXYPlot_MouseOutEventHandler MouseOut;
        event EXYPlot_ToolTipTextEventHandler ToolTipText;
        event EXYPlot_DataUpdateEventHandler DataUpdate;
        event EXYPlot_DataRefreshEventHandler DataRefresh;
        event EXYPlot_DropCursorEventHandler DropCursor;
        event EXYPlot_TimeRangeChangeEventHandler TimeRangeChange;
        event EXYPlot_ZoomEventHandler Zoom;
        event EXYPlot_TagTimeRangeChangeEventHandler TagTimeRangeChange;
        /// <summary>
        /// The UTC events are separate from TimeRangeChange and TagTimeRangeChange and have their
        /// own delegate fields, so a handler on one does not receive the other.
        /// </summary>
        event EXYPlot_TimeRangeChangeUTCEventHandler TimeRangeChangeUTC;
        event EXYPlot_TagTimeRangeChangeUTCEventHandler TagTimeRangeChangeUTC;
        event EXYPlot_CursorRemovedEventHandler CursorRemoved;
    }

    /// <summary>
    /// Binds each event of EXYPlot_Event to the provider's add_/remove_ methods.
    /// </summary>
    internal sealed partial class EXYPlot_EventProvider
    {
        /// <summary>
        /// These are explicit implementations, so callers reach them only through an EXYPlot_Event
        /// reference. Each accessor just forwards to the public add_ or remove_ method, which does
        /// the locking and advising.
        /// </summary>
        event EXYPlot_ClickEventHandler EXYPlot_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event EXYPlot_BeforeRightClickEventHandler EXYPlot_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event EXYPlot_BeforeDoubleClickEventHandler EXYPlot_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
        event EXYPlot_MoveEventHandler EXYPlot_Event.Move { add { add_Move(value); } remove { remove_Move(value); } }
        event EXYPlot_BeforeDeleteEventHandler EXYPlot_Event.BeforeDelete { add { add_BeforeDelete(value); } remove { remove_BeforeDelete(value); } }
        event EXYPlot_StateChangedEventHandler EXYPlot_Event.StateChanged { add { add_StateChanged(value); } remove { remove_StateChanged(value); } }
        event EXYPlot_MouseOverEventHandler EXYPlot_Event.MouseOver { add { add_MouseOver(value); } remove { remove_MouseOver(value); } }
        event EXYPlot_MouseOutEventHandler EXYPlot_Event.MouseOut { add { add_MouseOut(value); } remove { remove_MouseOut(value); } }
        event EXYPlot_ToolTipTextEventHandler EXYPlot_Event.ToolTipText { add { add_ToolTipText(value); } remove { remove_ToolTipText(value); } }
        event EXYPlot_DataUpdateEventHandler EXYPlot_Event.DataUpdate { add { add_DataUpdate(value); } remove { remove_DataUpdate(value); } }
        event EXYPlot_DataRefreshEventHandler EXYPlot_Event.DataRefresh { add { add_DataRefresh(value); } remove { remove_DataRefresh(value); } }
        event EXYPlot_DropCursorEventHandler EXYPlot_Event.DropCursor { add { add_DropCursor(value); } remove { remove_DropCursor(value); } }
        event EXYPlot_TimeRangeChangeEventHandler EXYPlot_Event.TimeRangeChange { add { add_TimeRangeChange(value); } remove { remove_TimeRangeChange(value); } }
        event EXYPlot_ZoomEventHandler EXYPlot_Event.Zoom { add { add_Zoom(value); } remove { remove_Zoom(value); } }
        event EXYPlot_TagTimeRangeChangeEventHandler EXYPlot_Event.TagTimeRangeChange { add { add_TagTimeRangeChange(value); } remove { remove_TagTimeRangeChange(value); } }
        event EXYPlot_TimeRangeChangeUTCEventHandler EXYPlot_Event.TimeRangeChangeUTC { add { add_TimeRangeChangeUTC(value); } remove { remove_TimeRangeChangeUTC(value); } }
        event EXYPlot_TagTimeRangeChangeUTCEventHandler EXYPlot_Event.TagTimeRangeChangeUTC { add { add_TagTimeRangeChangeUTC(value); } remove { remove_TagTimeRangeChangeUTC(value); } }
        /// <summary>
        /// Adding an event means adding a line here, one in the interface above, and an
        /// add_/remove_ pair in the provider.
        /// </summary>
        event EXYPlot_CursorRemovedEventHandler EXYPlot_Event.CursorRemoved { add { add_CursorRemoved(value); } remove { remove_CursorRemoved(value); } }
    }
}
