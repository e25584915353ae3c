/*
 * Declares, for COM interop, the events an XY plot object reports: clicks and hover, moves,
 * deletes, state changes, tooltips, data updates and refreshes, cursor drops and removals, zooms,
 * and time-range changes for the whole plot or for one tag. Calls reach it only through IDispatch
 * by DispId, so each DispId must match the type library, while the order of declaration does not
 * matter. Events with an [In, Out] ref argument hand a value back to whatever raised them, and
 * each event has a delegate type below with the same signature.
 */
namespace XYPlot
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime supplies no body; the GUID binds this declaration to the COM
    /// interface with that identifier, so changing it breaks the match.
    /// </summary>
    [
        ComImport,
        Guid("5A8CD0ED-3FC7-40FE-AE91-59EFF8AB269C"),
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
        TypeLibType((short) 0x1010)
    ]
    public interface EXYPlot
    {
        /// <summary>
        /// PreserveSig stops the runtime from turning a failing HRESULT into an exception, so a
        /// handler's failure is not raised back as one here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void Click([In] int lvarX, [In] int lvarY);
        /// <summary>
        /// bCancelDefault is [In, Out]: the value a handler leaves in it is marshaled back to the
        /// raiser, which is the only channel back for this event.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void BeforeRightClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void BeforeDoubleClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void Move();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void BeforeDelete([In, Out] ref bool bCancelDefault);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        void StateChanged([In, Out] ref bool bCancelDefault);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        void MouseOver();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void MouseOut();
        /// <summary>
        /// A handler may replace ToolTip, and the new string is marshaled back to the caller as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void ToolTipText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ToolTip);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x132)]
        void DataUpdate([In] short ntrace);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12e)]
        void DataRefresh();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12f)]
        void DropCursor([In, Out] ref bool bCancel, [In] short nCursor);
        /// <summary>
        /// StartTime and EndTime arrive here as BSTR strings; TimeRangeChangeUTC at 0x135 carries
        /// the same pair as doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x130)]
        void TimeRangeChange([In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x131)]
        void Zoom();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x133)]
        void TagTimeRangeChange([In] short nTag, [In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x135)]
        void TimeRangeChangeUTC([In] double StartTime, [In] double EndTime);
        /// <summary>
        /// 310 is written in decimal and equals 0x136, which falls between TimeRangeChangeUTC at
        /// 0x135 and CursorRemoved at 0x137.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(310)]
        void TagTimeRangeChangeUTC([In] short nTag, [In] double StartTime, [In] double EndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x137)]
        void CursorRemoved([In, Out] ref bool bCancel, [In] short nCursor);
    }
}
