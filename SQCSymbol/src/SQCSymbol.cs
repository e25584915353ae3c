/*
 * Declares, for .NET interop, two COM dual interfaces: one for a chart symbol placed in a display,
 * and one for the definition that configures it. The symbol mixes members shared with other
 * display symbols (position, colours, name, multistate, attachments) with chart members: computed
 * statistics, per-point data and limit collections, control limits at a given time, cursors and
 * the vertical scale. GetDefinition returns a definition whose members set the chart tag, plot
 * time, limits, sampling basis, pattern tests and filters, and whose Format property holds the
 * display format; SetDefinition passes a definition to the symbol. Every value lives in the COM
 * object. VARIANT results arrive as object, with an empty VARIANT read as null, and failing
 * HRESULTs arrive as exceptions.
 */
namespace SQCSymbol
{
    using PBObjLib;
    using PISDK;
    using PITimeServer;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// COM dual interface for the chart symbol; the Guid must match the registered type library,
    /// and members may only be appended, because clients bind by DispId or vtable slot.
    /// </summary>
    [ComImport, Guid("BCD58264-B15D-4C99-A8C8-F9828DB4D519"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualPISQCSymbol : IDualPISQCSymbol_v3_2
    {
        /// <summary>
        /// DispIds in the 0x1000f range belong to the shared symbol surface, while the chart's own
        /// members use small DispIds starting at 1; both sets live in one dispatch table, so a new
        /// DispId must not collide with either range.
        /// </summary>
        [DispId(0x10001)]
        int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] [param: In] set; }
        /// <summary>
        /// FillColor and LineColor pair with BackgroundColor as read-write ints. The marshaller
        /// passes each value unchanged, so any colour format is the object's own.
        /// </summary>
        [DispId(0x10002)]
        int FillColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)] [param: In] set; }
        [DispId(0x10003)]
        int LineColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] [param: In] set; }
        /// <summary>
        /// Only a getter is declared, so the line-style object itself cannot be replaced through
        /// this interface. What comes back is a COM object wrapped by the runtime.
        /// </summary>
        [DispId(0x10004)]
        LineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10005)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10005)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Marshalled as IDispatch and typed object. A caller either casts it to a known COM
        /// interface, which does a QueryInterface and throws InvalidCastException when the
        /// interface is unsupported, or calls it late-bound, for example through dynamic. Parent
        /// below works the same way.
        /// </summary>
        [DispId(0x10006)]
        object Container { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// EndTime and StartTime are read-only strings here. This interface writes a time range
        /// only through SetTimeRange, which takes strings, and SetUTCTimeRange, which takes
        /// doubles.
        /// </summary>
        [DispId(0x10007)]
        string EndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10007)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This Font returns IDualFont, a different type from the stdole.IFontDisp Font of the
        /// format interface, and no setter is declared for it.
        /// </summary>
        [DispId(0x10008)]
        IDualFont Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10008)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The setter returns nothing, so a name the object refuses can only show up as an
        /// exception. SetName at 0x10012 takes the same string and reports its outcome as a bool.
        /// </summary>
        [DispId(0x10009)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1000a)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x1000b)]
        int PtCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000b)] get; }
        [DispId(0x1000c)]
        string StartTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000c)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1000d)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000d)] get; }
        [DispId(0x1000e)]
        bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000e)] get; }
        /// <summary>
        /// The capability is chosen by a bare int. The result comes back as a VARIANT_BOOL, which
        /// the marshaller converts to true or false.
        /// </summary>
        [DispId(0x1000f), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCapability([In] int lCapabilityID);
        /// <summary>
        /// The returned BSTR is converted to a .NET string; a null BSTR arrives as null, so check
        /// before use.
        /// </summary>
        [DispId(0x10010), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);
        /// <summary>
        /// Hidden from type browsers; unlike GetValue, the date and status arguments here are
        /// passed in rather than returned as out parameters.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x10011)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        /// <summary>
        /// Unlike the Name setter, SetName reports its outcome as a bool that the caller must
        /// check.
        /// </summary>
        [DispId(0x10012), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        /// <summary>
        /// Both times are strings whose format this declaration does not fix. SetUTCTimeRange at
        /// 0x1002b is the double-based counterpart.
        /// </summary>
        [DispId(0x10013), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// _xTop, _xLeft and _xHeight are hidden 16-bit members at the consecutive DispIds
        /// -2147397625 to -2147397623. They are separate members from the int Top, Left and Height
        /// further down, which use other DispIds.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625)] [param: In] set; }
        [DispId(-2147397624)]
        short _xLeft { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)] [param: In] set; }
        [DispId(-2147397623)]
        short _xHeight { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] [param: In] set; }
        /// <summary>
        /// _xWidth's DispId, -2147397616, does not follow -2147397623 in sequence. Members are
        /// looked up by exact number, so it must stay as written.
        /// </summary>
        [DispId(-2147397616)]
        short _xWidth { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] [param: In] set; }
        /// <summary>
        /// Selected, Visible and Enabled each keep a fixed negative DispId. They are read-write
        /// bools marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(-2147397628)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] [param: In] set; }
        /// <summary>
        /// GetMultiState returns a typed MultiState. SetMultiState takes and returns plain
        /// IDispatch objects, so its result must be cast, which does a QueryInterface, before it
        /// can be used as MultiState.
        /// </summary>
        [DispId(0x10014), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState GetMultiState();
        [DispId(0x10015), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        /// <summary>
        /// MakeStatic and DefineMSProperties take no arguments, and the bool is their only result.
        /// </summary>
        [DispId(0x10016), MethodImpl(MethodImplOptions.InternalCall)]
        bool MakeStatic();
        [DispId(0x10017), MethodImpl(MethodImplOptions.InternalCall)]
        bool DefineMSProperties();
        /// <summary>
        /// Returns the value as a VARIANT, with its timestamp and status in the two out VARIANTs,
        /// so callers must check the variant type of each before use.
        /// </summary>
        [DispId(0x10018), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([Out, MarshalAs(UnmanagedType.Struct)] out object vrDate, [Out, MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        /// <summary>
        /// SQCSymbolDefinition carries CoClass(SQCSymbolDefinitionClass). Besides receiving a
        /// definition here, a caller can therefore write new SQCSymbolDefinition() to create a
        /// fresh one to hand to SetDefinition.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SQCSymbolDefinition GetDefinition();
        /// <summary>
        /// The definition crosses as an interface pointer; passing null sends a null pointer to the
        /// object.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void SetDefinition([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);
        /// <summary>
        /// The symbol's own vertical scale. ScaleTypeEnum has no named members, so compare the two
        /// out types as ints. A bound left as an empty VARIANT arrives as null.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [Out, MarshalAs(UnmanagedType.Struct)] out object vMinValue, [Out, MarshalAs(UnmanagedType.Struct)] out object vMaxValue);
        /// <summary>
        /// Both bounds are optional VARIANTs; an omitted bound arrives as a missing value, not as
        /// zero.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);
        /// <summary>
        /// Returns a plain double, so unlike GetValue it carries no timestamp or status.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        double GetLastValue();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int GetAlarm();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        /// <summary>
        /// PlotTime selects which point's limits are read. Only UCL and LCL are required; CL, USL,
        /// LSL and the raw data points are optional outs.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void GetControlLimits([In, MarshalAs(UnmanagedType.Interface)] PITime PlotTime, [Out, MarshalAs(UnmanagedType.Interface)] out PIValue UCL, [Out, MarshalAs(UnmanagedType.Interface)] out PIValue LCL, [Optional, Out, MarshalAs(UnmanagedType.Interface)] out PIValue CL, [Optional, Out, MarshalAs(UnmanagedType.Interface)] out PIValue USL, [Optional, Out, MarshalAs(UnmanagedType.Interface)] out PIValue LSL, [Optional, Out, MarshalAs(UnmanagedType.Interface)] out PIValues RawDataPts);
        /// <summary>
        /// Mean through Cpk hold DispIds 9 to 15 and, like Sigma at 0x19, are getter-only doubles;
        /// nothing in this interface sets them.
        /// </summary>
        [DispId(9)]
        double Mean { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }
        [DispId(10)]
        double Median { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
        [DispId(11)]
        double Mode { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(12)]
        double STDEV { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; }
        [DispId(13)]
        double Max { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; }
        [DispId(14)]
        double Min { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; }
        [DispId(15)]
        double Cpk { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; }
        /// <summary>
        /// RawDataPts and PlotDataPts are PISDK PIValues collections. GetControlLimits can also
        /// return raw points for a single plot time through its optional out parameter.
        /// </summary>
        [DispId(0x10)]
        PIValues RawDataPts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x11)]
        PIValues PlotDataPts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Cursors is the coclass interface marked CoClass(CursorsClass), and its members come
        /// through IDualCursors.
        /// </summary>
        [DispId(0x12)]
        Cursors Cursors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// USLs through LSLs (0x13 to 0x17) are whole collections of limit values, whereas
        /// GetControlLimits returns single PIValue limits for the PlotTime it is given.
        /// </summary>
        [DispId(0x13)]
        PIValues USLs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x14)]
        PIValues UCLs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x14)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x15)]
        PIValues CLs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x16)]
        PIValues LCLs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x17)]
        PIValues LSLs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Alarms at 0x18 is followed in number by Sigma at 0x19, which is declared further down.
        /// DispIds need not follow declaration order, but vtable slots do.
        /// </summary>
        [DispId(0x18)]
        PIValues Alarms { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Rotation is a 16-bit short at 0x10019, resuming the shared range after GetValue at
        /// 0x10018.
        /// </summary>
        [DispId(0x10019)]
        short Rotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] [param: In] set; }
        [DispId(-2147397626)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] [param: In] set; }
        [DispId(-2147397627)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] [param: In] set; }
        [DispId(0x1001a)]
        bool EnableScript { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001a)] [param: In] set; }
        /// <summary>
        /// Takes a tag name as a BSTR and returns a typed MultiState, whereas SetMultiState works
        /// with untyped IDispatch objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// Takes a pbFlipType from the PBObjLib reference and reports its outcome as a bool.
        /// </summary>
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] pbFlipType FlipType);
        [DispId(0x1001d)]
        string TypeModifier { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001d)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1001e)]
        PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001e)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x1001f)]
        Layers Layers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10020)]
        ConnectionPoints ConnectionPoints { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10020)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10021)]
        bool IsAttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10021)] get; }
        [DispId(0x10022)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10022)] get; }
        [DispId(0x10023), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Connectors GetConnectors();
        [DispId(0x10024)]
        SymbolAttachments SymbolAttachments { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10024)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10025)]
        bool IsAttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10025)] get; }
        /// <summary>
        /// AttachedToSymbol and AttachedToConnector both return the Symbol interface, so the member
        /// called, not the returned type, tells which relation is being read.
        /// </summary>
        [DispId(0x10026)]
        Symbol AttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10026)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10027)]
        Symbol AttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10027)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Comes back as a bare IUnknown typed object. To use it, the caller casts it to a concrete
        /// COM interface, which performs a QueryInterface and throws InvalidCastException if the
        /// object does not support that interface.
        /// </summary>
        [DispId(0x10028), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPIValue();
        /// <summary>
        /// Top, Left, Height and Width are the visible int counterparts of the hidden short _x
        /// members, at the consecutive DispIds -2147397632 to -2147397629. The two sets have
        /// different numbers, so each is its own member.
        /// </summary>
        [DispId(-2147397632)]
        int Top { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397632)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397632)] [param: In] set; }
        [DispId(-2147397631)]
        int Left { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397631)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397631)] [param: In] set; }
        [DispId(-2147397630)]
        int Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397630)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397630)] [param: In] set; }
        [DispId(-2147397629)]
        int Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397629)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397629)] [param: In] set; }
        [DispId(0x19)]
        double Sigma { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] get; }
        /// <summary>
        /// Takes the start and end times as doubles, unlike SetTimeRange, which takes strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1002b)]
        bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);
    }

    /// <summary>
    /// Dual interface for the chart definition; the Guid and DispIds are part of the binary
    /// contract with existing clients.
    /// </summary>
    [ComImport, Guid("2D5044D1-2AF4-4912-B0FF-0D965B3E3E26"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualPISQCSymbolDefinition : IDualPISQCSymbolDefinition_v3_2
    {
        /// <summary>
        /// Property put accessor exposed as a method, hence SpecialName; it replaces the
        /// definition's format object.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void let_Format([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolFormat retval);
        /// <summary>
        /// Format's get and set share DispId 1 with let_Format. SQCSymbolFormat has no CoClass
        /// attribute, so unlike SQCSymbolDefinition it cannot be created with new and is obtained
        /// from this getter. HistogramBarColor is reached by casting the result to
        /// IDualSQCSymbolFormat_v3_1, which queries the object for that interface and throws
        /// InvalidCastException if it is absent.
        /// </summary>
        SQCSymbolFormat Format { [TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface), In] set; }
        /// <summary>
        /// ChartTag can be set here as a plain string, or together with a pbTagInfoType through
        /// SetChartTagWithTagInfoType at 0x18. ChartTagInfoType at 0x20 reads back that type.
        /// </summary>
        [DispId(2)]
        string ChartTag { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        ChartTypeEnum ChartType { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
        /// <summary>
        /// StartType is passed by reference and typed as int, while SetPlotTime takes
        /// StartTypeEnum; convert between the two explicitly.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void GetPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [Out, MarshalAs(UnmanagedType.Struct)] out object vEndTime);
        /// <summary>
        /// StartTypeEnum names only tag (3); any other start type must be passed as a cast int, for
        /// example (StartTypeEnum)2. The times are VARIANTs, so a boxed string or double is
        /// converted by the marshaller to VT_BSTR or VT_R8.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPlotTime([In] StartTypeEnum StartType, [In, MarshalAs(UnmanagedType.Struct)] object vStartTime, [In, MarshalAs(UnmanagedType.Struct)] object vEndTime);
        /// <summary>
        /// The limit type comes back as an int rather than LimitTypeEnum, so cast it before
        /// comparing with enum values.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void GetLimit([In] LimitEnum Limit, out int LimitType, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);
        /// <summary>
        /// SetLimit takes LimitTypeEnum while GetLimit returns an int, so a read-modify-write
        /// passes (LimitTypeEnum)limitType back here.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimit([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
        /// <summary>
        /// The definition's vertical scale uses DispIds 8 and 9, with the same signatures as the
        /// symbol's GetVerticalScale and SetVerticalScale at 3 and 4.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [Out, MarshalAs(UnmanagedType.Struct)] out object vMinValue, [Out, MarshalAs(UnmanagedType.Struct)] out object vMaxValue);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);
        /// <summary>
        /// The getters return the sampling type as an int, while SetCalculationBasis takes
        /// SamplingTypeEnum; the period and start values are VARIANTs whose content depends on the
        /// sampling type.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void GetCalculationBasis(out int SamplingType, out int iSampleSize, out int iTimeStampAt, [Out, MarshalAs(UnmanagedType.Struct)] out object vCalcPeriod, [Out, MarshalAs(UnmanagedType.Struct)] out object vSampleStart, [Out, MarshalAs(UnmanagedType.Struct)] out object vSamplePeriod);
        /// <summary>
        /// Every argument is required and [In]. To change one setting, read all six with
        /// GetCalculationBasis and pass them back with only that one changed, casting the int
        /// sampling type to SamplingTypeEnum.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCalculationBasis([In] SamplingTypeEnum SamplingType, [In] int iSampleSize, [In] int iTimeStampAt, [In, MarshalAs(UnmanagedType.Struct)] object vCalcPeriod, [In, MarshalAs(UnmanagedType.Struct)] object vSampleStart, [In, MarshalAs(UnmanagedType.Struct)] object vSamplePeriod);
        /// <summary>
        /// The three outs come in the same order and types as SetPatternTest's three inputs after
        /// AlarmType, so they can be passed straight back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void GetPatternTest([In] AlarmTypeEnum AlarmType, out bool bInclude, out int iPoints, out int iTotalPoints);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPatternTest([In] AlarmTypeEnum AlarmType, [In] bool bInclude, [In] int iPoints, [In] int iTotalPoints);
        /// <summary>
        /// Despite its d prefix, the sigma multiplier is an int here and in SetSigmaFilter, so
        /// fractional multipliers cannot be passed through this interface.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void GetSigmaFilter(out int iValidPoints, out bool bEliminate, out int dSigmaMultiplier);
        /// <summary>
        /// The three values from GetSigmaFilter line up with these parameters in the same order and
        /// types.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSigmaFilter([In] int iValidPoints, [In] bool bEliminate, [In] int dSigmaMultiplier);
        /// <summary>
        /// CalcType and SampleRelPos come back as ints and map to TransitionFilterEnum and
        /// SampleRelativePositionEnum in the setter.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void GetTransitionFilter(out int CalcType, out int iPoints, out bool bConsec, out int dSigmaMultiplier, out int SampleRelPos);
        /// <summary>
        /// TransitionFilterEnum and SampleRelativePositionEnum have no named members. The ints from
        /// GetTransitionFilter are therefore passed back with casts, for example
        /// (TransitionFilterEnum)calcType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void SetTransitionFilter([In] TransitionFilterEnum CalcType, [In] int iPoints, [In] bool bConsec, [In] int dSigmaMultiplier, [In] SampleRelativePositionEnum SampleRelPos);
        /// <summary>
        /// This interface has three writers for the reset tag: this method taking a VARIANT, the
        /// string ResetTag property at 0x16, and SetAlarmResetTagWithTagInfoType at 0x1a, which
        /// also takes a type.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void AlarmResetTag([In, MarshalAs(UnmanagedType.Struct)] object vResetTag);
        [DispId(0x13)]
        string FilterEquation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DispId 20 equals 0x14. It is written in decimal but continues the run after
        /// FilterEquation at 0x13.
        /// </summary>
        [DispId(20)]
        bool KeepBadValues { [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// SourceTag is declared getter-only, unlike ChartTag and ResetTag around it.
        /// </summary>
        [DispId(0x15)]
        string SourceTag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x16)]
        string ResetTag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        /// <summary>
        /// SigmaCalcEnum has no named members, so a method is chosen by casting an int, for example
        /// (SigmaCalcEnum)1.
        /// </summary>
        [DispId(0x17)]
        SigmaCalcEnum SigmaCalcMethod { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [param: In] set; }
        /// <summary>
        /// The WithTagInfoType setters pair a tag or value with a pbTagInfoType, which tells the
        /// symbol how to interpret the string.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void SetChartTagWithTagInfoType([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] pbTagInfoType eType);
        /// <summary>
        /// SetLimit with an extra pbTagInfoType. GetLimitTagInfoType at 0x22 reads back the type
        /// for a limit.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitWithTagInfoType([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] pbTagInfoType eType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        void SetAlarmResetTagWithTagInfoType([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] pbTagInfoType eType);
        /// <summary>
        /// Sets the trigger tag from a VARIANT with its type. SetUTCTriggerTagPlotTime at 30
        /// instead takes the tag as a string together with a UTC end time.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        void SetTriggerTagWithTagInfoType([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] pbTagInfoType eType);
        /// <summary>
        /// Same shape as GetPlotTime at DispId 4: StartType is passed by reference and both times
        /// come back as out VARIANTs.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void GetUTCPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [Out, MarshalAs(UnmanagedType.Struct)] out object vEndTime);
        /// <summary>
        /// The end time is a UTC double; the plot spans lSamples samples ending at that time.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        void SetUTCSamplesBeforeEndPlotTime([In] int lSamples, [In] double dEndTime);
        /// <summary>
        /// DispId 30 is 0x1e written in decimal, so the run from 0x1c to 0x1f has no gap.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void SetUTCTriggerTagPlotTime([In, MarshalAs(UnmanagedType.BStr)] string sTriggerTag, [In] double dEndTime);
        /// <summary>
        /// Both ends are UTC doubles, unlike SetPlotTime, whose times are VARIANTs.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        void SetUTCAbsolutePlotTime([In] double dStartTime, [In] double dEndTime);
        /// <summary>
        /// The tag-info members use only even DispIds from 0x20 to 0x2a, declared in the order
        /// 0x22, 0x26, 0x2a, then 0x20, 0x24, 0x28. Vtable slots follow declaration order, so
        /// sorting them by number would move slots even though late-bound calls would still work.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        pbTagInfoType GetLimitTagInfoType([In] LimitEnum Limit);
        /// <summary>
        /// Returns the limit tag after resolution, which may differ from the value passed to
        /// SetLimitWithTagInfoType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetResolvedLimitTag([In] LimitEnum Limit);
        /// <summary>
        /// Takes the same LimitEnum argument as GetResolvedLimitTag and GetLimitTagInfoType, so all
        /// three can be queried with one limit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        pbTagInfoType GetResolvedLimitTagInfoType([In] LimitEnum Limit);
        /// <summary>
        /// The chart tag's counterparts of the limit trio above: its tag-info type, and the tag it
        /// resolves to with that tag's own type.
        /// </summary>
        [DispId(0x20)]
        pbTagInfoType ChartTagInfoType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] get; }
        [DispId(0x24)]
        string ResolvedChartTag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x28)]
        pbTagInfoType ResolvedChartTagInfoType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x28)] get; }
    }
}
