/*
 * Describes, as a dual COM interface that extends IDualPISQCSymbol_v3_015, what a caller can do
 * with an SQC symbol. It covers the general drawing-object members (colours, name, time range,
 * geometry, multistate, layers, connectors) and the chart members (definition, vertical scale,
 * control limits, statistics and value collections). It holds no code, so every result comes from
 * whatever object implements it. Each member carries a fixed DispId, and the two groups use
 * separate ranges: general members take 65537 to 65576 or negative IDs, and chart members take 1
 * to 24. Strings cross as BSTR, VARIANT values as Struct, and object references as IDispatch,
 * IUnknown or typed interfaces, as each MarshalAs states.
 */
namespace SQCSymbol
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The symbol interface between v3_015 and v3_2: the members of v3_2 without Sigma, in the
    /// order SQCSymbolClass implements them. The type library's IID is not in the code, so the
    /// interface is declared without ComImport.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualPISQCSymbol_v3_1 : IDualPISQCSymbol_v3_015
    {
        [DispId(65537)]
        int BackgroundColor { get; [param: In] set; }

        [DispId(65538)]
        int FillColor { get; [param: In] set; }

        [DispId(65539)]
        int LineColor { get; [param: In] set; }

        /// <summary>
        /// LineStyle is read-only and returns an interface reference, while the three colours above
        /// are plain ints that can be both read and written.
        /// </summary>
        [DispId(65540)]
        PBObjLib.LineStyle LineStyle { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65541)]
        PBObjLib.Application Application { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65542)]
        object Container { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// EndTime and StartTime have getters only; no setter is declared for either, and
        /// SetTimeRange takes both as BSTR strings in one call.
        /// </summary>
        [DispId(65543)]
        string EndTime { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(65544)]
        PBObjLib.IDualFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Name can be written through this setter or through SetName; only SetName reports an
        /// outcome, as a bool.
        /// </summary>
        [DispId(65545)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(65546)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(65547)]
        int PtCount { get; }

        [DispId(65548)]
        string StartTime { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(65549)]
        int Type { get; }

        [DispId(65550)]
        bool IsMultiState { get; }

        [DispId(65551)]
        bool GetCapability([In] int lCapabilityID);

        [DispId(65552)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);

        /// <summary>
        /// Hidden counterpart of GetValue: here the date and status go in as input VARIANTs,
        /// whereas GetValue hands them back as out parameters.
        /// </summary>
        [DispId(65553)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);

        [DispId(65554)]
        bool SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);

        [DispId(65555)]
        bool SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// The four _x geometry properties are hidden 16-bit shorts with their own negative IDs;
        /// Top, Left, Height and Width at the end of the interface are 32-bit int properties under
        /// other IDs, so the two sets are separate dispatch entries.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(-2147397624)]
        short _xLeft { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(-2147397623)]
        short _xHeight { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(-2147397616)]
        short _xWidth { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(-2147397628)]
        bool Selected { get; [param: In] set; }

        [DispId(65556)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();

        /// <summary>
        /// SetMultiState takes and returns plain IDispatch references, while GetMultiState and
        /// CreateMultiState use the typed PBObjLib.MultiState interface.
        /// </summary>
        [DispId(65557)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        [DispId(65558)]
        bool MakeStatic();

        [DispId(65559)]
        bool DefineMSProperties();

        /// <summary>
        /// Returns the value as a VARIANT and writes the date and status into two out VARIANTs, so
        /// one call yields all three.
        /// </summary>
        [DispId(65560)] [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// DispId 1 opens the chart block, which runs without gaps up to Alarms at 24.
        /// </summary>
        [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)]
        SQCSymbolDefinition GetDefinition();

        [DispId(2)]
        void SetDefinition([In] [MarshalAs(UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);

        /// <summary>
        /// All four results come back through out parameters: the two scale types as ScaleTypeEnum
        /// and the two limit values as VARIANTs.
        /// </summary>
        [DispId(3)]
        void GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct)] out object vMinValue, [MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

        /// <summary>
        /// The two values are marked Optional, so callers that can omit arguments may pass only the
        /// two scale types.
        /// </summary>
        [DispId(4)]
        void SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMinValue, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMaxValue);

        [DispId(5)]
        double GetLastValue();

        [DispId(6)]
        int GetAlarm();

        [DispId(7)]
        void Refresh();

        /// <summary>
        /// PlotTime is the only input. UCL and LCL are plain out parameters, while CL, USL, LSL and
        /// the raw data points are marked Optional for callers that can leave them out.
        /// </summary>
        [DispId(8)]
        void GetControlLimits([In] [MarshalAs(UnmanagedType.Interface)] PITimeServer.PITime PlotTime, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue UCL, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LCL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue CL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue USL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LSL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValues RawDataPts);

        /// <summary>
        /// Mean through Cpk are read-only doubles; none of the statistics has a setter.
        /// </summary>
        [DispId(9)]
        double Mean { get; }

        [DispId(10)]
        double Median { get; }

        [DispId(11)]
        double Mode { get; }

        [DispId(12)]
        double STDEV { get; }

        [DispId(13)]
        double Max { get; }

        [DispId(14)]
        double Min { get; }

        [DispId(15)]
        double Cpk { get; }

        /// <summary>
        /// The collections from here to Alarms are read-only and return PISDK.PIValues interface
        /// references.
        /// </summary>
        [DispId(16)]
        PISDK.PIValues RawDataPts { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(17)]
        PISDK.PIValues PlotDataPts { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(18)]
        Cursors Cursors { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(19)]
        PISDK.PIValues USLs { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(20)]
        PISDK.PIValues UCLs { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(21)]
        PISDK.PIValues CLs { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(22)]
        PISDK.PIValues LCLs { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(23)]
        PISDK.PIValues LSLs { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(24)]
        PISDK.PIValues Alarms { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Rotation resumes the 65537 series at 65561, right after GetValue's 65560, and is a
        /// 16-bit short.
        /// </summary>
        [DispId(65561)]
        short Rotation { get; [param: In] set; }

        [DispId(-2147397626)]
        bool Visible { get; [param: In] set; }

        [DispId(-2147397627)]
        bool Enabled { get; [param: In] set; }

        [DispId(65562)]
        bool EnableScript { get; [param: In] set; }

        [DispId(65563)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);

        [DispId(65564)]
        bool Flip([In] PBObjLib.pbFlipType FlipType);

        [DispId(65565)]
        string TypeModifier { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(65566)]
        PBObjLib.PBNamedValues NamedValues { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65567)]
        PBObjLib.Layers Layers { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65568)]
        PBObjLib.ConnectionPoints ConnectionPoints { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65569)]
        bool IsAttachedToConnector { get; }

        [DispId(65570)]
        bool IsConnected { get; }

        [DispId(65571)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.Connectors GetConnectors();

        [DispId(65572)]
        PBObjLib.SymbolAttachments SymbolAttachments { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65573)]
        bool IsAttachedToSymbol { get; }

        [DispId(65574)]
        PBObjLib.Symbol AttachedToSymbol { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65575)]
        PBObjLib.Symbol AttachedToConnector { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The value comes back as a bare IUnknown held in object, so callers must cast it to an
        /// interface they know before using it.
        /// </summary>
        [DispId(65576)] [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPIValue();

        [DispId(-2147397632)]
        int Top { get; [param: In] set; }

        [DispId(-2147397631)]
        int Left { get; [param: In] set; }

        [DispId(-2147397630)]
        int Height { get; [param: In] set; }

        [DispId(-2147397629)]
        int Width { get; [param: In] set; }
    }
}
