/*
 * COM sink for EMultiState: DataUpdate forwards to m_DataUpdateDelegate when one is set, and
 * m_dwCookie records the Advise token the provider uses to unregister it.
 */
namespace PBObjLib
{
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class EMultiState_SinkHelper : PBObjLib.EMultiState
    {
        
        public int m_dwCookie;
        
        public PBObjLib.EMultiState_DataUpdateEventHandler m_DataUpdateDelegate;

        /// <summary>
        /// No arguments are passed, so handlers learn only that an update happened.
        /// </summary>
        public void DataUpdate()
        {
            if ((m_DataUpdateDelegate != null))
            {
                m_DataUpdateDelegate();
            }
        }

        internal EMultiState_SinkHelper()
        {
            m_dwCookie = 0;
            m_DataUpdateDelegate = null;
        }
    }
}
