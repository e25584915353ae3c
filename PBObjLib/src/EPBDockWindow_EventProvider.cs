/*
 * Connects .NET handlers of the dock window Show event to the source object's COM connection
 * point, using the same pattern as the command bar scroll provider. The connection point is looked
 * up lazily on the first add, through a weakly held container. Each handler gets its own advised
 * sink and cookie, kept in a list. Removing the last handler, or calling Dispose, unadvises and
 * releases the connection point. Adds, removes and Dispose each run under a lock on the provider.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace PBObjLib
{
    #region EPBDockWindow_EventProvider : EPBDockWindow_Event class

    internal sealed partial class EPBDockWindow_EventProvider : EPBDockWindow_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the source object; only Init reads its Target.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;

            // Interface ID of the dock window event interface, built from its 16 bytes.
            Guid IID_PB = new Guid(new byte[] { 0xDA, 0xCE, 0x9D, 0x08, 0x83, 0xD9,
                0x2F, 0x46, 0x8d, 0x8d, 0x55, 0xBB, 0x15, 0x0A, 0x7D, 0xB1 });

            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).
                FindConnectionPoint(ref IID_PB, out pCP);

            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event EPBDockWindow_ShowEventHandler Show { add
        {
            EPBDockWindow_SinkHelper EventSinkHelper;
            int dwCookie;

            lock (this)
            {
                // Null both before the first add and after the last remove, so the connection is
                // rebuilt on demand.
                if (m_ConnectionPoint == null)
                    Init();

                EventSinkHelper = new EPBDockWindow_SinkHelper();

                m_ConnectionPoint.Advise(EventSinkHelper, out dwCookie);
                EventSinkHelper.m_dwCookie = dwCookie;
                EventSinkHelper.m_ShowDelegate = value;

                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }
        remove
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iCount = m_aEventSinkHelpers.Count;

                    EPBDockWindow_SinkHelper EventSinkHelper;
                    // Finds the first sink whose Show delegate equals value, then unadvises it by
                    // its cookie; no match leaves everything unchanged.
                    for (int i = 0; i < iCount; i++)
                    {
                        EventSinkHelper = (EPBDockWindow_SinkHelper)m_aEventSinkHelpers[i];
                        if ((EventSinkHelper.m_ShowDelegate != null) &&
                            (EventSinkHelper.m_ShowDelegate.Equals(value)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);

                            // iCount was read before RemoveAt, so 1 here means the list is now
                            // empty and the connection point can be released.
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
        /// The cast to IConnectionPointContainer throws right away if A_1 does not support
        /// connection points.
        /// </summary>
        public EPBDockWindow_EventProvider(Object A_1)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1,
                false);
        }

        public void Dispose()
        {
            // Unadvises every sink still listed and releases the connection point.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Each sink still listed is unadvised by its own cookie before the connection
                // point is released; if no handlers are connected, this block is skipped.
                foreach (EPBDockWindow_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            GC.SuppressFinalize(this);
        }
    }

    #endregion
}
