/*
 * Holds the connection to the COM ESymExtender event source through a weak reference to the
 * container, a lazily found connection point and a list of ESymExtender_SinkHelper objects. Init
 * finds the connection point for the interface GUID below and creates an empty list. Dispose,
 * under a lock on this, unadvises each listed helper by its cookie, releases the connection point
 * and clears both fields.
 */
namespace PBObjLib
{
    internal sealed partial class ESymExtender_EventProvider : ESymExtender_Event, System.IDisposable
    {
        
        private System.WeakReference m_wkConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The container is read through the weak reference and cast each time, and the result
        /// replaces any previously found connection point.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGuid = new System.Guid(new byte[] {
                        145, 
                        165, 
                        43, 
                        15, 
                        88, 
                        7, 
                        209, 
                        17, 
                        170, 
                        152, 
                        0, 
                        160, 
                        201, 
                        35, 
                        105, 
                        59});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// A_1 must implement IConnectionPointContainer or the cast throws; the reference is weak,
        /// so the provider does not keep A_1 alive.
        /// </summary>
        public ESymExtender_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        public void Dispose()
        {
            // Does at once the cleanup a finalizer would do: unadvises every sink still listed and
            // releases the connection point.
            lock (this) if (m_ConnectionPoint != null)
            {
                foreach (PBObjLib.ESymExtender_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            // Runs even when no connection point was open, so finalization is suppressed in every
            // case.
            System.GC.SuppressFinalize(this);
        }
    }
}
