/*
 * Bridges .NET event subscriptions to COM connection-point events. Each add_ method creates a sink
 * helper, advises it on a connection point obtained from a container held through a weak
 * reference, and keeps the helper together with its Advise cookie. Each remove_ method finds the
 * first helper whose matching delegate field equals the handler, unadvises it and drops it from
 * the list. Init creates the connection point and the helper list lazily on the first add, and
 * both are released when the last helper in the list is removed, so a later add starts over. Every
 * add_ and remove_ method locks this instance, so they all share one critical section.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Resources;

namespace SQCSymbol
{
    internal sealed partial class EPISQCSymbol_EventProvider : EPISQCSymbol_Event, IDisposable
    {
        // the weak pointer to the connection point container
        private WeakReference m_wkConnectionPointContainer;

        // the cached event sinks we have to call Advise() on
        private ArrayList m_aEventSinkHelpers;

        // the connection point on which we maintain all our event sinks
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the event connection point on the container and creates an empty helper list.
        /// It is only reached from add_ methods while they hold the lock, and only when
        /// m_ConnectionPoint is null. That happens on the first subscription and again after the
        /// last removal has cleared both fields. The container must still be alive, because the
        /// weak reference's Target is cast and called without a null check.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pICP;
            // The container picks the connection point by this interface ID, so every sink later
            // passed to Advise on it receives calls of that one outgoing interface.
            Guid IID_ISQCSymbolEvent = new Guid("9932d306-87c7-11d3-b148-00104b2d6c85");
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref IID_ISQCSymbolEvent, out pICP);
            m_ConnectionPoint = (IConnectionPoint)pICP;
            // A new list starts each connection cycle. The previous list was only dropped after
            // its last remaining helper had been unadvised.
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Subscribes a Click handler by giving it its own sink helper and its own Advise cookie,
        /// under the instance lock. Adding the same delegate twice creates two helpers and two
        /// advises, so it takes two remove_Click calls to undo. If Advise throws, the helper is
        /// never added to the list.
        /// </summary>
        public void add_Click(EPISQCSymbol_ClickEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                // The ref overload sets bSuccess to true only once the lock is actually held. This
                // lock on the instance is shared with every other add_ and remove_ method, so
                // subscriptions to different events are also serialized.
                System.Threading.Monitor.Enter(this, ref bSuccess);
                // Lazy setup: the first subscription of any event, or the first one after the list
                // was emptied, finds the connection point and creates the list.
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                // Advise registers the helper with the COM source and returns the cookie that
                // Unadvise needs later. The cookie is stored on the helper because the remove_
                // method has no other way to reach it.
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_ClickDelegate = A_1;
                // The list is the only record of live advises, and the remove_ methods scan it to
                // find the cookie that belongs to a handler.
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                // The lock is exited only when Enter reported that it was taken, so an exception
                // thrown before the lock was acquired does not lead to exiting a monitor that is
                // not held.
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Unsubscribes a Click handler by scanning the helper list in insertion order for the
        /// first helper whose Click delegate equals A_1. Helpers added for other events have a null
        /// Click field and are skipped. A handler that was never added does nothing, and neither
        /// does a call made after the list was cleared. At most one helper is removed per call.
        /// </summary>
        public void remove_Click(EPISQCSymbol_ClickEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                // The list is null when no add has run yet, or after the last helper was removed;
                // in both cases there is nothing to unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    // c is the count before any removal. It is read only once, which is enough
                    // because the loop breaks right after its single removal.
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check is needed because each helper carries only the delegate
                        // of the event it was added for. Delegate.Equals compares target and
                        // method, so a distinct but equal delegate instance also matches. Passing
                        // null matches nothing.
                        if ((ES.m_ClickDelegate != null) && ES.m_ClickDelegate.Equals(A_1))
                        {
                            // The helper leaves the list before Unadvise is called. If Unadvise
                            // throws, the helper is already gone from the list, and the exception
                            // passes through the finally block, which still releases the lock.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The stored cookie tells the source which Advise to cancel; after
                            // this call the source stops calling this helper.
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            // c counts the helpers of every event kind, not only Click ones, so a
                            // value of 1 means this was the only helper and the list is now empty.
                            // Example: with Click and Move subscribed, c = 2 here, so the
                            // connection point is kept for the Move helper. Removing Move
                            // afterwards sees c = 1 and tears everything down.
                            if (c <= 1)
                            {
                                // Releases the runtime wrapper's reference on the COM connection
                                // point. The IsComObject check keeps ReleaseComObject from being
                                // given a plain managed object, which it rejects with an
                                // exception.
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing both fields returns the provider to its state after
                                // construction, so the next add_ call runs Init again.
                                m_aEventSinkHelpers = null;
                            }
                            // The loop stops at the first match. A handler added twice stays
                            // subscribed once, and the indices after i have already shifted down.
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes a BeforeRightClick handler with its own helper and cookie. The helper's other
        /// delegate fields stay null, which lets the remove_ methods for other events skip it.
        /// </summary>
        public void add_BeforeRightClick(EPISQCSymbol_BeforeRightClickEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_BeforeRightClickDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Removes the first helper whose BeforeRightClick delegate equals A_1. Example: two
        /// subscriptions of the same handler create two helpers, and one call unadvises the first
        /// while the second stays subscribed.
        /// </summary>
        public void remove_BeforeRightClick(EPISQCSymbol_BeforeRightClickEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_BeforeRightClickDelegate != null) && ES.m_BeforeRightClickDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            // Teardown happens only when this was the last helper of any event
                            // kind, not merely the last BeforeRightClick helper.
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Init runs here only if this is the first subscription since construction, or since the
        /// list was last emptied by a remove_ method.
        /// </summary>
        public void add_BeforeDoubleClick(EPISQCSymbol_BeforeDoubleClickEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_BeforeDoubleClickDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Works like remove_Click but compares the BeforeDoubleClick field. Passing a null handler
        /// is a no-op, because the non-null field's Equals(null) returns false for every helper.
        /// </summary>
        public void remove_BeforeDoubleClick(EPISQCSymbol_BeforeDoubleClickEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_BeforeDoubleClickDelegate != null) && ES.m_BeforeDoubleClickDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                // Releases the connection point only after its last advise has
                                // been cancelled on the line above.
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Each call adds one list entry and one advise on the shared connection point. After three
        /// add_Move calls the list holds three helpers with three separate cookies.
        /// </summary>
        public void add_Move(EPISQCSymbol_MoveEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_MoveDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// The cookie saved on the matched helper is what gets unadvised. A Move handler therefore
        /// has to be removed through this method, because the other remove_ methods only compare
        /// their own delegate field.
        /// </summary>
        public void remove_Move(EPISQCSymbol_MoveEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_MoveDelegate != null) && ES.m_MoveDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            // Example: with a single Move helper left and nothing else subscribed,
                            // c = 1, so the connection point is released and both fields are
                            // cleared.
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// If the container behind the weak reference has already been collected at the first add,
        /// Init throws on the null Target and nothing is advised.
        /// </summary>
        public void add_BeforeDelete(EPISQCSymbol_BeforeDeleteEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_BeforeDeleteDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// The scan, the unadvise and any teardown all run under the same instance lock as the add_
        /// methods. Because of that, an add on another thread cannot run between clearing
        /// m_ConnectionPoint and clearing the list.
        /// </summary>
        public void remove_BeforeDelete(EPISQCSymbol_BeforeDeleteEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_BeforeDeleteDelegate != null) && ES.m_BeforeDeleteDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// The lock is held across the COM Advise call, so another thread adding or removing any
        /// handler on this provider waits until Advise returns.
        /// </summary>
        public void add_DataUpdate(EPISQCSymbol_DataUpdateEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_DataUpdateDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Scans in the order handlers were added, so a DataUpdate helper is found even when
        /// helpers for other events come before it in the list.
        /// </summary>
        public void remove_DataUpdate(EPISQCSymbol_DataUpdateEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_DataUpdateDelegate != null) && ES.m_DataUpdateDelegate.Equals(A_1))
                        {
                            // RemoveAt shifts the later entries down by one index. The break that
                            // follows keeps the loop, which still uses the old count c, from
                            // reading past the new end.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Advise returns the cookie through an out int, so it goes into a local first and is then
        /// copied to the helper for the later Unadvise.
        /// </summary>
        public void add_DataRefresh(EPISQCSymbol_DataRefreshEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_DataRefreshDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Removes the first helper whose DataRefresh delegate equals A_1 and cancels its advise,
        /// following the same rules as remove_Click.
        /// </summary>
        public void remove_DataRefresh(EPISQCSymbol_DataRefreshEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_DataRefreshDelegate != null) && ES.m_DataRefreshDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            // Example: with helpers for DataRefresh and Zoom, c = 2 here. Removing
                            // DataRefresh keeps the connection point, and the Zoom helper stays
                            // advised on it.
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Creates a separate sink for the DropCursor handler, so its advise can be cancelled on
        /// its own without touching handlers of other events.
        /// </summary>
        public void add_DropCursor(EPISQCSymbol_DropCursorEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_DropCursorDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Finds the DropCursor helper for A_1 and unadvises it. An unmatched handler leaves the
        /// list and the connection point unchanged.
        /// </summary>
        public void remove_DropCursor(EPISQCSymbol_DropCursorEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_DropCursorDelegate != null) && ES.m_DropCursorDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes a TimeRangeChange handler. A failure in Init or Advise propagates to the
        /// caller after the lock is released, and the list is left unchanged.
        /// </summary>
        public void add_TimeRangeChange(EPISQCSymbol_TimeRangeChangeEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_TimeRangeChangeDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Matches on the TimeRangeChange field only, so removing a handler that was subscribed to
        /// TimeRangeChangeUTC instead has no effect here.
        /// </summary>
        public void remove_TimeRangeChange(EPISQCSymbol_TimeRangeChangeEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_TimeRangeChangeDelegate != null) && ES.m_TimeRangeChangeDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes a Zoom handler through a new helper that is advised on the shared connection
        /// point.
        /// </summary>
        public void add_Zoom(EPISQCSymbol_ZoomEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_ZoomDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Removes at most one Zoom helper per call. Subscribing the same handler n times needs n
        /// calls to remove it completely.
        /// </summary>
        public void remove_Zoom(EPISQCSymbol_ZoomEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_ZoomDelegate != null) && ES.m_ZoomDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes a DefinitionChange handler. Init runs first when no connection point is held.
        /// </summary>
        public void add_DefinitionChange(EPISQCSymbol_DefinitionChangeEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_DefinitionChangeDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Removes the first DefinitionChange helper equal to A_1. Once the list is null, a later
        /// call does nothing until another add_ method recreates it.
        /// </summary>
        public void remove_DefinitionChange(EPISQCSymbol_DefinitionChangeEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_DefinitionChangeDelegate != null) && ES.m_DefinitionChangeDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes an Alarm handler; its cookie is kept on the helper so remove_Alarm can
        /// unadvise exactly this subscription.
        /// </summary>
        public void add_Alarm(EPISQCSymbol_AlarmEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_AlarmDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Finds the Alarm helper for A_1, takes it out of the list and cancels its advise. The
        /// last removal of any kind releases the connection point.
        /// </summary>
        public void remove_Alarm(EPISQCSymbol_AlarmEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_AlarmDelegate != null) && ES.m_AlarmDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes a LimitChange handler with its own helper and cookie under the instance lock.
        /// </summary>
        public void add_LimitChange(EPISQCSymbol_LimitChangeEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_LimitChangeDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Removes the first helper whose LimitChange delegate equals A_1. Helpers for all other
        /// events keep their advises.
        /// </summary>
        public void remove_LimitChange(EPISQCSymbol_LimitChangeEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_LimitChangeDelegate != null) && ES.m_LimitChangeDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes a DropCursorUTC handler. It gets its own helper, separate from any DropCursor
        /// subscription of the same handler.
        /// </summary>
        public void add_DropCursorUTC(EPISQCSymbol_DropCursorUTCEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_DropCursorUTCDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Compares only the DropCursorUTC field, so a DropCursor subscription of the same delegate
        /// stays advised.
        /// </summary>
        public void remove_DropCursorUTC(EPISQCSymbol_DropCursorUTCEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_DropCursorUTCDelegate != null) && ES.m_DropCursorUTCDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes a TimeRangeChangeUTC handler; adding it when the list is null recreates the
        /// connection point and the list through Init.
        /// </summary>
        public void add_TimeRangeChangeUTC(EPISQCSymbol_TimeRangeChangeUTCEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_TimeRangeChangeUTCDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Removes the first TimeRangeChangeUTC helper whose delegate equals A_1 and unadvises its
        /// cookie.
        /// </summary>
        public void remove_TimeRangeChangeUTC(EPISQCSymbol_TimeRangeChangeUTCEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_TimeRangeChangeUTCDelegate != null) && ES.m_TimeRangeChangeUTCDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Subscribes a CursorRemoved handler through a new helper that is advised on the shared
        /// connection point.
        /// </summary>
        public void add_CursorRemoved(EPISQCSymbol_CursorRemovedEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_ConnectionPoint == null) { Init(); }
                EPISQCSymbol_SinkHelper ES = new EPISQCSymbol_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(ES, out iCookie);
                ES.m_dwCookie = iCookie;
                ES.m_CursorRemovedDelegate = A_1;
                m_aEventSinkHelpers.Add(ES);
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }

        /// <summary>
        /// Removes the first CursorRemoved helper equal to A_1. Example: if it is the only helper,
        /// c = 1, so the connection point is released and the next add calls Init again.
        /// </summary>
        public void remove_CursorRemoved(EPISQCSymbol_CursorRemovedEventHandler A_1)
        {
            bool bSuccess = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref bSuccess);
                if (m_aEventSinkHelpers != null)
                {
                    int i;
                    int c = m_aEventSinkHelpers.Count;
                    for (i = 0; i < c; i++)
                    {
                        EPISQCSymbol_SinkHelper ES = (EPISQCSymbol_SinkHelper)m_aEventSinkHelpers[i];
                        if ((ES.m_CursorRemovedDelegate != null) && ES.m_CursorRemovedDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(ES.m_dwCookie);
                            if (c <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (bSuccess) { System.Threading.Monitor.Exit(this); }
            }
        }
        /// <summary>
        /// Keeps the source only through a weak reference with trackResurrection false, so the
        /// provider does not keep the container alive. The cast throws InvalidCastException if A_1
        /// does not implement IConnectionPointContainer. Nothing is looked up or advised until the
        /// first add_ call.
        /// </summary>
        public EPISQCSymbol_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
        }
        /// <summary>
        /// Calls Finalize and then SuppressFinalize. SuppressFinalize tells the garbage collector
        /// not to run a finalizer for this object after an explicit Dispose.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
