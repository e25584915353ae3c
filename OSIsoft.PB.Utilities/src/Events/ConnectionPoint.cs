/*
 * Subscribes a sink object to COM events of a source object through its IConnectionPointContainer,
 * for the event interface identified by a type's GUID. The constructor advises at once. m_iCookie
 * holds the registration and is -1 whenever the sink is not advised; Advise and UnAdvise use it to
 * switch the subscription. Dispose unadvises, releases the connection point and marks the object,
 * after which Advise and UnAdvise throw ObjectDisposedException.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace OSIsoft.PB.Utilities.Events
{
	/// 
	/// General Connection Point Implementation (IUnknown)

    /// - uses late bind InterfaceType

    /// 
	public class ConnectionPoint : IDisposable
    {
        /// 
        /// Constructor

        /// 
        /// Our reference object  (IUnknown - ComObject)
        /// The object this connection point implements.
        /// The interface to connect the events to.
        public ConnectionPoint( object IUnknown, object oConnectionPC, System.Type InterfaceType )
        {
            // A source that is not a connection point container leaves m_icp null, so every later
            // call does nothing.
            IConnectionPointContainer icpc = IUnknown as IConnectionPointContainer;

            if (icpc != null)
            {
                m_IID_IEvents = InterfaceType.GUID;
                m_oEventClass = oConnectionPC;

                icpc.FindConnectionPoint(ref m_IID_IEvents, out m_icp);

                if (m_icp != null)
                {
                    // The cookie returned here is needed to unadvise later.
                    m_icp.Advise(m_oEventClass, out m_iCookie);
                }
            }
        }
        ~ConnectionPoint()
        { 
            // The finalizer runs the same cleanup when Dispose was never called.
            this.Dispose(); 
        }

        #region IComponentConnectionPoints Members

        public void Advise()
        {
            if (!m_bDisposed)
            {
                try
                {
                    // Skipped when already advised, so calling Advise twice registers only once;
                    // exceptions are swallowed.
                    if (m_icp != null && m_iCookie == -1 && m_oEventClass != null)
                    {
                        m_icp.Advise(m_oEventClass, out m_iCookie);
                    }
                }
                catch (System.Exception) { }
            }
            else
            {
                throw new ObjectDisposedException(this.ToString());
            }
        }

        public void UnAdvise()
        {
            if (!m_bDisposed)
            {
                try
                {
                    if (m_icp != null && m_iCookie != -1 && m_oEventClass != null)
                    {
                        m_icp.Unadvise(m_iCookie);
                        // Reset so that a later Advise can register again.
                        m_iCookie = -1;
                    }
                }
                catch (System.Exception) { }
            }
            else
            {
                throw new ObjectDisposedException(this.ToString());
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// UnAdvise runs before the release because it needs m_icp. m_bDisposed is set afterwards,
        /// because UnAdvise throws once it is set. Errors during cleanup are swallowed, and the
        /// object is still marked disposed.
        /// </summary>
        public void Dispose()
        {
            if (!m_bDisposed)
            {
                try
                {
                    if (m_iCookie != -1)
                    {
                        this.UnAdvise();
                    }

                    if (m_icp != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_icp);
                        m_icp = null;
                    }

                    m_oEventClass = null;
                }
                catch (System.Exception) { }

                m_bDisposed = true;
                GC.SuppressFinalize(this);
            }
        }

        #endregion

        /// <summary>
        /// -1 means not advised.
        /// </summary>
        int m_iCookie = -1;
        bool m_bDisposed = false;
        object m_oEventClass;
        Guid m_IID_IEvents;
        //  IComponentConnectionPoint Implementation (generic COM)
        IConnectionPoint m_icp;
    }
}
