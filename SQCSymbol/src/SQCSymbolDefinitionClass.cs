/*
 * Wraps a creatable COM class that holds a chart symbol's settings: chart tag and type, plot time
 * range, limits, vertical scale, calculation basis, pattern tests, sigma and transition filters,
 * and reset tag. Every member is extern and marked InternalCall with the Runtime code type, so no
 * logic runs in C#; the runtime forwards each call to the COM object and marshals the arguments.
 * The public members answer for the main interface. Explicit implementations repeat the members
 * for four versioned interfaces, and each version's list is a shorter leading part of the public
 * list. Most settings are read and written through Get/Set method pairs that move several related
 * values in one call, often as VARIANTs surfaced as object.
 */
namespace SQCSymbol 
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// ComImport with this Guid means constructing the class asks COM to create the object with that
  /// class id and hands back a runtime wrapper around it. FCanCreate marks the class as creatable.
  /// ClassInterfaceType.None generates no class interface of its own, so clients reach members
  /// through the six interfaces listed below. The class is not sealed and every public member is
  /// virtual, but a subclass gains no C# bodies to reuse, because each call is routed into the COM
  /// object.
  /// </summary>
  [ComImport]
  [Guid("E8399673-FC12-11D3-BDB6-00C04F396A09")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class SQCSymbolDefinitionClass : IDualPISQCSymbolDefinition, SQCSymbolDefinition, IDualPISQCSymbolDefinition_v3_2, IDualPISQCSymbolDefinition_v3_1a, IDualPISQCSymbolDefinition_v3_1, IDualPISQCSymbolDefinition_v1_0
  {
    /// <summary>
    /// let_Format is a second put accessor for the Format property, since it shares DispId 1 with
    /// Format. Its SpecialName flag and let_ prefix mark it as an accessor rather than an ordinary
    /// method. Despite the parameter name retval, the SQCSymbolFormat comes in as an interface
    /// pointer and nothing is returned. Call this or the Format setter to replace the format
    /// object; the Format getter returns whatever the COM side currently holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1)]
    public virtual extern void let_Format([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolFormat retval);

    /// <summary>
    /// Format moves the symbol's SQCSymbolFormat object as a COM interface pointer in both
    /// directions. FBindable on both accessors flags the property as supporting data binding in the
    /// type information. The value is a COM object, so changes made through the returned reference
    /// act on the COM side's object and are not confined to a .NET copy.
    /// </summary>
    [DispId(1)]
    public virtual extern SQCSymbolFormat Format { [TypeLibFunc(TypeLibFuncFlags.FBindable)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [TypeLibFunc(TypeLibFuncFlags.FBindable)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

    /// <summary>
    /// ChartTag is marshaled as a BSTR in both directions. A .NET null and an empty string can
    /// therefore reach the COM side in different forms, so keep in mind which one a caller passes.
    /// </summary>
    [DispId(2)]
    public virtual extern string ChartTag { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// ChartType is passed as ChartTypeEnum directly, so its values must match the numbering the
    /// COM side uses for the same enumeration.
    /// </summary>
    [DispId(3)]
    public virtual extern ChartTypeEnum ChartType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

    /// <summary>
    /// GetPlotTime returns the start type as an int through a ref parameter, not as the
    /// StartTypeEnum that SetPlotTime accepts. Cast it before comparing it with enum values. The
    /// start and end times come back as VARIANTs surfaced as object, so their .NET type depends on
    /// what the COM side stored. Check the runtime type before converting it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(4)]
    public virtual extern void GetPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [Out, MarshalAs(UnmanagedType.Struct)] out object vEndTime);

    /// <summary>
    /// SetPlotTime sets the start type and both time bounds in one call. The two VARIANT arguments
    /// are passed as object, so any .NET value that marshals to a VARIANT is accepted here. Which
    /// forms the COM side then accepts is decided there, and a rejected value surfaces as an
    /// exception from the runtime wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(5)]
    public virtual extern void SetPlotTime([In] StartTypeEnum StartType, [In, MarshalAs(UnmanagedType.Struct)] object vStartTime, [In, MarshalAs(UnmanagedType.Struct)] object vEndTime);

    /// <summary>
    /// GetLimit reads one limit, chosen by the LimitEnum argument. The limit type comes back as an
    /// int, the numeric counterpart of the LimitTypeEnum that SetLimit takes, and the limit value
    /// comes back as a VARIANT surfaced as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(6)]
    public virtual extern void GetLimit([In] LimitEnum Limit, out int LimitType, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);

    /// <summary>
    /// SetLimit writes the type and value of the single limit named by Limit. Other limits are left
    /// to the COM side and are not part of this call. To record which kind of tag a limit refers
    /// to, use SetLimitWithTagInfoType instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(7)]
    public virtual extern void SetLimit([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue);

    /// <summary>
    /// GetVerticalScale returns both scale types already typed as ScaleTypeEnum, unlike the other
    /// getters that hand back enum-like values as int. The minimum and maximum values come back as
    /// VARIANTs surfaced as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(8)]
    public virtual extern void GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [Out, MarshalAs(UnmanagedType.Struct)] out object vMinValue, [Out, MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

    /// <summary>
    /// The two values are marked Optional, so C# callers may omit them. The compiler then supplies
    /// Type.Missing, which COM receives as a missing-parameter VARIANT rather than a value. This
    /// lets a caller change only the scale types, for example, without inventing numbers for the
    /// bounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(9)]
    public virtual extern void SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);

    /// <summary>
    /// GetCalculationBasis returns all six calculation settings at once. SamplingType comes back as
    /// an int rather than a SamplingTypeEnum, and the period and start values come back as VARIANTs
    /// surfaced as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(10)]
    public virtual extern void GetCalculationBasis(out int SamplingType, out int iSampleSize, out int iTimeStampAt, [Out, MarshalAs(UnmanagedType.Struct)] out object vCalcPeriod, [Out, MarshalAs(UnmanagedType.Struct)] out object vSampleStart, [Out, MarshalAs(UnmanagedType.Struct)] out object vSamplePeriod);

    /// <summary>
    /// SetCalculationBasis overwrites all six settings in a single call. To change just one of
    /// them, first read the current values with GetCalculationBasis, which uses the same parameter
    /// order. Cast its int SamplingType to SamplingTypeEnum, then pass the values back here with
    /// the one change.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(11)]
    public virtual extern void SetCalculationBasis([In] SamplingTypeEnum SamplingType, [In] int iSampleSize, [In] int iTimeStampAt, [In, MarshalAs(UnmanagedType.Struct)] object vCalcPeriod, [In, MarshalAs(UnmanagedType.Struct)] object vSampleStart, [In, MarshalAs(UnmanagedType.Struct)] object vSamplePeriod);

    /// <summary>
    /// GetPatternTest reports the pattern-test settings for one AlarmTypeEnum value: whether it is
    /// included, plus two point counts. Each alarm type is queried separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(12)]
    public virtual extern void GetPatternTest([In] AlarmTypeEnum AlarmType, out bool bInclude, out int iPoints, out int iTotalPoints);

    /// <summary>
    /// SetPatternTest writes the include flag and both point counts for one alarm type only. Any
    /// range or ordering rule between iPoints and iTotalPoints is enforced, if at all, by the COM
    /// object, not by this wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(13)]
    public virtual extern void SetPatternTest([In] AlarmTypeEnum AlarmType, [In] bool bInclude, [In] int iPoints, [In] int iTotalPoints);

    /// <summary>
    /// GetSigmaFilter returns the valid-point count, the eliminate flag and the multiplier. The
    /// multiplier is marshaled as int, so it carries no fractional part across this boundary.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(14)]
    public virtual extern void GetSigmaFilter(out int iValidPoints, out bool bEliminate, out int dSigmaMultiplier);

    /// <summary>
    /// SetSigmaFilter writes the three sigma-filter settings together, mirroring the order
    /// GetSigmaFilter returns them in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(15)]
    public virtual extern void SetSigmaFilter([In] int iValidPoints, [In] bool bEliminate, [In] int dSigmaMultiplier);

    /// <summary>
    /// GetTransitionFilter returns CalcType and SampleRelPos as int, not as the
    /// TransitionFilterEnum and SampleRelativePositionEnum that SetTransitionFilter takes. Cast
    /// them before comparing or passing them back. The multiplier is again an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(16)]
    public virtual extern void GetTransitionFilter(out int CalcType, out int iPoints, out bool bConsec, out int dSigmaMultiplier, out int SampleRelPos);

    /// <summary>
    /// SetTransitionFilter writes all five transition-filter settings together, in the same order
    /// GetTransitionFilter returns them.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(17)]
    public virtual extern void SetTransitionFilter([In] TransitionFilterEnum CalcType, [In] int iPoints, [In] bool bConsec, [In] int dSigmaMultiplier, [In] SampleRelativePositionEnum SampleRelPos);

    /// <summary>
    /// AlarmResetTag is a method taking a VARIANT, separate from the string ResetTag property at
    /// DispId 22. It writes through a different dispatch member, so the two are not interchangeable
    /// at the call site, even if both affect the same reset tag on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(18)]
    public virtual extern void AlarmResetTag([In, MarshalAs(UnmanagedType.Struct)] object vResetTag);

    /// <summary>
    /// FilterEquation is a BSTR property. Whatever syntax the equation must follow is interpreted
    /// by the COM object, not by this wrapper.
    /// </summary>
    [DispId(19)]
    public virtual extern string FilterEquation { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// A bool in a COM interop method with no MarshalAs attribute is marshaled as VARIANT_BOOL, so
    /// true and false map to that type's two values.
    /// </summary>
    [DispId(20)]
    public virtual extern bool KeepBadValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

    /// <summary>
    /// SourceTag has only a getter, so it is read-only through every interface that exposes it.
    /// </summary>
    [DispId(21)]
    public virtual extern string SourceTag { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

    /// <summary>
    /// ResetTag reads and writes the reset tag as a BSTR. The AlarmResetTag method at DispId 18
    /// takes the same kind of setting as a VARIANT instead.
    /// </summary>
    [DispId(22)]
    public virtual extern string ResetTag { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// SigmaCalcMethod is the last member that is also repeated in the explicit v3_2
    /// implementation; none of the older interfaces shown here carry it.
    /// </summary>
    [DispId(23)]
    public virtual extern SigmaCalcEnum SigmaCalcMethod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

    /// <summary>
    /// SetChartTagWithTagInfoType sets the chart tag together with a pbTagInfoType from the
    /// PBObjLib library, so this assembly depends on that library's enum. The stored type can be
    /// read back through ChartTagInfoType. This member and the others after it are exposed only
    /// through the public, main-interface surface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(24)]
    public virtual extern void SetChartTagWithTagInfoType([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] PBObjLib.pbTagInfoType eType);

    /// <summary>
    /// SetLimitWithTagInfoType is SetLimit plus a pbTagInfoType for the limit's value.
    /// GetLimitTagInfoType reads that type back for the same LimitEnum.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(25)]
    public virtual extern void SetLimitWithTagInfoType([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] PBObjLib.pbTagInfoType eType);

    /// <summary>
    /// SetAlarmResetTagWithTagInfoType is the AlarmResetTag counterpart that also records a
    /// pbTagInfoType for the VARIANT value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(26)]
    public virtual extern void SetAlarmResetTagWithTagInfoType([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] PBObjLib.pbTagInfoType eType);

    /// <summary>
    /// SetTriggerTagWithTagInfoType takes a trigger tag as a VARIANT together with its
    /// pbTagInfoType.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(27)]
    public virtual extern void SetTriggerTagWithTagInfoType([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] PBObjLib.pbTagInfoType eType);

    /// <summary>
    /// GetUTCPlotTime has the same shape as GetPlotTime: the start type comes back as an int
    /// through ref, and both times come back as VARIANTs surfaced as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(28)]
    public virtual extern void GetUTCPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [Out, MarshalAs(UnmanagedType.Struct)] out object vEndTime);

    /// <summary>
    /// SetUTCSamplesBeforeEndPlotTime describes the plot range as a sample count before an end
    /// time. The end time is passed as a double rather than a VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(29)]
    public virtual extern void SetUTCSamplesBeforeEndPlotTime([In] int lSamples, [In] double dEndTime);

    /// <summary>
    /// SetUTCTriggerTagPlotTime takes the trigger tag as a BSTR string, unlike
    /// SetTriggerTagWithTagInfoType, which takes a VARIANT. The end time is passed as a double.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(30)]
    public virtual extern void SetUTCTriggerTagPlotTime([In, MarshalAs(UnmanagedType.BStr)] string sTriggerTag, [In] double dEndTime);

    /// <summary>
    /// SetUTCAbsolutePlotTime sets both bounds as plain doubles. This is one of three setters for
    /// the plot range, alongside SetPlotTime and the two UTC setters above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(31)]
    public virtual extern void SetUTCAbsolutePlotTime([In] double dStartTime, [In] double dEndTime);
    /// <summary>
    /// GetLimitTagInfoType returns the pbTagInfoType of one limit as the return value, rather than
    /// through an out parameter as GetLimit does.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(34)]
    public virtual extern PBObjLib.pbTagInfoType GetLimitTagInfoType([In] LimitEnum Limit);

    /// <summary>
    /// GetResolvedLimitTag returns a BSTR for the chosen limit, separate from the value GetLimit
    /// returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(38)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetResolvedLimitTag([In] LimitEnum Limit);

    /// <summary>
    /// GetResolvedLimitTagInfoType pairs with GetResolvedLimitTag, giving the tag-info type of the
    /// same limit's resolved tag.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(42)]
    public virtual extern PBObjLib.pbTagInfoType GetResolvedLimitTagInfoType([In] LimitEnum Limit);
    /// <summary>
    /// ChartTagInfoType is read-only; it is written through SetChartTagWithTagInfoType.
    /// </summary>
    [DispId(32)]
    public virtual extern PBObjLib.pbTagInfoType ChartTagInfoType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    /// <summary>
    /// ResolvedChartTag is a read-only BSTR, kept separate from the ChartTag property.
    /// </summary>
    [DispId(36)]
    public virtual extern string ResolvedChartTag { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    /// <summary>
    /// ResolvedChartTagInfoType is read-only and gives the tag-info type for ResolvedChartTag.
    /// </summary>
    [DispId(40)]
    public virtual extern PBObjLib.pbTagInfoType ResolvedChartTagInfoType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    /// <summary>
    /// The explicit implementations of the v3_2 interface start here. They are reached only through
    /// a reference typed as that interface, and each call goes through that interface's own slot to
    /// the same COM object. The v3_2 list covers the public members from Format through
    /// SigmaCalcMethod, in the same order.
    /// </summary>
    extern SQCSymbolFormat IDualPISQCSymbolDefinition_v3_2.Format
    {
      [TypeLibFunc(TypeLibFuncFlags.FBindable)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [TypeLibFunc(TypeLibFuncFlags.FBindable)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// let_Format here is the v3_2 interface's put accessor for Format, kept alongside the property
    /// setter just as on the public surface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    extern void IDualPISQCSymbolDefinition_v3_2.let_Format([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolFormat retval);

    /// <summary>
    /// The v3_2 ChartTag keeps the BSTR marshaling in both directions, so callers through either
    /// surface pass strings the same way.
    /// </summary>
    extern string IDualPISQCSymbolDefinition_v3_2.ChartTag
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    extern ChartTypeEnum IDualPISQCSymbolDefinition_v3_2.ChartType
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    /// <summary>
    /// In the explicit v3_2 GetPlotTime, the start type likewise comes back as an int and must be
    /// cast to StartTypeEnum.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.GetPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [Out, MarshalAs(UnmanagedType.Struct)] out object vEndTime);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.SetPlotTime([In] StartTypeEnum StartType, [In, MarshalAs(UnmanagedType.Struct)] object vStartTime, [In, MarshalAs(UnmanagedType.Struct)] object vEndTime);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.GetLimit([In] LimitEnum Limit, out int LimitType, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.SetLimit([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [Out, MarshalAs(UnmanagedType.Struct)] out object vMinValue, [Out, MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

    /// <summary>
    /// The explicit SetVerticalScale keeps the Optional markers, so a caller holding a v3_2
    /// reference may also omit the two values.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);

    /// <summary>
    /// The v3_2 GetCalculationBasis has the same six-value shape, with SamplingType returned as an
    /// int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.GetCalculationBasis(out int SamplingType, out int iSampleSize, out int iTimeStampAt, [Out, MarshalAs(UnmanagedType.Struct)] out object vCalcPeriod, [Out, MarshalAs(UnmanagedType.Struct)] out object vSampleStart, [Out, MarshalAs(UnmanagedType.Struct)] out object vSamplePeriod);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.SetCalculationBasis([In] SamplingTypeEnum SamplingType, [In] int iSampleSize, [In] int iTimeStampAt, [In, MarshalAs(UnmanagedType.Struct)] object vCalcPeriod, [In, MarshalAs(UnmanagedType.Struct)] object vSampleStart, [In, MarshalAs(UnmanagedType.Struct)] object vSamplePeriod);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.GetPatternTest([In] AlarmTypeEnum AlarmType, out bool bInclude, out int iPoints, out int iTotalPoints);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.SetPatternTest([In] AlarmTypeEnum AlarmType, [In] bool bInclude, [In] int iPoints, [In] int iTotalPoints);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.GetSigmaFilter(out int iValidPoints, out bool bEliminate, out int dSigmaMultiplier);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.SetSigmaFilter([In] int iValidPoints, [In] bool bEliminate, [In] int dSigmaMultiplier);

    /// <summary>
    /// The v3_2 GetTransitionFilter also returns CalcType and SampleRelPos as int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.GetTransitionFilter(out int CalcType, out int iPoints, out bool bConsec, out int dSigmaMultiplier, out int SampleRelPos);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.SetTransitionFilter([In] TransitionFilterEnum CalcType, [In] int iPoints, [In] bool bConsec, [In] int dSigmaMultiplier, [In] SampleRelativePositionEnum SampleRelPos);

    /// <summary>
    /// The v3_2 AlarmResetTag is still a VARIANT method, separate from ResetTag below.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_2.AlarmResetTag([In, MarshalAs(UnmanagedType.Struct)] object vResetTag);

    extern string IDualPISQCSymbolDefinition_v3_2.FilterEquation
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    extern bool IDualPISQCSymbolDefinition_v3_2.KeepBadValues
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    /// <summary>
    /// SourceTag stays read-only in v3_2; there is no setter to implement.
    /// </summary>
    extern string IDualPISQCSymbolDefinition_v3_2.SourceTag
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }

    extern string IDualPISQCSymbolDefinition_v3_2.ResetTag
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// SigmaCalcMethod is the final member of v3_2. It is the one member v3_2 adds over v3_1a.
    /// </summary>
    extern SigmaCalcEnum IDualPISQCSymbolDefinition_v3_2.SigmaCalcMethod
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    /// <summary>
    /// The v3_1a implementations start here. They repeat v3_2's list up to ResetTag and end before
    /// SigmaCalcMethod. A client bound to this interface therefore cannot reach SigmaCalcMethod
    /// without switching to a newer interface reference.
    /// </summary>
    extern SQCSymbolFormat IDualPISQCSymbolDefinition_v3_1a.Format
    {
      [TypeLibFunc(TypeLibFuncFlags.FBindable)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [TypeLibFunc(TypeLibFuncFlags.FBindable)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// This is the v3_1a put accessor for Format, matching the one on the newer interfaces.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    extern void IDualPISQCSymbolDefinition_v3_1a.let_Format([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolFormat retval);

    extern string IDualPISQCSymbolDefinition_v3_1a.ChartTag
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    extern ChartTypeEnum IDualPISQCSymbolDefinition_v3_1a.ChartType
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    /// <summary>
    /// The v3_1a GetPlotTime keeps the int start type through ref and the VARIANT time bounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.GetPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [Out, MarshalAs(UnmanagedType.Struct)] out object vEndTime);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.SetPlotTime([In] StartTypeEnum StartType, [In, MarshalAs(UnmanagedType.Struct)] object vStartTime, [In, MarshalAs(UnmanagedType.Struct)] object vEndTime);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.GetLimit([In] LimitEnum Limit, out int LimitType, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.SetLimit([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [Out, MarshalAs(UnmanagedType.Struct)] out object vMinValue, [Out, MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

    /// <summary>
    /// The Optional values on SetVerticalScale carry through to v3_1a as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.GetCalculationBasis(out int SamplingType, out int iSampleSize, out int iTimeStampAt, [Out, MarshalAs(UnmanagedType.Struct)] out object vCalcPeriod, [Out, MarshalAs(UnmanagedType.Struct)] out object vSampleStart, [Out, MarshalAs(UnmanagedType.Struct)] out object vSamplePeriod);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.SetCalculationBasis([In] SamplingTypeEnum SamplingType, [In] int iSampleSize, [In] int iTimeStampAt, [In, MarshalAs(UnmanagedType.Struct)] object vCalcPeriod, [In, MarshalAs(UnmanagedType.Struct)] object vSampleStart, [In, MarshalAs(UnmanagedType.Struct)] object vSamplePeriod);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.GetPatternTest([In] AlarmTypeEnum AlarmType, out bool bInclude, out int iPoints, out int iTotalPoints);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.SetPatternTest([In] AlarmTypeEnum AlarmType, [In] bool bInclude, [In] int iPoints, [In] int iTotalPoints);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.GetSigmaFilter(out int iValidPoints, out bool bEliminate, out int dSigmaMultiplier);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.SetSigmaFilter([In] int iValidPoints, [In] bool bEliminate, [In] int dSigmaMultiplier);

    /// <summary>
    /// The v3_1a GetTransitionFilter returns CalcType and SampleRelPos as int, like every other
    /// version.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.GetTransitionFilter(out int CalcType, out int iPoints, out bool bConsec, out int dSigmaMultiplier, out int SampleRelPos);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.SetTransitionFilter([In] TransitionFilterEnum CalcType, [In] int iPoints, [In] bool bConsec, [In] int dSigmaMultiplier, [In] SampleRelativePositionEnum SampleRelPos);

    [MethodImpl(MethodImplOptions.InternalCall,MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1a.AlarmResetTag([In, MarshalAs(UnmanagedType.Struct)] object vResetTag);

    extern string IDualPISQCSymbolDefinition_v3_1a.FilterEquation
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    extern bool IDualPISQCSymbolDefinition_v3_1a.KeepBadValues
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    /// <summary>
    /// SourceTag is read-only here too; v3_1a is the oldest interface shown that exposes it.
    /// </summary>
    extern string IDualPISQCSymbolDefinition_v3_1a.SourceTag
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// ResetTag is the last member of v3_1a. Both SourceTag and ResetTag are missing from v3_1, so
    /// v3_1a adds these two members over v3_1.
    /// </summary>
    extern string IDualPISQCSymbolDefinition_v3_1a.ResetTag
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// The v3_1 implementations start here. They cover Format through KeepBadValues, without
    /// SourceTag, ResetTag or SigmaCalcMethod.
    /// </summary>
    extern SQCSymbolFormat IDualPISQCSymbolDefinition_v3_1.Format
    {
      [TypeLibFunc(TypeLibFuncFlags.FBindable)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [TypeLibFunc(TypeLibFuncFlags.FBindable)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// This is the v3_1 put accessor for Format.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    extern void IDualPISQCSymbolDefinition_v3_1.let_Format([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolFormat retval);

    extern string IDualPISQCSymbolDefinition_v3_1.ChartTag
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    extern ChartTypeEnum IDualPISQCSymbolDefinition_v3_1.ChartType
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    /// <summary>
    /// The v3_1 GetPlotTime has the same int and VARIANT shape as the newer versions.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.GetPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [Out, MarshalAs(UnmanagedType.Struct)] out object vEndTime);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.SetPlotTime([In] StartTypeEnum StartType, [In, MarshalAs(UnmanagedType.Struct)] object vStartTime, [In, MarshalAs(UnmanagedType.Struct)] object vEndTime);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.GetLimit([In] LimitEnum Limit, out int LimitType, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.SetLimit([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [Out, MarshalAs(UnmanagedType.Struct)] out object vMinValue, [Out, MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

    /// <summary>
    /// The v3_1 SetVerticalScale still lets callers omit the two values.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);

    /// <summary>
    /// The v3_1 GetCalculationBasis returns the same six values, with SamplingType as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.GetCalculationBasis(out int SamplingType, out int iSampleSize, out int iTimeStampAt, [Out, MarshalAs(UnmanagedType.Struct)] out object vCalcPeriod, [Out, MarshalAs(UnmanagedType.Struct)] out object vSampleStart, [Out, MarshalAs(UnmanagedType.Struct)] out object vSamplePeriod);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.SetCalculationBasis([In] SamplingTypeEnum SamplingType, [In] int iSampleSize, [In] int iTimeStampAt, [In, MarshalAs(UnmanagedType.Struct)] object vCalcPeriod, [In, MarshalAs(UnmanagedType.Struct)] object vSampleStart, [In, MarshalAs(UnmanagedType.Struct)] object vSamplePeriod);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.GetPatternTest([In] AlarmTypeEnum AlarmType, out bool bInclude, out int iPoints, out int iTotalPoints);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.SetPatternTest([In] AlarmTypeEnum AlarmType, [In] bool bInclude, [In] int iPoints, [In] int iTotalPoints);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.GetSigmaFilter(out int iValidPoints, out bool bEliminate, out int dSigmaMultiplier);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.SetSigmaFilter([In] int iValidPoints, [In] bool bEliminate, [In] int dSigmaMultiplier);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.GetTransitionFilter(out int CalcType, out int iPoints, out bool bConsec, out int dSigmaMultiplier, out int SampleRelPos);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.SetTransitionFilter([In] TransitionFilterEnum CalcType, [In] int iPoints, [In] bool bConsec, [In] int dSigmaMultiplier, [In] SampleRelativePositionEnum SampleRelPos);

    /// <summary>
    /// AlarmResetTag is present in v3_1 as a VARIANT method, even though the ResetTag property is
    /// not.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v3_1.AlarmResetTag([In, MarshalAs(UnmanagedType.Struct)] object vResetTag);

    /// <summary>
    /// FilterEquation is included in v3_1 but not in v1_0 below, so it is one of the two members
    /// v3_1 adds over v1_0.
    /// </summary>
    extern string IDualPISQCSymbolDefinition_v3_1.FilterEquation
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// KeepBadValues is the last member of v3_1 and the other member it adds over v1_0.
    /// </summary>
    extern bool IDualPISQCSymbolDefinition_v3_1.KeepBadValues
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    /// <summary>
    /// The v1_0 implementations start here. They cover Format through AlarmResetTag, without
    /// FilterEquation, KeepBadValues, SourceTag, ResetTag or SigmaCalcMethod. This is the smallest
    /// of the listed surfaces.
    /// </summary>
    extern SQCSymbolFormat IDualPISQCSymbolDefinition_v1_0.Format
    {
      [TypeLibFunc(TypeLibFuncFlags.FBindable)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [TypeLibFunc(TypeLibFuncFlags.FBindable)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// Even the v1_0 interface carries the separate put accessor for Format.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    extern void IDualPISQCSymbolDefinition_v1_0.let_Format([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolFormat retval);

    extern string IDualPISQCSymbolDefinition_v1_0.ChartTag
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    extern ChartTypeEnum IDualPISQCSymbolDefinition_v1_0.ChartType
    {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    /// <summary>
    /// The v1_0 GetPlotTime already returns the start type as an int through ref, like every later
    /// version.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.GetPlotTime([In] ref int StartType, [Out, MarshalAs(UnmanagedType.Struct)] out object vStartTime, [Out, MarshalAs(UnmanagedType.Struct)] out object vEndTime);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.SetPlotTime([In] StartTypeEnum StartType, [In, MarshalAs(UnmanagedType.Struct)] object vStartTime, [In, MarshalAs(UnmanagedType.Struct)] object vEndTime);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.GetLimit([In] LimitEnum Limit, out int LimitType, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.SetLimit([In] LimitEnum Limit, [In] LimitTypeEnum LimitType, [In, MarshalAs(UnmanagedType.Struct)] object vValue);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [Out, MarshalAs(UnmanagedType.Struct)] out object vMinValue, [Out, MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

    /// <summary>
    /// The Optional values on SetVerticalScale also apply to v1_0 callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMinValue, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vMaxValue);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.GetCalculationBasis(out int SamplingType, out int iSampleSize, out int iTimeStampAt, [Out, MarshalAs(UnmanagedType.Struct)] out object vCalcPeriod, [Out, MarshalAs(UnmanagedType.Struct)] out object vSampleStart, [Out, MarshalAs(UnmanagedType.Struct)] out object vSamplePeriod);

    /// <summary>
    /// The v1_0 SetCalculationBasis overwrites all six settings at once, as in every version.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.SetCalculationBasis([In] SamplingTypeEnum SamplingType, [In] int iSampleSize, [In] int iTimeStampAt, [In, MarshalAs(UnmanagedType.Struct)] object vCalcPeriod, [In, MarshalAs(UnmanagedType.Struct)] object vSampleStart, [In, MarshalAs(UnmanagedType.Struct)] object vSamplePeriod);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.GetPatternTest([In] AlarmTypeEnum AlarmType, out bool bInclude, out int iPoints, out int iTotalPoints);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.SetPatternTest([In] AlarmTypeEnum AlarmType, [In] bool bInclude, [In] int iPoints, [In] int iTotalPoints);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.GetSigmaFilter(out int iValidPoints, out bool bEliminate, out int dSigmaMultiplier);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.SetSigmaFilter([In] int iValidPoints, [In] bool bEliminate, [In] int dSigmaMultiplier);

    /// <summary>
    /// In v1_0, GetTransitionFilter already returns CalcType and SampleRelPos as int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.GetTransitionFilter(out int CalcType, out int iPoints, out bool bConsec, out int dSigmaMultiplier, out int SampleRelPos);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.SetTransitionFilter([In] TransitionFilterEnum CalcType, [In] int iPoints, [In] bool bConsec, [In] int dSigmaMultiplier, [In] SampleRelativePositionEnum SampleRelPos);

    /// <summary>
    /// AlarmResetTag is the final v1_0 member; under v1_0 the reset tag can only be written through
    /// this VARIANT method, since ResetTag is not part of that interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualPISQCSymbolDefinition_v1_0.AlarmResetTag([In, MarshalAs(UnmanagedType.Struct)] object vResetTag);
  }
}
