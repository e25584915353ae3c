/*
 * Declares three COM interfaces through which managed code calls an existing tag object, bound to
 * its implementation by GUID rather than implemented here. IDualXYTag_v3_0_beta holds the base
 * members. IDualXYTag_v3_2 repeats them and adds VARIANT limit properties. IDualXYTag repeats all
 * of those and adds a UTC time range and tag-info queries. COM interop builds a derived
 * interface's vtable only from that interface's own declarations, so each derived interface must
 * redeclare every inherited member with new, in the same order, before its own additions.
 */
namespace XYPlot
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDual means the object answers two kinds of call: early-bound vtable calls, which follow the
    /// declaration order below, and late-bound IDispatch calls, which use the DispId values. The
    /// inherited members therefore come first, so that SetUTCTimeRange and the members after it
    /// take the slots that follow them.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C2C3B765-F109-4D79-B19C-A9400705C5D8")]
    public interface IDualXYTag : IDualXYTag_v3_2
    {
        [DispId(1)]
        new bool IsXTag { get; [param: In] set; }

        [DispId(2)]
        new XYTags Parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(3)]
        new string TagName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        new pbRetrievalMethod RetrievalMethod { get; }

        [DispId(5)]
        new string StartTime { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(6)]
        new string EndTime { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(7)]
        new pbMinMaxEnum Min { get; }

        [DispId(8)]
        new pbMinMaxEnum Max { get; }

        /// <summary>
        /// This hidden getter keeps the same DispId in all three interfaces, and late-bound callers
        /// look it up by that id alone, so the id must stay identical across the three
        /// declarations.
        /// </summary>
        [DispId(1610874889)]
        new double _xAbsoluteMin { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        [DispId(1610874890)]
        new double _xAbsoluteMax { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        /// <summary>
        /// C# passes each omitted object argument as Type.Missing, which reaches COM as a missing
        /// VARIANT, and passes an omitted Temporary as true. For example, SetTimeRange(false,
        /// start) sends real values only for Temporary and StartTime.
        /// </summary>
        [DispId(11)]
        new void SetTimeRange([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object StartTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EndTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interval);

        /// <summary>
        /// Any of the four VARIANT arguments may be omitted on its own. A named argument such as
        /// AbsoluteMax: 100.0 sets one limit, while the other three travel as missing values.
        /// </summary>
        [DispId(12)]
        new void SetScaleConfiguration([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MinScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaxScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMax);

        [DispId(13)]
        new void SetRetrievalMethod([In] pbRetrievalMethod Method);

        [DispId(14)]
        new string ScaleFormat { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(15)]
        new object TimeInterval { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(16)]
        new PBObjLib.DataPoint DataPoint { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// These are declared in the same relative order as in IDualXYTag_v3_2, where DispIds 17
        /// and 18 precede 9 and 10. The vtable follows declaration order, not DispId order, so
        /// sorting these by id would shift every later slot.
        /// </summary>
        [DispId(17)]
        new object AutorangeMin { [return: MarshalAs(UnmanagedType.Struct)] get; }

        [DispId(18)]
        new object AutorangeMax { [return: MarshalAs(UnmanagedType.Struct)] get; }

        [DispId(9)]
        new object AbsoluteMin { [return: MarshalAs(UnmanagedType.Struct)] get; }

        [DispId(10)]
        new object AbsoluteMax { [return: MarshalAs(UnmanagedType.Struct)] get; }

        /// <summary>
        /// Unlike SetTimeRange, StartTime and EndTime here are plain doubles, so an omitted one is
        /// sent as 0.0 rather than as a missing VARIANT. For example, SetUTCTimeRange(true, t)
        /// sends EndTime = 0.0 and Interval as Type.Missing. Its DispId 21 sits before 19 and 20 in
        /// the vtable only because of where it is declared.
        /// </summary>
        [DispId(21)]
        void SetUTCTimeRange([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional] double StartTime, [In, Optional] double EndTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interval);

        /// <summary>
        /// How TagName is read (PI tag, dataset, context), and the name it resolves to with its
        /// own kind.
        /// </summary>
        [DispId(19)]
        PBObjLib.pbTagInfoType TagInfoType { get; }

        [DispId(20)]
        string ResolvedTagName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(22)]
        PBObjLib.pbTagInfoType ResolvedTagInfoType { get; }
    }

    /// <summary>
    /// This is the root of the tag chain: its sixteen members, in this order, are the ones both
    /// derived interfaces must repeat first.
    /// </summary>
    [ComImport]
    [Guid("58CFE91D-5218-4F01-9553-0A7FA6225BF1")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualXYTag_v3_0_beta
    {
        /// <summary>
        /// IsXTag, ScaleFormat and TimeInterval are the only properties here with setters; [param:
        /// In] marks each new value as passed into the object only.
        /// </summary>
        [DispId(1)]
        bool IsXTag { get; [param: In] set; }

        [DispId(2)]
        XYTags Parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(3)]
        string TagName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        pbRetrievalMethod RetrievalMethod { get; }

        [DispId(5)]
        string StartTime { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(6)]
        string EndTime { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(7)]
        pbMinMaxEnum Min { get; }

        [DispId(8)]
        pbMinMaxEnum Max { get; }

        [DispId(1610874889)]
        double _xAbsoluteMin { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        [DispId(1610874890)]
        double _xAbsoluteMax { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        [DispId(11)]
        void SetTimeRange([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object StartTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EndTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interval);

        [DispId(12)]
        void SetScaleConfiguration([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MinScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaxScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMax);

        [DispId(13)]
        void SetRetrievalMethod([In] pbRetrievalMethod Method);

        [DispId(14)]
        string ScaleFormat { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(15)]
        object TimeInterval { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(16)]
        PBObjLib.DataPoint DataPoint { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Every IDualXYTag_v3_0_beta member is repeated with new and identical DispIds, so calls
    /// through this interface bind to the same slots; the four limit properties are then appended.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("0D988C8D-9C64-4E35-9A2A-072C743D2B46")]
    public interface IDualXYTag_v3_2 : IDualXYTag_v3_0_beta
    {
        [DispId(1)]
        new bool IsXTag { get; [param: In] set; }

        [DispId(2)]
        new XYTags Parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(3)]
        new string TagName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        new pbRetrievalMethod RetrievalMethod { get; }

        [DispId(5)]
        new string StartTime { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(6)]
        new string EndTime { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(7)]
        new pbMinMaxEnum Min { get; }

        [DispId(8)]
        new pbMinMaxEnum Max { get; }

        [DispId(1610874889)]
        new double _xAbsoluteMin { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        [DispId(1610874890)]
        new double _xAbsoluteMax { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        [DispId(11)]
        new void SetTimeRange([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object StartTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EndTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interval);

        [DispId(12)]
        new void SetScaleConfiguration([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MinScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaxScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMax);

        [DispId(13)]
        new void SetRetrievalMethod([In] pbRetrievalMethod Method);

        [DispId(14)]
        new string ScaleFormat { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(15)]
        new object TimeInterval { [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(16)]
        new PBObjLib.DataPoint DataPoint { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// AutorangeMin and AutorangeMax return VARIANTs, so the caller receives a boxed value
        /// whose type the declaration does not fix, and must check the runtime type before
        /// unboxing.
        /// </summary>
        [DispId(17)]
        object AutorangeMin { [return: MarshalAs(UnmanagedType.Struct)] get; }

        [DispId(18)]
        object AutorangeMax { [return: MarshalAs(UnmanagedType.Struct)] get; }

        /// <summary>
        /// AbsoluteMin and AbsoluteMax return VARIANT objects, while _xAbsoluteMin and
        /// _xAbsoluteMax above return double. Both pairs must stay declared, and in this order,
        /// because removing or moving either would shift the slots after them.
        /// </summary>
        [DispId(9)]
        object AbsoluteMin { [return: MarshalAs(UnmanagedType.Struct)] get; }

        [DispId(10)]
        object AbsoluteMax { [return: MarshalAs(UnmanagedType.Struct)] get; }
    }
}
