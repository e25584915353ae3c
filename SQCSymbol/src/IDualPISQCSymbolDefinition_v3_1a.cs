/*
 * Declares a hidden dual COM interface for reading and writing an SQC symbol's definition through
 * the runtime-callable wrapper. Every member is InternalCall with runtime code type, so the CLR
 * forwards each call to the COM object and runs no managed body. Most settings come in Get/Set
 * pairs: getters return values through out parameters and setters take them as inputs, with
 * VARIANT-marshalled objects carrying times, limits and scale values. Member order fixes the
 * vtable slots and each DispId fixes the late-bound id, so both must match the COM type library.
 */
namespace SQCSymbol
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Although this extends IDualPISQCSymbolDefinition_v3_1, a ComImport interface's vtable holds
    /// only the members declared in it, so the members below are laid out again in slot order. The
    /// Guid is the interface id used in QueryInterface when an object is cast to this type.
    /// </summary>
    [ComImport, Guid("5A5BD4A1-A3E1-42EB-A477-A4363F382BBD"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualPISQCSymbolDefinition_v3_1a : IDualPISQCSymbolDefinition_v3_1
    {
        /// <summary>
        /// This is the property-put entry for DispId 1 and has its own vtable slot ahead of the
        /// Format accessors; the Format setter is the type library's other put form for the same
        /// id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(1)]
        void let_Format([MarshalAs(UnmanagedType.Interface), In] SQCSymbolFormat retval);
        /// <summary>
        /// Marked bindable, so the COM side may raise change notifications for Format; the value
        /// crosses as a COM interface pointer.
        /// </summary>
        SQCSymbolFormat Format { [TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.Interface), In] set; }
        [DispId(2)]
        string ChartTag { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(3)]
        ChartTypeEnum ChartType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [param: In] set; }
        /// <summary>
        /// StartType travels by reference as a plain int, while SetPlotTime takes a StartTypeEnum,
        /// so callers cast between the two; both times come back as VARIANT objects that the caller
        /// must unpack.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPlotTime([In] ref int StartType, [MarshalAs(UnmanagedType.Struct)] out object vStartTime, [MarshalAs(UnmanagedType.Struct)] out object vEndTime);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPlotTime([In] StartTypeEnum StartType, [MarshalAs(UnmanagedType.Struct), In] object vStartTime, [MarshalAs(UnmanagedType.Struct), In] object vEndTime);
        /// <summary>
        /// Limits are read one LimitEnum at a time; the int LimitType can be cast to LimitTypeEnum
        /// to pass it back into SetLimit.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLimit([In] LimitEnum Limit, out int LimitType, [MarshalAs(UnmanagedType.Struct)] out object vValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void SetLimit([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct)] out object vMinValue, [MarshalAs(UnmanagedType.Struct)] out object vMaxValue);
        /// <summary>
        /// Both value arguments are Optional, so callers may leave them out and send only the two
        /// scale types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);
        /// <summary>
        /// Returns six values in the same order SetCalculationBasis takes them, so one call's
        /// results can be fed into the other once SamplingType is cast to SamplingTypeEnum.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCalculationBasis(out int SamplingType, out int iSampleSize, out int iTimeStampAt, [MarshalAs(UnmanagedType.Struct)] out object vCalcPeriod, [MarshalAs(UnmanagedType.Struct)] out object vSampleStart, [MarshalAs(UnmanagedType.Struct)] out object vSamplePeriod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void SetCalculationBasis([In] SamplingTypeEnum SamplingType, [In] int iSampleSize, [In] int iTimeStampAt, [In, MarshalAs(UnmanagedType.Struct)] object vCalcPeriod, [In, MarshalAs(UnmanagedType.Struct)] object vSampleStart, [In, MarshalAs(UnmanagedType.Struct)] object vSamplePeriod);
        /// <summary>
        /// Pattern-test settings are selected by AlarmType, so each call reads or writes the
        /// include flag and point counts for one alarm type only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void GetPatternTest([In] AlarmTypeEnum AlarmType, out bool bInclude, out int iPoints, out int iTotalPoints);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPatternTest([In] AlarmTypeEnum AlarmType, [In] bool bInclude, [In] int iPoints, [In] int iTotalPoints);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSigmaFilter(out int iValidPoints, out bool bEliminate, out int dSigmaMultiplier);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void SetSigmaFilter([In] int iValidPoints, [In] bool bEliminate, [In] int dSigmaMultiplier);
        /// <summary>
        /// CalcType and SampleRelPos come back as ints and need casts to TransitionFilterEnum and
        /// SampleRelativePositionEnum before they go into SetTransitionFilter.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTransitionFilter(out int CalcType, out int iPoints, out bool bConsec, out int dSigmaMultiplier, out int SampleRelPos);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetTransitionFilter([In] TransitionFilterEnum CalcType, [In] int iPoints, [In] bool bConsec, [In] int dSigmaMultiplier, [In] SampleRelativePositionEnum SampleRelPos);
        /// <summary>
        /// Takes the reset tag as a VARIANT under DispId 0x12, separate from the string-typed
        /// ResetTag property at 0x16.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AlarmResetTag([In, MarshalAs(UnmanagedType.Struct)] object vResetTag);
        /// <summary>
        /// DispIds continue in hex: 0x13 is 19, so the next property's decimal 20 keeps the
        /// sequence contiguous.
        /// </summary>
        [DispId(0x13)]
        string FilterEquation
        {
            [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// By default a bool in a COM interface member marshals as VARIANT_BOOL, so true and false
        /// cross as -1 and 0.
        /// </summary>
        [DispId(20)]
        bool KeepBadValues
        {
            [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Only a getter is declared, so DispId 0x15 has no put entry and the tag cannot be
        /// assigned through this interface.
        /// </summary>
        [DispId(0x15)]
        string SourceTag
        {
            [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is the last slot here; the v3_2 interface repeats every member up to this one and
        /// then appends its own.
        /// </summary>
        [DispId(0x16)]
        string ResetTag
        {
            [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
