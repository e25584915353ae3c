/*
 * Connects .NET handlers for the plot control's events to the control's COM connection point. The
 * control is held only through a weak reference as an IConnectionPointContainer. The first add_
 * call for any event looks up one connection point by a fixed interface id. Every add_ call then
 * advises a fresh EXYPlot_SinkHelper that carries that one handler and records the returned
 * cookie. A remove_ call finds the first sink holding an equal handler and unadvises its cookie;
 * if that was the last sink, it releases the connection point so a later add_ looks it up again.
 * Dispose unadvises whatever is left, and all these methods lock on the provider instance that
 * owns this shared state.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace XYPlot
{
    internal sealed partial class EXYPlot_EventProvider : EXYPlot_Event, IDisposable
    {
        /// <summary>
        /// Held weakly, with trackResurrection false, so this provider does not by itself keep the
        /// control alive. Init reads Target, so the control must still be reachable whenever a
        /// connection has to be made: on first use, after the last sink was removed, or after
        /// Dispose.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one EXYPlot_SinkHelper per successful add_ call, in the order they were added. It
        /// is null before the first add_, after the last sink is removed and after Dispose, and it
        /// is set and cleared together with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. Every add_ method tests this field to decide whether Init must
        /// run, and remove_ methods and Dispose set it back to null when the sinks are gone.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Connects lazily: asks the container for its connection point and starts an empty sink
        /// list. It is called only from add_ methods, inside the lock, while m_ConnectionPoint is
        /// null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ConnectionPoint = null;
            // The array is passed to the Guid(byte[]) constructor, which requires exactly 16
            // bytes. The resulting interface id selects which outgoing interface's connection
            // point FindConnectionPoint returns.
            Guid g = new Guid(new byte[] {
                                              (byte) 0xed, 
                                              (byte) 0xd0, 
                                              (byte) 0x8c, 
                                              (byte) 90, 
                                              (byte) 0xc7, 
                                              (byte) 0x3f, 
                                              (byte) 0xfe, 
                                              (byte) 0x40, 
                                              (byte) 0xae, 
                                              (byte) 0x91, 
                                              (byte) 0x59, 
                                              (byte) 0xef, 
                                              (byte) 0xf8, 
                                              (byte) 0xab, 
                                              (byte) 0x26, 
                                              (byte) 0x9c});
            
            ((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out ConnectionPoint);
            // Assigned only after FindConnectionPoint returns. If the lookup throws, the field
            // stays null and the next add_ call tries Init again.
            m_ConnectionPoint = (IConnectionPoint) ConnectionPoint;
            // A new list is made on every Init. Init runs only while m_ConnectionPoint is null,
            // and that is when the previous list has been cleared as well.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers a click handler by advising a brand-new sink. Adding the same delegate twice
        /// creates two sinks with two cookies, and each needs its own remove_Click.
        /// </summary>
        public void add_Click(EXYPlot_ClickEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            // Locking on the provider serializes this call with the other add_ and remove_ methods
            // and with Dispose. Init therefore runs once per connected period, and the list is
            // never changed by two threads at once.
            lock (this)
            {
                // True on first use and again after the last sink was removed or Dispose ran; in
                // each of these cases Init reconnects first.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // A fresh sink per registration means sinks are never shared between handlers or
                // events.
                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // Advise hands the sink to the COM object and returns a cookie for this one
                // connection. If Advise throws, the method exits before the sink is listed, so the
                // list gains no entry.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                // The cookie is the only thing Unadvise accepts, so it is kept on the sink for
                // remove_Click and Dispose.
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_ClickDelegate = A_1;
                // Listed so that remove_Click can find the sink again by comparing its
                // m_ClickDelegate with the handler being removed.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Undoes one earlier add_Click for an equal delegate. Delegate equality compares target
        /// and method, so a new delegate built from the same method on the same object still
        /// matches.
        /// </summary>
        public void remove_Click(EXYPlot_ClickEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                // Null when nothing is registered for any event; removal then does nothing instead
                // of touching a missing list.
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read once before the loop. It stays correct because the loop ends
                    // with break right after the single RemoveAt.
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        // A null A_1 never matches, so removing null is a no-op. Only the first
                        // matching sink in insertion order goes: if handler h was added twice, one
                        // remove_Click leaves one sink still advised.
                        if (EventSinkHelper.m_ClickDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_ClickDelegate)))
                        {
                            // The sink leaves the list before Unadvise runs, so if Unadvise
                            // throws, the list already no longer refers to it.
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Count is the size before removal, so 1 means the list is now empty.
                            // Example: with one Click sink and one Move sink (Count 2), removing
                            // the click handler keeps the connection; removing the move handler
                            // later sees Count 1 and disconnects.
                            if (Count == 1)
                            {
                                // ReleaseComObject accepts only runtime callable wrappers and
                                // throws ArgumentException for other objects, which is why
                                // IsComObject is checked. A managed connection point is simply
                                // dropped.
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Clearing both fields returns the provider to its unconnected
                                // state, so the next add_ method of any event calls Init again.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_Click, but the handler goes into m_BeforeRightClickDelegate. This
        /// sink shares the connection point and the list with the sinks of every other event.
        /// </summary>
        public void add_BeforeRightClick(EXYPlot_BeforeRightClickEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                // Whichever event is subscribed first triggers the connection lookup; later
                // subscriptions to any event reuse it.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // Each registration gets its own cookie even when the same connection point
                // already serves other sinks.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_BeforeRightClickDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Compares only the m_BeforeRightClickDelegate field, which is the field
        /// add_BeforeRightClick sets, and removes at most one sink per call.
        /// </summary>
        public void remove_BeforeRightClick(EXYPlot_BeforeRightClickEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        // A null argument is rejected before Equals is reached, so no sink matches
                        // it.
                        if (EventSinkHelper.m_BeforeRightClickDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_BeforeRightClickDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // When the list becomes empty, this releases the shared connection
                            // point, even if it was first obtained by subscribing to a different
                            // event.
                            if (Count == 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            // Leaving right after the removal keeps Index and Count valid; a
                            // second equal handler stays registered.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a double-click handler through a new sink stored in m_BeforeDoubleClickDelegate;
        /// the cookie from Advise is kept on that sink.
        /// </summary>
        public void add_BeforeDoubleClick(EXYPlot_BeforeDoubleClickEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // The sink is advised before it is listed, so the list contains only sinks whose
                // Advise succeeded.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_BeforeDoubleClickDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose m_BeforeDoubleClickDelegate equals A_1, unadvising it by
        /// its own cookie.
        /// </summary>
        public void remove_BeforeDoubleClick(EXYPlot_BeforeDoubleClickEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_BeforeDoubleClickDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_BeforeDoubleClickDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Disconnects only when this was the one remaining sink; otherwise the
                            // connection point stays for the other listed sinks.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a move handler in m_MoveDelegate on a new advised sink, connecting first if
        /// needed.
        /// </summary>
        public void add_Move(EXYPlot_MoveEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // Cookie starts at 0 only to satisfy definite assignment; Advise overwrites it
                // through the out parameter.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_MoveDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes one sink registered by add_Move for an equal delegate; sinks of other events are
        /// not compared on this field.
        /// </summary>
        public void remove_Move(EXYPlot_MoveEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_MoveDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_MoveDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // With a single Move sink listed, Count is 1 here, so the connection
                            // point is released and the list dropped.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a before-delete handler in m_BeforeDeleteDelegate; every call adds one more
        /// advised connection.
        /// </summary>
        public void add_BeforeDelete(EXYPlot_BeforeDeleteEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // The delegate is stored after Advise has returned the cookie.
                EventSinkHelper.m_BeforeDeleteDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Finds and unadvises the first sink whose m_BeforeDeleteDelegate equals A_1; if nothing
        /// is registered or nothing matches, nothing changes.
        /// </summary>
        public void remove_BeforeDelete(EXYPlot_BeforeDeleteEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_BeforeDeleteDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_BeforeDeleteDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Count is the size before RemoveAt, so this branch runs when the list
                            // has just become empty.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a state-change handler on a new sink, storing it in m_StateChangedDelegate.
        /// </summary>
        public void add_StateChanged(EXYPlot_StateChangedEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                // Reconnects if a previous removal or Dispose released the connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_StateChangedDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes one add_StateChanged registration for an equal delegate, searching in insertion
        /// order.
        /// </summary>
        public void remove_StateChanged(EXYPlot_StateChangedEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_StateChangedDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_StateChangedDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            if (Count == 1)
                            {
                                // The IsComObject check keeps ReleaseComObject from receiving an
                                // object that is not a runtime callable wrapper.
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers a mouse-over handler in m_MouseOverDelegate through its own advised sink.
        /// </summary>
        public void add_MouseOver(EXYPlot_MouseOverEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // Advise may throw; the lock is still released by the lock statement, and the sink
                // is not listed.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_MouseOverDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose m_MouseOverDelegate equals A_1 and unadvises its cookie.
        /// </summary>
        public void remove_MouseOver(EXYPlot_MouseOverEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_MouseOverDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_MouseOverDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            if (Count == 1)
                            {
                                // Releases and forgets the shared connection point once no sinks
                                // are left.
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers a mouse-out handler in m_MouseOutDelegate on a new sink; adding it twice
        /// advises twice.
        /// </summary>
        public void add_MouseOut(EXYPlot_MouseOutEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                // Only this one handler field is assigned on the new sink.
                EventSinkHelper.m_MouseOutDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Undoes one add_MouseOut for an equal delegate; a null argument or an unknown delegate
        /// changes nothing.
        /// </summary>
        public void remove_MouseOut(EXYPlot_MouseOutEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_MouseOutDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_MouseOutDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Disconnects only when this removal empties the list.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a tooltip-text handler in m_ToolTipTextDelegate via a fresh advised sink.
        /// </summary>
        public void add_ToolTipText(EXYPlot_ToolTipTextEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // The returned cookie is what remove_ToolTipText and Dispose later pass to
                // Unadvise.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_ToolTipTextDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose m_ToolTipTextDelegate equals A_1; a sink added for the same
        /// handler under another event is not matched through this field.
        /// </summary>
        public void remove_ToolTipText(EXYPlot_ToolTipTextEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_ToolTipTextDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_ToolTipTextDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Count was taken before RemoveAt, so this branch runs only when this
                            // removal emptied the list.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a data-update handler in m_DataUpdateDelegate, connecting lazily on first use.
        /// </summary>
        public void add_DataUpdate(EXYPlot_DataUpdateEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // A separate Advise call is made for every registered handler rather than one per
                // event.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_DataUpdateDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes one sink holding a delegate equal to A_1 in m_DataUpdateDelegate.
        /// </summary>
        public void remove_DataUpdate(EXYPlot_DataUpdateEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_DataUpdateDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_DataUpdateDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // When this removal empties the list, the provider goes back to the
                            // unconnected state.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a data-refresh handler in m_DataRefreshDelegate on a new advised sink.
        /// </summary>
        public void add_DataRefresh(EXYPlot_DataRefreshEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // The sink is handed to the connection point here, before the sink is stored in
                // the list.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_DataRefreshDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose m_DataRefreshDelegate equals A_1 and unadvises it.
        /// </summary>
        public void remove_DataRefresh(EXYPlot_DataRefreshEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_DataRefreshDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_DataRefreshDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Disconnects after the last sink of any event is removed.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a drop-cursor handler in m_DropCursorDelegate through its own sink and cookie.
        /// </summary>
        public void add_DropCursor(EXYPlot_DropCursorEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // The cookie is unique to this sink's connection and is stored on the sink below.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_DropCursorDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Undoes the earliest add_DropCursor whose delegate equals A_1.
        /// </summary>
        public void remove_DropCursor(EXYPlot_DropCursorEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_DropCursorDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_DropCursorDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // This branch runs only when Count is 1, meaning the removed sink was
                            // the only entry.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a time-range-change handler in m_TimeRangeChangeDelegate on a fresh sink.
        /// </summary>
        public void add_TimeRangeChange(EXYPlot_TimeRangeChangeEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // Advise is made while the lock is held, so a concurrent remove_ call cannot
                // release the connection point mid-call.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_TimeRangeChangeDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes one sink whose m_TimeRangeChangeDelegate equals A_1; the UTC variant uses a
        /// separate field and method.
        /// </summary>
        public void remove_TimeRangeChange(EXYPlot_TimeRangeChangeEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_TimeRangeChangeDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_TimeRangeChangeDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Count is 1 only when the removed sink was the list's only entry.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a zoom handler in m_ZoomDelegate, advising a new sink.
        /// </summary>
        public void add_Zoom(EXYPlot_ZoomEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // Reuses the connection point that Init stored, whichever event created it.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_ZoomDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose m_ZoomDelegate equals A_1 and unadvises its cookie.
        /// </summary>
        public void remove_Zoom(EXYPlot_ZoomEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_ZoomDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_ZoomDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // An emptied list triggers the release of the connection point and the
                            // reset of both fields.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a tag time-range-change handler in m_TagTimeRangeChangeDelegate via a new
        /// sink.
        /// </summary>
        public void add_TagTimeRangeChange(EXYPlot_TagTimeRangeChangeEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // Each handler gets its own connection and cookie on the shared connection point.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_TagTimeRangeChangeDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes one add_TagTimeRangeChange registration for an equal delegate.
        /// </summary>
        public void remove_TagTimeRangeChange(EXYPlot_TagTimeRangeChangeEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_TagTimeRangeChangeDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_TagTimeRangeChangeDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // The release happens after Unadvise, so the last cookie is returned
                            // while the connection point is still held.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a UTC time-range-change handler in m_TimeRangeChangeUTCDelegate on its own
        /// sink.
        /// </summary>
        public void add_TimeRangeChangeUTC(EXYPlot_TimeRangeChangeUTCEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // Advise returns this sink's cookie through the out parameter.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_TimeRangeChangeUTCDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose m_TimeRangeChangeUTCDelegate equals A_1; handlers added
        /// through add_TimeRangeChange are not compared here.
        /// </summary>
        public void remove_TimeRangeChangeUTC(EXYPlot_TimeRangeChangeUTCEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_TimeRangeChangeUTCDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_TimeRangeChangeUTCDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Disconnects when the list held only this sink before removal.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a UTC tag time-range-change handler in m_TagTimeRangeChangeUTCDelegate,
        /// advising a new sink.
        /// </summary>
        public void add_TagTimeRangeChangeUTC(EXYPlot_TagTimeRangeChangeUTCEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // The connection point is non-null here, either from an earlier add_ call or from
                // the Init just above.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_TagTimeRangeChangeUTCDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Undoes one add_TagTimeRangeChangeUTC for an equal delegate; null never matches.
        /// </summary>
        public void remove_TagTimeRangeChangeUTC(EXYPlot_TagTimeRangeChangeUTCEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_TagTimeRangeChangeUTCDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_TagTimeRangeChangeUTCDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Removing the only listed sink releases the connection point for all
                            // events.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Registers a cursor-removed handler in m_CursorRemovedDelegate through a fresh advised
        /// sink.
        /// </summary>
        public void add_CursorRemoved(EXYPlot_CursorRemovedEventHandler A_1)
        {
            EXYPlot_SinkHelper EventSinkHelper;
            int Cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                EventSinkHelper = new EXYPlot_SinkHelper();
                Cookie = 0;
                // If this Advise throws, the list keeps its earlier entries and no sink is added.
                m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
                EventSinkHelper.m_dwCookie = Cookie;
                EventSinkHelper.m_CursorRemovedDelegate = A_1;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose m_CursorRemovedDelegate equals A_1, unadvising it by its
        /// cookie.
        /// </summary>
        public void remove_CursorRemoved(EXYPlot_CursorRemovedEventHandler A_1)
        {
            int Index;
            int Count;
            EXYPlot_SinkHelper EventSinkHelper;

            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; Index < Count; Index++)
                    {
                        EventSinkHelper = (EXYPlot_SinkHelper) m_aEventSinkHelpers[Index];

                        if (EventSinkHelper.m_CursorRemovedDelegate != null && 
                            (A_1 != null && A_1.Equals(EventSinkHelper.m_CursorRemovedDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                            
                            // Count is the size before RemoveAt; 1 means no sinks remain and the
                            // connection is released.
                            if (Count == 1)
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
        }

        /// <summary>
        /// Stores only a weak reference to the control; no connection is made until an add_ method
        /// runs. The cast throws InvalidCastException if A_1 does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public EXYPlot_EventProvider(Object A_1)
        {
            // The cast happens here, so an unsuitable object fails at construction rather than at
            // the first subscription.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) A_1, false);
        }

        /// <summary>
        /// A second call finds m_ConnectionPoint null and skips the block. An add_ call made after
        /// Dispose connects again through Init.
        /// </summary>
        public void Dispose()
        {
            // Unadvises every sink still listed and releases the connection point.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Cookies are unadvised in list order. The list is non-null here because it is set
                // and cleared together with m_ConnectionPoint.
                foreach (EXYPlot_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            // Runs whether or not a connection existed.
            GC.SuppressFinalize(this);
        }
    }
}
