/*
 * Managed delegate, hidden from COM, matching ContextChanged's two out parameters so handlers can
 * subscribe to that event.
 */
using System.Runtime.InteropServices;

namespace PBObjLib
{
    [ComVisible(false)]
    public delegate void EContextHandlerEvents_ContextChangedEventHandler([MarshalAs(UnmanagedType.Interface)] out Display FromDisplay, [MarshalAs(UnmanagedType.Interface)] out ContextHandler FromContextHandler);
}
