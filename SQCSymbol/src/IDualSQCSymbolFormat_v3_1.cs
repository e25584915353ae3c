/*
 * Declares, for .NET interop, the 3.1 COM contract of a chart's display format: which chart parts
 * are shown, marker, pen and zone styles and colours, background and foreground colours, font and
 * step drawing, plus one histogram bar colour. No member has a managed body. Each InternalCall
 * accessor is forwarded through the runtime's COM interop to the object behind the reference, so
 * all state lives in that object and the calls may come in any order. Each property's get and set
 * share one DispId, so late-bound IDispatch callers and vtable callers reach the same member. A
 * failing HRESULT from any call reaches the caller as an exception.
 */
namespace SQCSymbol {
    using System.Runtime.InteropServices;
    using XYPlot;
        
        
/// <summary>
/// Version 3.1 redeclares every 1.0 member with "new" and the same DispIds, so that its own vtable
/// repeats the full 1.0 layout before the added member. Dropping or reordering any redeclaration
/// would misalign the slots.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual) 
            | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    [System.Runtime.InteropServices.GuidAttribute("C0741350-9880-48AC-89ED-5AA8CB8DFF3A")]
    [System.Reflection.DefaultMemberAttribute("Title")]
    public interface IDualSQCSymbolFormat_v3_1 : global::SQCSymbol.IDualSQCSymbolFormat_v1_0 {
        
        /// <summary>
        /// Still dispatch ID 0 and the default member, as in 1.0. The value is marshalled as a
        /// BSTR.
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
        /// A plain bool crossing a COM interface is marshalled as VARIANT_BOOL, so true travels as
        /// -1 and false as 0. The same holds for every bool toggle below through DispId 13, and for
        /// DrawStep.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new bool ShowChartTitle { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// DispIds 1 to 5 are consecutive toggles whose numbers must equal the 1.0 ones, because
        /// IDispatch::Invoke selects the member by number alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        new bool ShowHistogram { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        new bool ShowLegend { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// The setter returns nothing, and [In] means nothing is copied back to the caller. Reading
        /// the property afterwards is the only way to see what the object kept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        new bool ShowControlChart { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Like every other member of 3.1, this one keeps its 1.0 DispId (here 5); the only number
        /// 3.1 adds is 24.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        new bool ShowControlLimitScale { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Bars is the only int among DispIds 1 to 13. The declaration sets no range; the object
        /// decides what it accepts. A value it rejects with a failing HRESULT surfaces in the
        /// caller as an exception such as COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        new int Bars { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// DispIds 7 to 13 continue the run of bool toggles without a gap after Bars at 6. A gap or
        /// a duplicate here would send late-bound calls to the wrong member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        new bool ShowChartTag { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        new bool ShowTriggerTag { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        new bool ShowEngUnits { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Every toggle here declares both accessors, so none is read-only and each can be changed
        /// through either binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        new bool ShowSpecifications { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        new bool ShowValue { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        new bool ShowStDev { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ShowCpk at 13 ends the toggles. From GetMarker at 14 on, the members are style methods,
        /// colours, the font and step drawing rather than show flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        new bool ShowCpk { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Same signature and DispId as in 1.0. Style comes back as an int even though SetMarker
        /// takes pbTrendMARKERSTYLE.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void GetMarker([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.MarkersEnum MarkerType, ref int MarkerStyle, ref int lMarkerColor) ;
        
        /// <summary>
        /// MarkerType crosses as a 32-bit int (I4). A style read as an int through GetMarker must
        /// be cast, for example (pbTrendMARKERSTYLE)style, before it is passed back here together
        /// with the colour.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SetMarker([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.MarkersEnum MarkerType, pbTrendMARKERSTYLE MarkerStyle, int lMarkerColor) ;
        
        /// <summary>
        /// PenStyle and lPenColor are ref, so C# requires both to be assigned before the call, and
        /// the object's values come back in the same variables. For example, with int s = 0, c = 0;
        /// GetPen(pen, ref s, ref c), the pen's style and colour arrive in s and c.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void GetPen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.PensEnum PenType, ref int PenStyle, ref int lPenColor) ;
        
        /// <summary>
        /// Mirror of the 1.0 SetPen. Its parameter types must stay identical so the slot matches.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SetPen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.PensEnum PenType, pbTrendLINESTYLE PenStyle, int lPenColor) ;
        
        /// <summary>
        /// ZonesEnum declares no named members, so a zone is picked by casting an int, for example
        /// (ZonesEnum)1, which crosses as the I4 value 1. The zone's colour comes back through the
        /// ref int, which must be initialised first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void GetZone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.ZonesEnum ZoneType, ref int lZoneColor) ;
        
        /// <summary>
        /// Takes the colour by value, so in a GetZone/SetZone round trip the ref result from
        /// GetZone goes straight in as lZoneColor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SetZone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] global::SQCSymbol.ZonesEnum ZoneType, int lZoneColor) ;
        
        /// <summary>
        /// Colours here and in the marker, pen and zone methods are plain 32-bit ints, passed
        /// through with no conversion by the marshaller. Any colour format is therefore the
        /// object's own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        new int BackColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// ForeColor keeps DispId 21, between BackColor at 20 and the font members at 22. The two
        /// colour properties are read and written separately.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        new int ForeColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// Put-by-value Font setter at dispatch ID 22. It must precede the Font property here too,
        /// to keep the slot order of 1.0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FBindable)]
        new void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.IFontDisp retval) ;
        
        /// <summary>
        /// Font property hidden with "new". Its get and put share dispatch ID 22 with let_Font.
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
        /// DrawStep is the last member redeclared from 1.0, at DispId 23. HistogramBarColor at 24
        /// must stay after it, because a member placed between them would shift HistogramBarColor's
        /// vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        new bool DrawStep { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [param: System.Runtime.InteropServices.In()]
        set; }
        
        /// <summary>
        /// The only member new in 3.1. It takes the next free dispatch ID, 24, and is placed after
        /// all inherited slots. Colour is a 32-bit int, like the other colour members. Objects that
        /// expose only the 1.0 interface do not provide it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        int HistogramBarColor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [param: System.Runtime.InteropServices.In()]
        set; }
    }
}
