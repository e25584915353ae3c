/*
 * Declares two COM interop interfaces that let managed code read and write the settings of an SQC
 * symbol definition: format, chart tag and type, plot time range, limits, vertical scale,
 * calculation basis, pattern tests, sigma and transition filters, and the alarm reset tag. The
 * runtime forwards each call to the underlying COM object, marshalling object parameters as
 * VARIANTs and strings as BSTRs. Most settings come as Get/Set pairs taking their values in the
 * same order, with getters returning several values through out parameters. The v3_1 interface
 * repeats every v1_0 member in the same order, then adds a filter equation and a keep-bad-values
 * flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SQCSymbol
{
	#region Interface: IDualPISQCSymbolDefinition_v1_0
	/// <summary>
	/// ComImport with this GUID binds the interface to an existing COM interface, and the dual flag
	/// allows calls through either the vtable or IDispatch. Vtable slots follow declaration order,
	/// so reordering or inserting members would send calls to the wrong COM method.
	/// </summary>
	[
	ComImport(),
	Guid("E8399672-FC12-11D3-BDB6-00C04F396A09"),
	TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)
	]
	public interface IDualPISQCSymbolDefinition_v1_0 
	{
        /// <summary>
        /// Format crosses the boundary as a COM interface pointer. Its getter and setter share
        /// dispatch ID 1 and are marked bindable.
        /// </summary>
        SQCSymbolFormat Format { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get ; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1)] [param: MarshalAs(UnmanagedType.Interface), In] 
			set ; }

        /// <summary>
        /// SpecialName marks let_Format as a separate vtable slot that also carries dispatch ID 1,
        /// giving a second assignment entry for Format. It must stay directly after the Format
        /// accessors to keep slot order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1)]
		void let_Format([MarshalAs(UnmanagedType.Interface), In] SQCSymbolFormat retval);

        /// <summary>
        /// Both directions marshal the tag as a BSTR.
        /// </summary>
        [DispId(2)]
        string ChartTag { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get ; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: MarshalAs(UnmanagedType.BStr), In] 
			set ; }
		
        [DispId(3)]
        ChartTypeEnum ChartType { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get ; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] 
			set ; }
		
		/// <summary>
		/// StartType is an int here, while SetPlotTime takes StartTypeEnum, so a round trip needs a
		/// cast. The times come back as VARIANTs, so their managed type depends on what the COM
		/// object stores.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void GetPlotTime(
			[In] ref int StartType,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vStartTime,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vEndTime);

		/// <summary>
		/// Mirrors GetPlotTime: the start type is typed as the enum, and both times are sent as
		/// VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void SetPlotTime(
			[In] StartTypeEnum StartType,
			[MarshalAs(UnmanagedType.Struct), In] object vStartTime,
			[MarshalAs(UnmanagedType.Struct), In] object vEndTime);
		
		/// <summary>
		/// Limit selects which limit to read. Its type comes back as a plain int, while SetLimit
		/// takes LimitTypeEnum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		void GetLimit(
			[In] LimitEnum Limit,
			out int LimitType,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vValue);

		/// <summary>
		/// vValue is sent as a VARIANT, so any value that converts to one can be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		void SetLimit(
			[In] LimitEnum Limit,
			[In] LimitTypeEnum LimitType,
			[MarshalAs(UnmanagedType.Struct), In] object vValue);
		
		/// <summary>
		/// Unlike the other getters, this one returns the scale types already typed as
		/// ScaleTypeEnum; the two values arrive as VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		void GetVerticalScale(
			out ScaleTypeEnum MinScaleType,
			out ScaleTypeEnum MaxScaleType,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vMinValue,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vMaxValue);

		/// <summary>
		/// The min and max values are marked optional, so C# callers may omit them and pass only
		/// the scale types.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		void SetVerticalScale(
			[In] ScaleTypeEnum MinScaleType,
			[In] ScaleTypeEnum MaxScaleType,
			[MarshalAs(UnmanagedType.Struct), In, Optional] object vMinValue,
			[MarshalAs(UnmanagedType.Struct), In, Optional] object vMaxValue);
		
		/// <summary>
		/// The six outputs follow the argument order of SetCalculationBasis. Feeding them straight
		/// back needs SamplingType cast to SamplingTypeEnum; the period and start values are
		/// VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		void GetCalculationBasis(
			out int SamplingType,
			out int iSampleSize,
			out int iTimeStampAt,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vCalcPeriod,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vSampleStart,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vSamplePeriod);

		/// <summary>
		/// Sampling type, sample size and time-stamp position are sent as plain values; the three
		/// period and start values travel as VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		void SetCalculationBasis(
			[In] SamplingTypeEnum SamplingType,
			[In] int iSampleSize,
			[In] int iTimeStampAt,
			[MarshalAs(UnmanagedType.Struct), In] object vCalcPeriod,
			[MarshalAs(UnmanagedType.Struct), In] object vSampleStart,
			[MarshalAs(UnmanagedType.Struct), In] object vSamplePeriod);
		
		/// <summary>
		/// Pattern-test settings are read per alarm type: whether the test is included, plus its
		/// point and total-point counts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		void GetPatternTest(
			[In] AlarmTypeEnum AlarmType,
			out bool bInclude,
			out int iPoints,
			out int iTotalPoints);

		/// <summary>
		/// Writes the same three settings that GetPatternTest reads for the given alarm type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		void SetPatternTest(
			[In] AlarmTypeEnum AlarmType,
			[In] bool bInclude,
			[In] int iPoints,
			[In] int iTotalPoints);
		
		/// <summary>
		/// dSigmaMultiplier is declared int, so only whole multipliers cross this interface in
		/// either direction.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		void GetSigmaFilter(
			out int iValidPoints,
			out bool bEliminate,
			out int dSigmaMultiplier);

		/// <summary>
		/// Takes the same three values in the same order that GetSigmaFilter returns them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		void SetSigmaFilter(
			[In] int iValidPoints,
			[In] bool bEliminate,
			[In] int dSigmaMultiplier);
		
		/// <summary>
		/// CalcType and SampleRelPos come back as ints, while the setter takes TransitionFilterEnum
		/// and SampleRelativePositionEnum, so copying settings between symbols needs casts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		void GetTransitionFilter(
			out int CalcType,
			out int iPoints,
			out bool bConsec,
			out int dSigmaMultiplier,
			out int SampleRelPos);

		/// <summary>
		/// Takes the five transition-filter values in the same order that GetTransitionFilter
		/// returns them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
		void SetTransitionFilter(
			[In] TransitionFilterEnum CalcType,
			[In] int iPoints,
			[In] bool bConsec,
			[In] int dSigmaMultiplier,
			[In] SampleRelativePositionEnum SampleRelPos);
		
		/// <summary>
		/// The reset tag is passed as a VARIANT, so its accepted managed types depend on the COM
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
		void AlarmResetTag(
			[MarshalAs(UnmanagedType.Struct), In] object vResetTag);
	}
	#endregion
	
	#region Interface: IDualPISQCSymbolDefinition_v3_1
	/// <summary>
	/// COM interop does not place inherited members in a derived interface's vtable. Each v1_0
	/// member is therefore redeclared with new, in the same order, before the members that exist
	/// only in this interface.
	/// </summary>
	[
	ComImport(),
	Guid("0241637E-D958-462B-B2B2-E58388E146F1"),
	TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)
	]
	public interface IDualPISQCSymbolDefinition_v3_1: IDualPISQCSymbolDefinition_v1_0
    { 

        /// <summary>
        /// Through a v3_1 reference, calls use these redeclared slots; through a v1_0 reference,
        /// they use the base interface's slots.
        /// </summary>
        new SQCSymbolFormat Format { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get ; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(1)] [param: MarshalAs(UnmanagedType.Interface), In] 
            set ; }

        /// <summary>
        /// Keeps the same position after Format as in v1_0, so slot numbering matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1)]
        new void let_Format([MarshalAs(UnmanagedType.Interface), In] SQCSymbolFormat retval);

        [DispId(2)]
        new string ChartTag { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get ; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: MarshalAs(UnmanagedType.BStr), In] 
            set ; }

        [DispId(3)]
        new ChartTypeEnum ChartType { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get ; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] 
            set ; }
		
		/// <summary>
		/// As in v1_0, StartType is an int on the getter and an enum on the setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		new void GetPlotTime(
			[In] ref int StartType,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vStartTime,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vEndTime);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		new void SetPlotTime(
			[In] StartTypeEnum StartType,
			[MarshalAs(UnmanagedType.Struct), In] object vStartTime,
			[MarshalAs(UnmanagedType.Struct), In] object vEndTime);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		new void GetLimit(
			[In] LimitEnum Limit,
			out int LimitType,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vValue);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		new void SetLimit(
			[In] LimitEnum Limit,
			[In] LimitTypeEnum LimitType,
			[MarshalAs(UnmanagedType.Struct), In] object vValue);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		new void GetVerticalScale(
			out ScaleTypeEnum MinScaleType,
			out ScaleTypeEnum MaxScaleType,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vMinValue,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vMaxValue);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		new void SetVerticalScale(
			[In] ScaleTypeEnum MinScaleType,
			[In] ScaleTypeEnum MaxScaleType,
			[MarshalAs(UnmanagedType.Struct), In, Optional] object vMinValue,
			[MarshalAs(UnmanagedType.Struct), In, Optional] object vMaxValue);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		new void GetCalculationBasis(
			out int SamplingType,
			out int iSampleSize,
			out int iTimeStampAt,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vCalcPeriod,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vSampleStart,
			[MarshalAs(UnmanagedType.Struct), Out()] out object vSamplePeriod);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		new void SetCalculationBasis(
			[In] SamplingTypeEnum SamplingType,
			[In] int iSampleSize,
			[In] int iTimeStampAt,
			[MarshalAs(UnmanagedType.Struct), In] object vCalcPeriod,
			[MarshalAs(UnmanagedType.Struct), In] object vSampleStart,
			[MarshalAs(UnmanagedType.Struct), In] object vSamplePeriod);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		new void GetPatternTest(
			[In] AlarmTypeEnum AlarmType,
			out bool bInclude,
			out int iPoints,
			out int iTotalPoints);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		new void SetPatternTest(
			[In] AlarmTypeEnum AlarmType,
			[In] bool bInclude,
			[In] int iPoints,
			[In] int iTotalPoints);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		new void GetSigmaFilter(
			out int iValidPoints,
			out bool bEliminate,
			out int dSigmaMultiplier);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		new void SetSigmaFilter(
			[In] int iValidPoints,
			[In] bool bEliminate,
			[In] int dSigmaMultiplier);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		new void GetTransitionFilter(
			out int CalcType,
			out int iPoints,
			out bool bConsec,
			out int dSigmaMultiplier,
			out int SampleRelPos);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
		new void SetTransitionFilter(
			[In] TransitionFilterEnum CalcType,
			[In] int iPoints,
			[In] bool bConsec,
			[In] int dSigmaMultiplier,
			[In] SampleRelativePositionEnum SampleRelPos);
		
		/// <summary>
		/// The last inherited slot, dispatch ID 18; the members added in this interface follow it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
		new void AlarmResetTag(
			[MarshalAs(UnmanagedType.Struct), In] object vResetTag);
		
        /// <summary>
        /// Dispatch ID 19 follows the inherited IDs, so v1_0 callers are unaffected; the equation
        /// is marshalled as a BSTR.
        /// </summary>
        [DispId(19)]
        string FilterEquation { [MethodImpl(MethodImplOptions.InternalCall), DispId(19)] [return: MarshalAs(UnmanagedType.BStr)] get ; [MethodImpl(MethodImplOptions.InternalCall), DispId(19)] [param: MarshalAs(UnmanagedType.BStr), In] 
			set ; }
		
        /// <summary>
        /// Occupies the final vtable slot, so any member added later has to go after it.
        /// </summary>
        [DispId(20)]
        bool KeepBadValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get ; [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] [param: In] 
			set ; }
	} 
	#endregion
}
