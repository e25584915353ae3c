/*
 * COM sink object for ESymExtender that stores only the Advise cookie, which the provider reads in
 * Dispose to unregister it.
 */
namespace PBObjLib
{
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ESymExtender_SinkHelper : PBObjLib.ESymExtender
    {
        
        public int m_dwCookie;

        internal ESymExtender_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
