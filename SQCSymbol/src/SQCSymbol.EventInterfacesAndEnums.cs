/*
 * Declares managed views of a COM control's outgoing event interfaces, along with enumerations
 * used by those events and by related members. Both interfaces are ComImport declarations, so the
 * runtime uses each GUID as the interface ID and supplies the method bodies itself. A client
 * implements one of these interfaces as an event sink. IPISQCSymbolEvents inherits
 * IPISQCSymbolEvents_v3_2, restates every base event in the same order and adds three more, so one
 * class implementing it satisfies both interfaces. LimitEnum is the type of LimitChange's first
 * argument; the other enums are standalone here.
 */
namespace SQCSymbol {
    
    
    /// <summary>
    /// The type library flags mark the interface as hidden, automation-compatible and dispatchable.
    /// Its GUID is the interface ID the runtime matches against the COM type, so changing it breaks
    /// the match.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C88D13C5-FCA0-4D26-A959-0B40D635F233")]
    public interface IPISQCSymbolEvents : IPISQCSymbolEvents_v3_2 {
        
        /// <summary>
        /// The bodies come from the runtime, as InternalCall states for imported COM interfaces.
        /// Restating the base members first, in the base's exact order, keeps each shared event in
        /// the same slot, because an imported interface lays out its members in declaration order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Click(
                    [System.Runtime.InteropServices.In()] int lvarX, 
                    [System.Runtime.InteropServices.In()] int lvarY);
        
        /// <summary>
        /// bCancelDefault is marshaled both in and out. Whatever the handler assigns is handed back
        /// to the event source when the call returns, while the two ints are input only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeRightClick(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancelDefault, 
                    [System.Runtime.InteropServices.In()] int lvarX, 
                    [System.Runtime.InteropServices.In()] int lvarY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeDoubleClick(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancelDefault, 
                    [System.Runtime.InteropServices.In()] int lvarX, 
                    [System.Runtime.InteropServices.In()] int lvarY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Move();
        
        /// <summary>
        /// This is the only event here whose sole argument is the in/out flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeDelete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancelDefault);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DataUpdate();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DataRefresh();
        
        /// <summary>
        /// NewTime arrives as a BSTR converted to a managed string, and nCursor is a 16-bit short.
        /// DropCursorUTC below has the same shape but takes a double instead of a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DropCursor(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancel, 
                    [System.Runtime.InteropServices.In()] short nCursor, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewTime);
        
        /// <summary>
        /// Both bounds cross as BSTR strings, so any parsing of them happens in the handler.
        /// TimeRangeChangeUTC delivers the same pair as doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TimeRangeChange(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StartTime, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string EndTime);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zoom();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefinitionChange();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Alarm();
        
        /// <summary>
        /// vValue is marshaled as a VARIANT, so the handler receives a boxed object whose runtime
        /// type depends on what the source stored in it. bCancel is the last parameter here, unlike
        /// the cursor events, where it comes first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LimitChange(
                    [System.Runtime.InteropServices.In()] LimitEnum Limit, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancel);
        
        /// <summary>
        /// This member exists only in the derived interface, so a sink written against
        /// IPISQCSymbolEvents_v3_2 has no slot for it. It has the same arguments as DropCursor
        /// except that the time is a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DropCursorUTC(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancel, 
                    [System.Runtime.InteropServices.In()] short nCursor, 
                    [System.Runtime.InteropServices.In()] double NewTime);
        
        /// <summary>
        /// Appended after the restated base members, so adding new events at the end leaves the
        /// earlier slot positions unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TimeRangeChangeUTC(
                    [System.Runtime.InteropServices.In()] double StartTime, 
                    [System.Runtime.InteropServices.In()] double EndTime);
        
        /// <summary>
        /// Like DropCursor, it passes the cursor number as a short along with the in/out bCancel
        /// flag, but it carries no time value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CursorRemoved(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancel, 
                    [System.Runtime.InteropServices.In()] short nCursor);
    }
    
    /// <summary>
    /// The base event interface declares thirteen events. Its member order must match the COM
    /// definition and stay in step with the first thirteen members restated in IPISQCSymbolEvents.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9932D305-87C7-11D3-B148-00104B2D6C85")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPISQCSymbolEvents_v3_2 {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Click(
                    [System.Runtime.InteropServices.In()] int lvarX, 
                    [System.Runtime.InteropServices.In()] int lvarY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeRightClick(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancelDefault, 
                    [System.Runtime.InteropServices.In()] int lvarX, 
                    [System.Runtime.InteropServices.In()] int lvarY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeDoubleClick(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancelDefault, 
                    [System.Runtime.InteropServices.In()] int lvarX, 
                    [System.Runtime.InteropServices.In()] int lvarY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Move();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeDelete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancelDefault);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DataUpdate();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DataRefresh();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DropCursor(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancel, 
                    [System.Runtime.InteropServices.In()] short nCursor, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewTime);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TimeRangeChange(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StartTime, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string EndTime);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zoom();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefinitionChange();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Alarm();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LimitChange(
                    [System.Runtime.InteropServices.In()] LimitEnum Limit, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool bCancel);
    }
    
    /// <summary>
    /// The five values run from 0 to 4 in declaration order. The numbers, not the names, cross the
    /// COM boundary in LimitChange, so renumbering them would change what handlers receive.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("46537336-52A1-11D4-BE0D-00C04F396A09")]
    public enum LimitEnum {
        
        sqcUSL = 0,
        
        sqcUCL = 1,
        
        sqcCL = 2,
        
        sqcLCL = 3,
        
        sqcLSL = 4,
    }
    
    /// <summary>
    /// Four consecutive negative values, from -10101010 up to -10101007. Nothing in this code
    /// converts between these and LimitEnum, even though the names overlap in meaning.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("46537337-52A1-11D4-BE0D-00C04F396A09")]
    public enum LimitTypeEnum {
        
        sqcNoLimit = -10101010,
        
        sqcValue = -10101009,
        
        sqcPITag = -10101008,
        
        sqcODBCSource = -10101007,
    }
    
    /// <summary>
    /// sqcDataMarker is -1 and sits apart from the other markers, which run contiguously from 0 to
    /// 6. A loop that starts at zero therefore skips it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4653733D-52A1-11D4-BE0D-00C04F396A09")]
    public enum MarkersEnum {
        
        sqcDataMarker = -1,
        
        sqcAlarmOut3SigmaMarker = 0,
        
        sqcAlarmOut2SigmaMarker = 1,
        
        sqcAlarmOut1SigmaMarker = 2,
        
        sqcSideOfCenterMarker = 3,
        
        sqcAlarmWithin1SigmaMarker = 4,
        
        sqcAlarmOutPlusMinusSigmaMarker = 5,
        
        sqcOutDownMarker = 6,
    }
    
    /// <summary>
    /// The values are sparse and out of declaration order: 6, 9, 7, 11, 12, 13. Code must not step
    /// through pens by incrementing, or size an array from the member count when indexing it by
    /// value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4653733E-52A1-11D4-BE0D-00C04F396A09")]
    public enum PensEnum {
        
        sqcDataPen = 6,
        
        sqcHistoPen = 9,
        
        sqcSpecLimitPen = 7,
        
        sqcHistoSpecPen = 11,
        
        sqcHistoMeanPen = 12,
        
        sqcControlLimitPen = 13,
    }
}
