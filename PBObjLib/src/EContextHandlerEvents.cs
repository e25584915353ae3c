/*
 * Declares a single-member IDispatch COM event interface whose ContextChanged callback, DispId 1,
 * yields a Display and a ContextHandler through out parameters marshaled as COM interface
 * pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    [Guid("B862614C-0A7C-48A1-BDEC-C1BAB4CF9584")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface EContextHandlerEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContextChanged([MarshalAs(UnmanagedType.Interface)] out Display FromDisplay, [MarshalAs(UnmanagedType.Interface)] out ContextHandler FromContextHandler);
    }
}
