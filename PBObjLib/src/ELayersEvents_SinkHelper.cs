/*
 * Adapts the COM ELayersEvents callbacks to .NET delegates: an event provider can create one of
 * these, set one delegate field and hand the object to a connection point, which then calls the
 * interface methods. Each method forwards its arguments to the matching delegate field and does
 * nothing when that field is null, so one helper can serve a single event while ignoring the rest.
 * The Before methods pass their bool by reference so a handler's change reaches the caller, and
 * m_dwCookie holds the registration token needed to detach the helper again.
 */
namespace PBObjLib
{
    /// <summary>
    /// FHidden keeps the class out of type-library listings, and ClassInterfaceType.None means COM
    /// sees only the ELayersEvents interface it implements, not a generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ELayersEvents_SinkHelper : PBObjLib.ELayersEvents
    {
        
        /// <summary>
        /// Delegate fields are public so the code that creates the helper can assign the handler
        /// directly; a field left null makes its method a no-op.
        /// </summary>
        public PBObjLib.ELayersEvents_BeforeDeleteEventHandler m_BeforeDeleteDelegate;

        public PBObjLib.ELayersEvents_AfterDeleteEventHandler m_AfterDeleteDelegate;

        public PBObjLib.ELayersEvents_BeforeNewEventHandler m_BeforeNewDelegate;

        public PBObjLib.ELayersEvents_AfterNewEventHandler m_AfterNewDelegate;

        public PBObjLib.ELayersEvents_BeforeMoveEventHandler m_BeforeMoveDelegate;

        public PBObjLib.ELayersEvents_AfterMoveEventHandler m_AfterMoveDelegate;

        public PBObjLib.ELayersEvents_BeforeNewSymbolEventHandler m_BeforeNewSymbolDelegate;

        public PBObjLib.ELayersEvents_AfterNewSymbolEventHandler m_AfterNewSymbolDelegate;

        public PBObjLib.ELayersEvents_BeforeSymbolDeleteEventHandler m_BeforeSymbolDeleteDelegate;

        public PBObjLib.ELayersEvents_AfterSymbolDeleteEventHandler m_AfterSymbolDeleteDelegate;

        public PBObjLib.ELayersEvents_BeforeActiveStateChangeEventHandler m_BeforeActiveStateChangeDelegate;

        public PBObjLib.ELayersEvents_AfterActiveStateChangeEventHandler m_AfterActiveStateChangeDelegate;

        public PBObjLib.ELayersEvents_RenameEventHandler m_RenameDelegate;

        /// <summary>
        /// Token returned by IConnectionPoint.Advise for this helper; Unadvise needs the same value
        /// to detach it, and it stays 0 until registration.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A_2 is passed by ref, so any value the handler assigns flows back to whoever raised
        /// BeforeDelete; with no handler the flag is returned unchanged.
        /// </summary>
        public void BeforeDelete(PBObjLib.Layer A_1, ref bool A_2)
        {
            if ((m_BeforeDeleteDelegate != null))
            {
                m_BeforeDeleteDelegate(A_1, ref A_2);
            }
        }

        public void AfterDelete(PBObjLib.Layer A_1)
        {
            if ((m_AfterDeleteDelegate != null))
            {
                m_AfterDeleteDelegate(A_1);
            }
        }

        public void BeforeNew(PBObjLib.Layer A_1, ref bool A_2)
        {
            if ((m_BeforeNewDelegate != null))
            {
                m_BeforeNewDelegate(A_1, ref A_2);
            }
        }

        public void AfterNew(PBObjLib.Layer A_1)
        {
            if ((m_AfterNewDelegate != null))
            {
                m_AfterNewDelegate(A_1);
            }
        }

        public void BeforeMove(PBObjLib.Layer A_1, ref bool A_2)
        {
            if ((m_BeforeMoveDelegate != null))
            {
                m_BeforeMoveDelegate(A_1, ref A_2);
            }
        }

        public void AfterMove(PBObjLib.Layer A_1)
        {
            if ((m_AfterMoveDelegate != null))
            {
                m_AfterMoveDelegate(A_1);
            }
        }

        public void BeforeNewSymbol(PBObjLib.Symbol A_1, ref bool A_2)
        {
            if ((m_BeforeNewSymbolDelegate != null))
            {
                m_BeforeNewSymbolDelegate(A_1, ref A_2);
            }
        }

        /// <summary>
        /// Unlike the Before methods, the After methods have no ref flag and only report the object
        /// involved.
        /// </summary>
        public void AfterNewSymbol(PBObjLib.Symbol A_1)
        {
            if ((m_AfterNewSymbolDelegate != null))
            {
                m_AfterNewSymbolDelegate(A_1);
            }
        }

        public void BeforeSymbolDelete(PBObjLib.Symbol A_1, ref bool A_2)
        {
            if ((m_BeforeSymbolDeleteDelegate != null))
            {
                m_BeforeSymbolDeleteDelegate(A_1, ref A_2);
            }
        }

        public void AfterSymbolDelete(PBObjLib.Symbol A_1)
        {
            if ((m_AfterSymbolDeleteDelegate != null))
            {
                m_AfterSymbolDeleteDelegate(A_1);
            }
        }

        public void BeforeActiveStateChange(PBObjLib.Layer A_1, ref bool A_2)
        {
            if ((m_BeforeActiveStateChangeDelegate != null))
            {
                m_BeforeActiveStateChangeDelegate(A_1, ref A_2);
            }
        }

        public void AfterActiveStateChange(PBObjLib.Layer A_1)
        {
            if ((m_AfterActiveStateChangeDelegate != null))
            {
                m_AfterActiveStateChangeDelegate(A_1);
            }
        }

        /// <summary>
        /// Both strings are forwarded unchanged and in the same order they arrive.
        /// </summary>
        public void Rename(PBObjLib.Layer A_1, string A_2, string A_3)
        {
            if ((m_RenameDelegate != null))
            {
                m_RenameDelegate(A_1, A_2, A_3);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers; all handlers start null, so
        /// every callback is ignored until a field is set.
        /// </summary>
        internal ELayersEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_BeforeDeleteDelegate = null;
            m_AfterDeleteDelegate = null;
            m_BeforeNewDelegate = null;
            m_AfterNewDelegate = null;
            m_BeforeMoveDelegate = null;
            m_AfterMoveDelegate = null;
            m_BeforeNewSymbolDelegate = null;
            m_AfterNewSymbolDelegate = null;
            m_BeforeSymbolDeleteDelegate = null;
            m_AfterSymbolDeleteDelegate = null;
            m_BeforeActiveStateChangeDelegate = null;
            m_AfterActiveStateChangeDelegate = null;
            m_RenameDelegate = null;
        }
    }
}
