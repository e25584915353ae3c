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
        /// Put-by-value setter for Font, taking the dispatch ID 22 that the Font property shares.
        /// FBindable marks it as a bindable property that can raise change notifications.
        /// SpecialName keeps it out of normal member lookup.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FBindable)]
        new void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.IFontDisp retval) ;
    }
}
