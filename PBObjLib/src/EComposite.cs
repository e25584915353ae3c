/*
 * Declares an IDispatch-only COM interface that is imported from an existing type library and
 * flagged there as hidden and dispatchable. The runtime therefore reaches its members by DispId
 * rather than by vtable slot. Every method is a void callback. Those with a ref bool, and
 * ToolTipText with its ref string, let the implementer hand a changed value back to the caller,
 * while pointer positions arrive as plain ints.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    [Guid("44B153F0-472D-11D1-8F07-00AA00B74348")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface EComposite
    {
        /// <summary>
        /// Calls are matched by these DispIds, not by declaration order, so keep each number when
        /// reordering; Click uses 6, and no member uses 3.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click([In] int lvarX, [In] int lvarY);

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeRightClick([In][Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeDoubleClick([In][Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Move();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeDelete([In][Out] ref bool bCancelDefault);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StateChanged([In][Out] ref bool bCancelDefault);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseOver();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseOut();

        /// <summary>
        /// The string is marshaled as a BSTR in both directions, so a value assigned here reaches
        /// the caller.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ToolTipText([In][Out][MarshalAs(UnmanagedType.BStr)] ref string ToolTip);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TimeRangeChange([MarshalAs(UnmanagedType.BStr), In] string StartTime, [MarshalAs(UnmanagedType.BStr), In] string EndTime);
    }
}
