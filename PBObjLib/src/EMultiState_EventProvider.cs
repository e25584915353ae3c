/*
 * Exposes the COM EMultiState connection point as the .NET DataUpdate event. Each added handler
 * gets its own EMultiState_SinkHelper, which is registered with the connection point via Advise
 * and kept in a list along with its cookie. The connection point is found lazily on the first add
 * and released when the last helper is removed or when Dispose runs, after which a later add looks
 * it up again. Add, remove and Dispose all lock on this, so they do not interleave.
 */
namespace PBObjLib
{
    internal sealed partial class EMultiState_EventProvider : EMultiState_Event, System.IDisposable
    {
        
        /// <summary>
        /// A weak reference, so the provider does not keep the source COM object alive; it is only
        /// read in Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One sink helper per added handler; null before the first add and after the last remove
        /// or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point of the event interface identified by the
        /// GUID below, then starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGuid = new System.Guid(new byte[] {
                        31, 
                        187, 
                        246, 
                        225, 
                        41, 
                        191, 
                        85, 
                        79, 
                        136, 
                        18, 
                        26, 
                        161, 
                        116, 
                        129, 
                        2, 
                        129});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event PBObjLib.EMultiState_DataUpdateEventHandler DataUpdate
        {
            add
            {
                PBObjLib.EMultiState_SinkHelper tempSink = null;
                int dwCookie = 0;
                bool __lockTaken = false;
                try
                {
                    // Monitor.Enter with the lockTaken flag lets the finally block release the
                    // lock only if it was actually acquired.
                    System.Threading.Monitor.Enter(this, ref __lockTaken);
                    // The connection point is null both before first use and after the last
                    // handler was removed, so this covers reconnecting too.
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSink = new PBObjLib.EMultiState_SinkHelper();
                    dwCookie = 0;
                    // Advise registers the new helper as a sink and yields the cookie that remove
                    // and Dispose pass to Unadvise.
                    m_ConnectionPoint.Advise(tempSink, out dwCookie);
                    tempSink.m_dwCookie = dwCookie;
                    tempSink.m_DataUpdateDelegate = value;
                    m_aEventSinkHelpers.Add(tempSink);
                }
                finally
                {
                    if (__lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removes only the first helper whose delegate equals value: adding handler H twice
            // makes two helpers with two cookies, and removing H once unadvises just the first
            // while the connection stays open.
            remove
            {
                bool __lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref __lockTaken);
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int tempCount = m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < tempCount))
                        {
                            for (
                            ; (i < tempCount); 
                            i = (i + 1))
                            {
                                PBObjLib.EMultiState_SinkHelper tempSink = ((PBObjLib.EMultiState_SinkHelper)(m_aEventSinkHelpers[i]));
                                if (((tempSink.m_DataUpdateDelegate != null) 
                                            && tempSink.m_DataUpdateDelegate.Equals(value)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(tempSink.m_dwCookie);
                                    // tempCount was read before RemoveAt, so 1 means the list is
                                    // now empty; the connection point is released and both fields
                                    // nulled so the next add runs Init again.
                                    if ((tempCount == 1))
                                    {
                                        if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                    }
                                    // Stops after one match; continuing would also read past the
                                    // end of the shortened list, because tempCount is not updated.
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (__lockTaken)
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// A_1 is cast to IConnectionPointContainer, so an object without that interface throws
        /// InvalidCastException here; false makes it a short weak reference.
        /// </summary>
        public EMultiState_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        public void Dispose()
        {
            // Does at once the cleanup a finalizer would do: unadvises every sink still listed and
            // releases the connection point.
            lock (this) if (m_ConnectionPoint != null)
            {
                foreach (PBObjLib.EMultiState_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            // Prevents a finalizer from running for this provider after the cleanup above.
            System.GC.SuppressFinalize(this);
        }
    }
}
