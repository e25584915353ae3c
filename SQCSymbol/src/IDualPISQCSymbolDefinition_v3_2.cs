/*
 * Extends the symbol-definition COM interface with one more setting, SigmaCalcMethod. It
 * redeclares every member of IDualPISQCSymbolDefinition_v3_1a with the same DispIds in the same
 * order and adds the new property at DispId 0x17. Each member is InternalCall, so the CLR turns
 * every call into a vtable or IDispatch call on the COM object through the runtime-callable
 * wrapper. Code holding this interface reaches all the older settings plus the sigma calculation
 * choice; code that needs only the older members can keep using the base interface.
 */
namespace SQCSymbol
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A new Guid identifies this version, so casting the wrapper to this type runs QueryInterface
    /// with it and throws InvalidCastException if the COM object lacks it.
    /// </summary>
    [ComImport, Guid("7ACB0990-563A-4E67-9A38-E022C4C44B57"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualPISQCSymbolDefinition_v3_2 : IDualPISQCSymbolDefinition_v3_1a
    {
        /// <summary>
        /// This must stay first: the slots after the IDispatch methods have to repeat the base
        /// interface's order exactly, or early-bound calls land on the wrong method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(1)]
        void let_Format([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolFormat retval);
        SQCSymbolFormat Format { [TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.Interface), In] set; }
        [DispId(2)]
        string ChartTag { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        ChartTypeEnum ChartType { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [param: In] set; }
        /// <summary>
        /// The explicit Out on the VARIANT parameters matches what C# out already implies, so these
        /// marshal the same way as in the base interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void GetPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [MarshalAs(UnmanagedType.Struct), Out] out object vEndTime);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPlotTime([In] StartTypeEnum StartType, [In, MarshalAs(UnmanagedType.Struct)] object vStartTime, [In, MarshalAs(UnmanagedType.Struct)] object vEndTime);
        /// <summary>
        /// The int LimitType needs a cast to LimitTypeEnum before it goes back into SetLimit for
        /// the same LimitEnum.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLimit([In] LimitEnum Limit, out int LimitType, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void SetLimit([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct), Out] out object vMinValue, [Out, MarshalAs(UnmanagedType.Struct)] out object vMaxValue);
        /// <summary>
        /// The two values are Optional here as well, so a call may send only the minimum and
        /// maximum scale types.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);
        /// <summary>
        /// The outputs follow SetCalculationBasis's parameter order, with SamplingType returned as
        /// an int rather than a SamplingTypeEnum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void GetCalculationBasis(out int SamplingType, out int iSampleSize, out int iTimeStampAt, [MarshalAs(UnmanagedType.Struct), Out] out object vCalcPeriod, [Out, MarshalAs(UnmanagedType.Struct)] out object vSampleStart, [Out, MarshalAs(UnmanagedType.Struct)] out object vSamplePeriod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void SetCalculationBasis([In] SamplingTypeEnum SamplingType, [In] int iSampleSize, [In] int iTimeStampAt, [In, MarshalAs(UnmanagedType.Struct)] object vCalcPeriod, [In, MarshalAs(UnmanagedType.Struct)] object vSampleStart, [In, MarshalAs(UnmanagedType.Struct)] object vSamplePeriod);
        /// <summary>
        /// Each call covers the pattern test of one AlarmType; settings for other alarm types are
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void GetPatternTest([In] AlarmTypeEnum AlarmType, out bool bInclude, out int iPoints, out int iTotalPoints);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void SetPatternTest([In] AlarmTypeEnum AlarmType, [In] bool bInclude, [In] int iPoints, [In] int iTotalPoints);
        /// <summary>
        /// Reads back the valid-point count, eliminate flag and multiplier in the order
        /// SetSigmaFilter takes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void GetSigmaFilter(out int iValidPoints, out bool bEliminate, out int dSigmaMultiplier);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSigmaFilter([In] int iValidPoints, [In] bool bEliminate, [In] int dSigmaMultiplier);
        /// <summary>
        /// Enum-valued settings come back as ints here, while the setter below takes
        /// TransitionFilterEnum and SampleRelativePositionEnum.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTransitionFilter(out int CalcType, out int iPoints, out bool bConsec, out int dSigmaMultiplier, out int SampleRelPos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void SetTransitionFilter([In] TransitionFilterEnum CalcType, [In] int iPoints, [In] bool bConsec, [In] int dSigmaMultiplier, [In] SampleRelativePositionEnum SampleRelPos);
        /// <summary>
        /// Takes the tag as a VARIANT, while ResetTag below exposes it as a BSTR under its own
        /// DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        void AlarmResetTag([In, MarshalAs(UnmanagedType.Struct)] object vResetTag);
        [DispId(0x13)]
        string FilterEquation
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// DispId 20 is decimal, between 0x13 (19) and 0x15 (21), so the numbering stays
        /// contiguous.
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
        /// Only a getter is declared, so this interface has no way to assign DispId 0x15.
        /// </summary>
        [DispId(0x15)]
        string SourceTag
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// ResetTag's setter is the last inherited slot; anything added in this version has to come
        /// after it.
        /// </summary>
        [DispId(0x16)]
        string ResetTag
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
            [param: MarshalAs(UnmanagedType.BStr), In]
            set;
        }
        /// <summary>
        /// This is the one member added by this version, at DispId 0x17 (23) and in the slot after
        /// ResetTag. Unlike the int-returning getters above, both its accessors use SigmaCalcEnum
        /// directly.
        /// </summary>
        [DispId(0x17)]
        SigmaCalcEnum SigmaCalcMethod
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
            [param: In]
            set;
        }
    }
}
