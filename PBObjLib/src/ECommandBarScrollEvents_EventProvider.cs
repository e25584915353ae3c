/*
 * Bridges .NET handlers of the command bar scroll events onto a COM connection point. The provider
 * holds the source object only through a weak reference. On the first handler added, it asks that
 * object for the connection point that matches a fixed interface ID. Each added handler gets its
 * own sink helper, advised separately with its own cookie and kept in a list. Removing a handler
 * unadvises its sink, and removing the last one releases the connection point so the next add runs
 * Init again; Dispose unadvises whatever sinks remain. Adds, removes and Dispose each run under a
 * lock on the provider.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace PBObjLib
{
    #region ECommandBarScrollEvents_EventProvider : ECommandBarScrollEvents_Event class

    internal sealed partial class ECommandBarScrollEvents_EventProvider : ECommandBarScrollEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM source object alive; its Target is read only
        /// in Init.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers currently advised, in the order they were added; null until Init and again
        /// after the last removal or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; each add calls Init whenever it finds this null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the event interface's connection point on the source object and starts an empty
        /// sink list; it is called only from an add accessor while the lock is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;

            // Interface ID of the outgoing event interface the sinks implement, built from its 16
            // bytes.
            Guid IID_PB = new Guid(new byte[] { 0x50, 0xD5, 0x5B, 0x87, 0xE2, 0x19, 
                0xD4, 0x11, 0x80, 0xFC, 0x00, 0xC0, 0x4F, 0x55, 0x6C, 0x75 });

            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).
                FindConnectionPoint(ref IID_PB, out pCP);

            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }
        public event ECommandBarScrollEvents_ScrollEventHandler Scroll { add
        {
            ECommandBarScrollEvents_SinkHelper EventSinkHelper;
            int dwCookie;

            // The lock keeps the Init check, Advise and the list update together, so two
            // concurrent adds cannot both run Init.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                // A fresh sink per handler, rather than one shared sink, gives each handler its
                // own cookie so it can be unadvised alone.
                EventSinkHelper = new ECommandBarScrollEvents_SinkHelper();

                m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
                // The cookie is kept on the sink so remove and Dispose can pass it to Unadvise
                // later.
                EventSinkHelper.m_dwCookie = dwCookie;
                EventSinkHelper.m_ScrollDelegate = value;

                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        remove
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Count is taken before any removal, so a value of 1 means the match below
                    // empties the list.
                    int iCount = m_aEventSinkHelpers.Count;

                    ECommandBarScrollEvents_SinkHelper EventSinkHelper;
                    for (int i = 0; i < iCount; i++)
                    {
                        EventSinkHelper = (ECommandBarScrollEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Sinks created by the EndScroll add have a null scroll delegate, so they
                        // are skipped. Only the first matching sink is removed, so a handler added
                        // twice needs two removes; a handler that was never added is ignored.
                        if ((EventSinkHelper.m_ScrollDelegate != null) &&
                            (EventSinkHelper.m_ScrollDelegate.Equals(value)))
                        {
                            // Returning right after RemoveAt keeps the loop from reading indexes
                            // shifted by the removal.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);

                            // With no sinks left, the connection point is released and both fields
                            // reset, so a later add calls Init again. Example: one Scroll and one
                            // EndScroll handler give iCount 2 on the first remove, so the
                            // connection point stays.
                            if (iCount <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        } }

        /// <summary>
        /// Works like the Scroll add, but the new sink carries only the end-scroll delegate.
        /// </summary>
        public event ECommandBarScrollEvents_EndScrollEventHandler EndScroll { add
        {
            ECommandBarScrollEvents_SinkHelper EventSinkHelper;
            int dwCookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                EventSinkHelper = new ECommandBarScrollEvents_SinkHelper();

                m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
                EventSinkHelper.m_dwCookie = dwCookie;
                EventSinkHelper.m_EndScrollDelegate = value;

                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        // Mirrors the Scroll remove, matching on the end-scroll delegate instead.
        remove
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iCount = m_aEventSinkHelpers.Count;

                    ECommandBarScrollEvents_SinkHelper EventSinkHelper;
                    for (int i = 0; i < iCount; i++)
                    {
                        EventSinkHelper = (ECommandBarScrollEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((EventSinkHelper.m_EndScrollDelegate != null) &&
                            (EventSinkHelper.m_EndScrollDelegate.Equals(value)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);

                            if (iCount <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        } }

        /// <summary>
        /// A_1 must implement IConnectionPointContainer or the cast throws here; no connection is
        /// made until the first handler is added.
        /// </summary>
        public ECommandBarScrollEvents_EventProvider(Object A_1)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1,
                false);
        }

        public void Dispose()
        {
            // Unadvises every sink still listed and releases the connection point.
            lock (this) if (m_ConnectionPoint != null)
            {
                foreach (ECommandBarScrollEvents_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            GC.SuppressFinalize(this);
        }
    }

    #endregion
}
