/*
 * Exposes the component's outgoing COM events as ordinary .NET events. The interface declares one
 * event per source method, and the provider implements each one explicitly by forwarding += and -=
 * to its own add_ and remove_ methods. Those methods share one connection point and one list of
 * sink helpers, and every change to them happens while holding the lock on the provider instance.
 * Finalize closes whatever connections are still open, and Dispose runs that same teardown
 * directly instead of waiting for collection.
 */
namespace SQCSymbol
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed view of the EPISQCSymbol source interface: one event per EPISQCSymbol method.
    /// </summary>
    [ComEventInterface(typeof(EPISQCSymbol), typeof(EPISQCSymbol_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface EPISQCSymbol_Event
    {
        /// <summary>
        /// All sixteen events share the provider's one connection point and helper list. Removing
        /// the last remaining handler, whichever event it was on, releases the connection for every
        /// event.
        /// </summary>
        event EPISQCSymbol_ClickEventHandler Click;
        event EPISQCSymbol_BeforeRightClickEventHandler BeforeRightClick;
        event EPISQCSymbol_BeforeDoubleClickEventHandler BeforeDoubleClick;
        event EPISQCSymbol_MoveEventHandler Move;
        event EPISQCSymbol_BeforeDeleteEventHandler BeforeDelete;
        event EPISQCSymbol_DataUpdateEventHandler DataUpdate;
        event EPISQCSymbol_DataRefreshEventHandler DataRefresh;
        event EPISQCSymbol_DropCursorEventHandler DropCursor;
        event EPISQCSymbol_TimeRangeChangeEventHandler TimeRangeChange;
        event EPISQCSymbol_ZoomEventHandler Zoom;
        event EPISQCSymbol_DefinitionChangeEventHandler DefinitionChange;
        event EPISQCSymbol_AlarmEventHandler Alarm;
        event EPISQCSymbol_LimitChangeEventHandler LimitChange;
        event EPISQCSymbol_DropCursorUTCEventHandler DropCursorUTC;
        event EPISQCSymbol_TimeRangeChangeUTCEventHandler TimeRangeChangeUTC;
        event EPISQCSymbol_CursorRemovedEventHandler CursorRemoved;
    }

    /// <summary>
    /// Binds each event of EPISQCSymbol_Event to the add_/remove_ methods, and holds the Finalize
    /// that Dispose calls.
    /// </summary>
    internal sealed partial class EPISQCSymbol_EventProvider
    {
        /// <summary>
        /// Each accessor forwards the delegate unchanged. Subscribing the same handler twice makes
        /// two registrations, and each unsubscribe removes only the first match found for that
        /// event.
        /// </summary>
        event EPISQCSymbol_ClickEventHandler EPISQCSymbol_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event EPISQCSymbol_BeforeRightClickEventHandler EPISQCSymbol_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event EPISQCSymbol_BeforeDoubleClickEventHandler EPISQCSymbol_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
        event EPISQCSymbol_MoveEventHandler EPISQCSymbol_Event.Move { add { add_Move(value); } remove { remove_Move(value); } }
        event EPISQCSymbol_BeforeDeleteEventHandler EPISQCSymbol_Event.BeforeDelete { add { add_BeforeDelete(value); } remove { remove_BeforeDelete(value); } }
        event EPISQCSymbol_DataUpdateEventHandler EPISQCSymbol_Event.DataUpdate { add { add_DataUpdate(value); } remove { remove_DataUpdate(value); } }
        event EPISQCSymbol_DataRefreshEventHandler EPISQCSymbol_Event.DataRefresh { add { add_DataRefresh(value); } remove { remove_DataRefresh(value); } }
        event EPISQCSymbol_DropCursorEventHandler EPISQCSymbol_Event.DropCursor { add { add_DropCursor(value); } remove { remove_DropCursor(value); } }
        event EPISQCSymbol_TimeRangeChangeEventHandler EPISQCSymbol_Event.TimeRangeChange { add { add_TimeRangeChange(value); } remove { remove_TimeRangeChange(value); } }
        event EPISQCSymbol_ZoomEventHandler EPISQCSymbol_Event.Zoom { add { add_Zoom(value); } remove { remove_Zoom(value); } }
        event EPISQCSymbol_DefinitionChangeEventHandler EPISQCSymbol_Event.DefinitionChange { add { add_DefinitionChange(value); } remove { remove_DefinitionChange(value); } }
        event EPISQCSymbol_AlarmEventHandler EPISQCSymbol_Event.Alarm { add { add_Alarm(value); } remove { remove_Alarm(value); } }
        event EPISQCSymbol_LimitChangeEventHandler EPISQCSymbol_Event.LimitChange { add { add_LimitChange(value); } remove { remove_LimitChange(value); } }
        event EPISQCSymbol_DropCursorUTCEventHandler EPISQCSymbol_Event.DropCursorUTC { add { add_DropCursorUTC(value); } remove { remove_DropCursorUTC(value); } }
        event EPISQCSymbol_TimeRangeChangeUTCEventHandler EPISQCSymbol_Event.TimeRangeChangeUTC { add { add_TimeRangeChangeUTC(value); } remove { remove_TimeRangeChangeUTC(value); } }
        event EPISQCSymbol_CursorRemovedEventHandler EPISQCSymbol_Event.CursorRemoved { add { add_CursorRemoved(value); } remove { remove_CursorRemoved(value); } }

        /// <summary>
        /// Unadvises every sink helper still connected and lets go of the connection point.
        /// </summary>
        void Finalize()
        {
            // This is the same monitor that every add_ and remove_ method takes, so teardown
            // cannot interleave with a subscription or removal in progress.
            lock (this)
            {
                // The connection point is null before any subscription, after the last handler is
                // removed, or after an earlier teardown. A second Dispose call therefore returns
                // here without making any COM call.
                if (m_ConnectionPoint == null) return;
                // Each helper is unadvised with the cookie it received when it was advised. The
                // list may hold helpers for several different events.
                foreach (EPISQCSymbol_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing both fields returns the provider to its unsubscribed state. A later
                // add_ call then runs Init and looks up the connection point again.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
