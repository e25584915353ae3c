/*
 * Declares the newest COM-imported format interface for the SQC symbol under its own IID, as a
 * dual interface whose default member is Title. It restates every member that
 * IDualSQCSymbolFormat_v1_0 declares, in the same order and with the same DispIds 0 to 23, and
 * then adds HistogramBarColor at 24. Casting a runtime-callable wrapper to this interface makes
 * the runtime query the COM object for this IID. If the object does not implement it, the cast
 * fails with InvalidCastException.
 */
namespace SQCSymbol {
    using System.Runtime.InteropServices;
    using XYPlot;
        
        
/// <summary>
/// Newest format interface. It inherits every member of the 3.1 and 1.0 interfaces, and redeclares
/// only the members below, with the same dispatch IDs, so both vtable and IDispatch callers reach
/// the same slots.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual) 
            | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.GuidAttribute("0567F835-6A35-47E3-B299-9D51E2FD32F3")]
    [System.Reflection.DefaultMemberAttribute("Title")]
    public interface IDualSQCSymbolFormat : IDualSQCSymbolFormat_v3_1 {
        /// <summary>
        /// Because new hides the inherited Title, code typed as IDualSQCSymbolFormat binds to this
        /// declaration; late-bound callers reach the same property through ID 0, the default-value
        /// ID that agrees with DefaultMemberAttribute naming Title.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        new string Title { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
        
        /// <summary>
        /// For a ComImport interface the runtime lays out vtable slots only from the members
        /// declared in that interface itself, so each redeclaration here claims a slot of its own,
        /// in the order written.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new bool ShowChartTitle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// InternalCall on each accessor means there is no managed body; the runtime forwards the
        /// call to the COM object behind the wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        new bool ShowHistogram { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// The ID is written three times, on the property and on each accessor, and all three carry
        /// 3; if they differed, get and set would answer to different IDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        new bool ShowLegend { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ShowControlChart keeps ID 4 and the fifth position, the same as in
        /// IDualSQCSymbolFormat_v1_0, so vtable callers and dispatch callers agree on it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        new bool ShowControlChart { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// [param: In] on the setter marks the value as input only, so the marshaller copies it to
        /// the COM side and nothing comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        new bool ShowControlLimitScale { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Bars is the only int among the first fourteen members; it takes ID 6 between two runs of
        /// bool flags, the same place it holds in IDualSQCSymbolFormat_v1_0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        new int Bars { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ShowChartTag resumes the flags at ID 7; from here the IDs rise by one per member up to
        /// HistogramBarColor at 24, except that let_Font and Font share 22.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        new bool ShowChartTag { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Same shape as the other flags: a read/write bool with ID 8 on the property and on both
        /// accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        new bool ShowTriggerTag { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 9. As with every property here, get is declared before set, and that order is part of
        /// the slot layout of this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        new bool ShowEngUnits { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 10, a read/write bool; the setter passes the flag by value and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        new bool ShowSpecifications { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 11 must equal the number in IDualSQCSymbolFormat_v1_0, since both declarations
        /// describe the same member of one COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        new bool ShowValue { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 12, paired get and set under one number like the flags around it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        new bool ShowStDev { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ShowCpk at 13 is the last flag; the six members that follow are methods, GetMarker
        /// through SetZone, holding IDs 14 to 19.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        new bool ShowCpk { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Redeclared without "new", so it hides the inherited GetMarker with a compiler warning
        /// only. The DispId must stay 14 to match the base declarations.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetMarker([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.MarkersEnum MarkerType, ref int MarkerStyle, ref int lMarkerColor) ;
        
        /// <summary>
        /// Style is passed as pbTrendMARKERSTYLE here but read back as a plain int by GetMarker.
        /// Both marshal as a 32-bit value, so a value set here can be cast back after reading.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMarker([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.MarkersEnum MarkerType, pbTrendMARKERSTYLE MarkerStyle, int lMarkerColor) ;
        
        /// <summary>
        /// Out values come back through ref ints. Callers must initialise them before the call, as
        /// C# requires, even though only the returned values matter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.PensEnum PenType, ref int PenStyle, ref int lPenColor) ;
        
        /// <summary>
        /// Style takes pbTrendLINESTYLE here, while GetPen returns it as an int. Keep the enum's
        /// underlying values 32-bit so the round trip holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetPen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.PensEnum PenType, pbTrendLINESTYLE PenStyle, int lPenColor) ;
        
        /// <summary>
        /// Reads the colour of one zone, chosen by ZonesEnum, into lZoneColor. The enum is
        /// marshalled as I4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.ZonesEnum ZoneType, ref int lZoneColor) ;
        
        /// <summary>
        /// Colour is a plain 32-bit int, the same as the other colour members of this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetZone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.ZonesEnum ZoneType, int lZoneColor) ;
        
        /// <summary>
        /// BackColor and ForeColor carry colours as plain 32-bit ints with no range checked on this
        /// side, so any int value is sent as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        new int BackColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ID 21 sits between BackColor at 20 and the Font pair at 22; inserting a member here
        /// would shift both the later slots and the ID sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        new int ForeColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Put-by-value setter for Font, taking the dispatch ID 22 that the Font property shares.
        /// FBindable marks it as a bindable property that can raise change notifications.
        /// SpecialName keeps it out of normal member lookup.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FBindable)]
        new void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.IFontDisp retval) ;
        
        /// <summary>
        /// The property line itself carries no DispId; each accessor states 22 on its own, the same
        /// ID let_Font uses, so let_Font, get and set all answer to one ID and pass the font as an
        /// IFontDisp reference.
        /// </summary>
        new stdole.IFontDisp Font { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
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
        /// DrawStep at 23 is the last member shared with IDualSQCSymbolFormat_v1_0, and it keeps
        /// the same position there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        new bool DrawStep { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// HistogramBarColor at 24 is the one member here with no counterpart in
        /// IDualSQCSymbolFormat_v1_0; it is an int colour like BackColor and ForeColor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        new int HistogramBarColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [param: System.Runtime.InteropServices.In()]
        set; }
    }
}
