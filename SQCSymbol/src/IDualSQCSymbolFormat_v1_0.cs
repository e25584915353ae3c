/*
 * Declares the first COM-imported format interface of the SQC symbol under the IID in
 * GuidAttribute. It has a default Title string, twelve Show-prefixed bool flags and an int Bars,
 * then get/set method pairs for markers, pens and zones, two int colours, a Font and DrawStep. It
 * has no base interface, and with no InterfaceType attribute a ComImport interface is treated as
 * dual, so its slots follow the IUnknown and IDispatch methods. Selectors such as MarkersEnum,
 * PensEnum and ZonesEnum cross as 32-bit ints, and each result returns through ref ints or
 * property getters.
 */
namespace SQCSymbol {
    using System.Runtime.InteropServices;
    using XYPlot;
        
        
/// <summary>
/// Base format interface. It is dual (FDual and FDispatchable), so late-bound callers depend on the
/// DispIds below and early-bound callers depend on member order. Neither may change without
/// breaking existing clients.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual) 
            | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.GuidAttribute("46537331-52A1-11D4-BE0D-00C04F396A09")]
    [System.Reflection.DefaultMemberAttribute("Title")]
    public interface IDualSQCSymbolFormat_v1_0 {
        
        /// <summary>
        /// Dispatch ID 0 is the default member, matching DefaultMemberAttribute("Title"). Invoking
        /// the object with no member name reads or writes the title. Marshalled as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Title { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
        
        /// <summary>
        /// The Show* flags below are bool. In COM these cross as VARIANT_BOOL, so clients must use
        /// the COM true value, not an arbitrary non-zero int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool ShowChartTitle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ShowHistogram takes ID 2. The DispId on the property and the ones repeated on both
        /// accessors must agree, or get and set would answer to different IDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool ShowHistogram { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 3. Each accessor is InternalCall: it has no managed body, and the runtime passes the
        /// call on to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool ShowLegend { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 4. [param: In] marks the new value as input only, so it is copied to the COM side and
        /// never back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool ShowControlChart { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ShowControlLimitScale ends the first run of flags at ID 5; Bars follows at 6, and the
        /// flags resume at 7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool ShowControlLimitScale { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Bars is a plain int with no range given in this interface. Any limits are enforced only
        /// by the COM implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int Bars { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ShowChartTag resumes at ID 7. From Title at 0 to DrawStep at 23, each member takes the
        /// next ID, except that let_Font and Font share 22, giving twenty-five declarations over
        /// twenty-four IDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool ShowChartTag { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 8, a read/write bool; like every flag it declares get before set, and the two
        /// accessors take their slots in that order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool ShowTriggerTag { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 9. Because the interface is dual, IDispatch callers use this number, while
        /// early-bound callers use the slot position, so both must stay as they are.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        bool ShowEngUnits { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 10; the setter takes the flag by value and returns nothing, so a caller sees the
        /// stored state only by reading the getter back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        bool ShowSpecifications { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 11. IDualSQCSymbolFormat redeclares this member with the same ID, so both
        /// declarations must change together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool ShowValue { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 12, the same shape as the other flags: a bool getter and a bool setter under one
        /// shared ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        bool ShowStDev { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ShowCpk at 13 is the last property before the method block; GetMarker through SetZone
        /// take IDs 14 to 19.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        bool ShowCpk { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Members from here on are declared in vtable order. Reordering or inserting members
        /// shifts every later slot for early-bound clients.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetMarker([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.MarkersEnum MarkerType, ref int MarkerStyle, ref int lMarkerColor) ;
        
        /// <summary>
        /// Style goes in typed, as pbTrendMARKERSTYLE, but GetMarker returns it as an int. Both are
        /// 32-bit on the wire.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMarker([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.MarkersEnum MarkerType, pbTrendMARKERSTYLE MarkerStyle, int lMarkerColor) ;
        
        /// <summary>
        /// PenType selects which chart line to query. Style and colour are written back through the
        /// two ref parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.PensEnum PenType, ref int PenStyle, ref int lPenColor) ;
        
        /// <summary>
        /// Paired with GetPen. The style enum and the int read back must stay the same width.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetPen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.PensEnum PenType, pbTrendLINESTYLE PenStyle, int lPenColor) ;
        
        /// <summary>
        /// GetZone reads one colour and no style, unlike GetMarker and GetPen. lZoneColor is ref,
        /// so it is marshalled both ways: the caller's starting value goes in, and the colour comes
        /// back in the same variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.ZonesEnum ZoneType, ref int lZoneColor) ;
        
        /// <summary>
        /// SetZone takes the colour by value and has no style parameter, which matches the single
        /// colour GetZone returns. The zone is chosen by ZonesEnum, sent as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetZone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.ZonesEnum ZoneType, int lZoneColor) ;
        
        /// <summary>
        /// BackColor and ForeColor are 32-bit ints, the same as the other colour values in this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        int BackColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 21 lies between BackColor at 20 and the Font pair at 22; like BackColor, ForeColor is
        /// a read/write int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        int ForeColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Put-by-value form of Font, sharing dispatch ID 22 with the Font property. It must stay
        /// declared directly before the Font property so that the vtable order is kept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FBindable)]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.IFontDisp retval) ;
        
        /// <summary>
        /// Get and put-by-reference accessors for the same dispatch ID 22. The font crosses as an
        /// IFontDisp interface pointer, not as a copy of its values.
        /// </summary>
        stdole.IFontDisp Font { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FBindable)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FBindable)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set; }
        
        /// <summary>
        /// Last member of the 1.0 layout. Derived interfaces append after it, starting at dispatch
        /// ID 24.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        bool DrawStep { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [param: System.Runtime.InteropServices.In()]
        set; }
    }
}
