/*
 * Sink objects that the COM event source calls back into. Each method forwards the call to its
 * stored delegate if one is set, and each sink keeps the Advise cookie its event provider needs to
 * disconnect it.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PBObjLib
{
    [TypeLibType(TypeLibTypeFlags.FHidden),
    ClassInterface(ClassInterfaceType.None)]
    public sealed class ECommandBarScrollEvents_SinkHelper : ECommandBarScrollEvents
    {
        /// <summary>
        /// A sink created by the provider holds only one of these two delegates, so calls to the
        /// other method do nothing.
        /// </summary>
        public ECommandBarScrollEvents_ScrollEventHandler m_ScrollDelegate;
        public ECommandBarScrollEvents_EndScrollEventHandler m_EndScrollDelegate;
        public int m_dwCookie;

        /// <summary>
        /// A_3 is passed by ref, so a change the handler makes to it goes back to the caller.
        /// </summary>
        public void Scroll(PBCommandBarScroll A_1, pbScrollType A_2, ref bool A_3)
        {
            if (m_ScrollDelegate != null)
                m_ScrollDelegate(A_1, A_2, ref A_3);
        }

        public void EndScroll(PBCommandBarScroll A_1)
        {
            if (m_EndScrollDelegate != null)
                m_EndScrollDelegate(A_1);
        }

        internal ECommandBarScrollEvents_SinkHelper() : base()
        {
            m_dwCookie = 0;
            m_ScrollDelegate = null;
            m_EndScrollDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden),
    ClassInterface(ClassInterfaceType.None)]
    public sealed class EPBDockWindow_SinkHelper : EPBDockWindow
    {
        /// <summary>
        /// Set by the dock window provider after Advise; m_dwCookie identifies this sink's
        /// connection for Unadvise.
        /// </summary>
        public EPBDockWindow_ShowEventHandler m_ShowDelegate;
        public int m_dwCookie;

        public void Show(bool A_1, bool A_2)
        {
            if (m_ShowDelegate != null)
                m_ShowDelegate(A_1, A_2);
        }

        internal EPBDockWindow_SinkHelper()
            : base()
        {
            m_dwCookie = 0;
            m_ShowDelegate = null;
        }
    }
}
