/*
 * Declares managed views of three COM classes for XY plot statistics, tags and tag collections,
 * plus the enumerations they use. Every class member is extern, and the runtime supplies its body.
 * Each call therefore goes to the COM object behind the instance, with strings, VARIANT arguments
 * and interface pointers converted as the MarshalAs attributes specify. The tag collection hands
 * out tag objects through Add, AddWithTagInfoType, its indexer and its enumerator, and each tag
 * points back to its collection through Parent. The enumerations supply the integer codes that
 * cross the COM boundary unchanged.
 */
namespace XYPlot
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the class identifier the runtime uses to create the COM object when this class
    /// is constructed with new, so it has to match the registered component.
    /// ClassInterfaceType.None means no class interface is generated, and callers reach the object
    /// only through the listed interfaces.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("17FA04F4-30F2-4B65-BD22-7503FD33B9F5")]
    public class XYStatsClass : IDualXYStats, XYStats, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot. The custom marshaler wraps the
        /// IEnumVARIANT that the COM object returns in an IEnumerator, which is what lets foreach
        /// walk the items.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes the indexer the default member, so late-bound callers can index without
        /// naming it. Index is marshalled as a VARIANT, so the COM object, not this declaration,
        /// decides which index kinds it accepts and what an out-of-range index does.
        /// </summary>
        [DispId(0)]
        public virtual extern XYStat this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// Same creation rules as the statistics class: the Guid is the class identifier used by new,
    /// and only the listed interfaces are exposed.
    /// </summary>
    [ComImport, Guid("E1EF90B5-2471-42BD-BDC4-09D6F32E5FCD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class XYTagsClass : IDualXYTags, XYTags, IDualXYTags_v3_2, IEnumerable
    {
        /// <summary>
        /// DispIds 65537 to 65539 identify these read-only properties for late-bound callers, so
        /// changing a number would route those calls to a different member.
        /// </summary>
        [DispId(65537)]
        public virtual extern PBObjLib.Application Application { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(65538)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Returns the owning XYDefinition as an interface pointer, which is how code climbs from
        /// the tag list back to the plot definition.
        /// </summary>
        [DispId(65539)]
        public virtual extern XYDefinition Parent { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0)]
        public virtual extern XYTag this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// IsXTag defaults to true, so Add(name) sends true; pass false to add a tag that is not an
        /// X tag. The name crosses as a BSTR and the new tag comes back as an interface pointer.
        /// </summary>
        [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern XYTag Add([In, MarshalAs(UnmanagedType.BStr)] string Tag, [In] bool IsXTag = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// Remove takes the same VARIANT Index as the indexer, and how it treats an unknown index
        /// is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Takes the same arguments as Add plus a tag-info type. eType defaults to 0 and IsXTag
        /// still defaults to true, so AddWithTagInfoType(name) sends name, true and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern XYTag AddWithTagInfoType([In, MarshalAs(UnmanagedType.BStr)] string Tag, [In] bool IsXTag = true, [In] PBObjLib.pbTagInfoType eType = 0);
        /// <summary>
        /// Explicit implementations for IDualXYTags_v3_2 carry no DispId of their own. C# only
        /// reaches them through a reference typed as that interface, and the runtime then forwards
        /// the call to the same COM object.
        /// </summary>
        extern PBObjLib.Application IDualXYTags_v3_2.Application { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern int IDualXYTags_v3_2.Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern XYDefinition IDualXYTags_v3_2.Parent { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Like the public GetEnumerator, this uses the custom marshaler to turn the returned
        /// IEnumVARIANT into an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IDualXYTags_v3_2.GetEnumerator();
        extern XYTag IDualXYTags_v3_2.this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// C# callers bind to the interface declaration, so the default written on this explicit
        /// implementation does not change what they send.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern XYTag IDualXYTags_v3_2.Add([In, MarshalAs(UnmanagedType.BStr)] string Tag, [In] bool IsXTag = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDualXYTags_v3_2.RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDualXYTags_v3_2.Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// The Guid identifies the tag class for creation. Public members serve IDualXYTag, and two
    /// explicit blocks serve IDualXYTag_v3_2 and IDualXYTag_v3_0_beta.
    /// </summary>
    [Guid("33B876F0-77B4-4328-AD79-F474D3F7FA51"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class XYTagClass : IDualXYTag, XYTag, IDualXYTag_v3_2, IDualXYTag_v3_0_beta
    {
        /// <summary>
        /// Only IsXTag, ScaleFormat and TimeInterval have both get and set; the other settings are
        /// read-only here and change through the Set methods.
        /// </summary>
        [DispId(1)]
        public virtual extern bool IsXTag { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Returns the XYTags collection that holds this tag, the reverse direction of that
        /// collection's indexer.
        /// </summary>
        [DispId(2)]
        public virtual extern XYTags Parent { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(3)]
        public virtual extern string TagName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Read-only here; it is changed through SetRetrievalMethod, which takes the same
        /// pbRetrievalMethod codes.
        /// </summary>
        [DispId(4)]
        public virtual extern pbRetrievalMethod RetrievalMethod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// StartTime and EndTime come back as BSTR strings, while SetTimeRange takes VARIANTs and
        /// SetUTCTimeRange takes doubles. Reading a range therefore does not return the type that
        /// was written.
        /// </summary>
        [DispId(5)]
        public virtual extern string StartTime { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(6)]
        public virtual extern string EndTime { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Min and Max report pbMinMaxEnum codes. SetScaleConfiguration receives the matching
        /// MinScaleConfiguration and MaxScaleConfiguration arguments.
        /// </summary>
        [DispId(7)]
        public virtual extern pbMinMaxEnum Min { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(8)]
        public virtual extern pbMinMaxEnum Max { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// FHidden keeps these out of type-library browsers. They return plain doubles, whereas
        /// AbsoluteMin and AbsoluteMax return VARIANTs.
        /// </summary>
        [DispId(1610874889)]
        public virtual extern double _xAbsoluteMin { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        [DispId(1610874890)]
        public virtual extern double _xAbsoluteMax { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        /// <summary>
        /// Temporary defaults to true. Each omitted object argument is passed as Type.Missing and
        /// reaches the COM method as a missing VARIANT, so SetTimeRange(StartTime: s) sends true, s
        /// and two missing values.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTimeRange([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object StartTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EndTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interval);
        /// <summary>
        /// Follows the same argument rules as SetTimeRange: Temporary defaults to true, and every
        /// scale argument left out arrives as a missing VARIANT.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScaleConfiguration([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MinScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaxScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMax);
        /// <summary>
        /// The enum is sent as its integer code; for example, pbRMInterpolatedValues crosses as 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void SetRetrievalMethod([In] pbRetrievalMethod Method);
        /// <summary>
        /// Read-write string marshalled as a BSTR in both directions.
        /// </summary>
        [DispId(14)]
        public virtual extern string ScaleFormat { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// A VARIANT in both directions, typed like the Interval argument of SetTimeRange and
        /// SetUTCTimeRange. Its boxed type is whatever the caller passes or the COM object returns.
        /// </summary>
        [DispId(15)]
        public virtual extern object TimeInterval { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Returns the DataPoint behind this tag as an interface pointer.
        /// </summary>
        [DispId(16)]
        public virtual extern PBObjLib.DataPoint DataPoint { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The boxed type of the returned object is set by the COM object. An unboxing cast to
        /// double throws unless it actually holds a double, so convert it explicitly.
        /// </summary>
        [DispId(17)]
        public virtual extern object AutorangeMin { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(18)]
        public virtual extern object AutorangeMax { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Late-bound callers reach members by DispId, not by declaration order, so 9 and 10 placed
        /// here keep working.
        /// </summary>
        [DispId(9)]
        public virtual extern object AbsoluteMin { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(10)]
        public virtual extern object AbsoluteMax { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// DispId 0x15 is 21. StartTime and EndTime are Optional doubles with no default value, so
        /// leaving one out sends 0.0 rather than the missing VARIANT that SetTimeRange would send;
        /// Temporary still defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void SetUTCTimeRange([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional] double StartTime, [In, Optional] double EndTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interval);
        /// <summary>
        /// TagName and TagInfoType each have a separate Resolved counterpart, and all four
        /// properties are read-only.
        /// </summary>
        [DispId(19)]
        public virtual extern PBObjLib.pbTagInfoType TagInfoType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(20)]
        public virtual extern string ResolvedTagName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(22)]
        public virtual extern PBObjLib.pbTagInfoType ResolvedTagInfoType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Explicit implementations for IDualXYTag_v3_2 are reached only through a reference of
        /// that interface type. The runtime forwards them to the same COM object as the public
        /// members, adding nothing of their own.
        /// </summary>
        extern bool IDualXYTag_v3_2.IsXTag { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        extern XYTags IDualXYTag_v3_2.Parent { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern string IDualXYTag_v3_2.TagName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern pbRetrievalMethod IDualXYTag_v3_2.RetrievalMethod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern string IDualXYTag_v3_2.StartTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualXYTag_v3_2.EndTime { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern pbMinMaxEnum IDualXYTag_v3_2.Min { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern pbMinMaxEnum IDualXYTag_v3_2.Max { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// FHidden keeps these two properties hidden in the v3_2 view as well.
        /// </summary>
        extern double IDualXYTag_v3_2._xAbsoluteMin { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        extern double IDualXYTag_v3_2._xAbsoluteMax { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Callers take defaults from the interface declaration, not from this explicit
        /// implementation, so editing DefaultParameterValue here does not change what they send.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDualXYTag_v3_2.SetTimeRange([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object StartTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EndTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interval);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDualXYTag_v3_2.SetScaleConfiguration([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MinScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaxScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMax);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDualXYTag_v3_2.SetRetrievalMethod([In] pbRetrievalMethod Method);
        extern string IDualXYTag_v3_2.ScaleFormat { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        extern object IDualXYTag_v3_2.TimeInterval { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        extern PBObjLib.DataPoint IDualXYTag_v3_2.DataPoint { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern object IDualXYTag_v3_2.AutorangeMin { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern object IDualXYTag_v3_2.AutorangeMax { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern object IDualXYTag_v3_2.AbsoluteMin { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        extern object IDualXYTag_v3_2.AbsoluteMax { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// Explicit implementations for IDualXYTag_v3_0_beta. This block stops at DataPoint and
        /// declares no autorange or absolute-value properties of its own.
        /// </summary>
        extern bool IDualXYTag_v3_0_beta.IsXTag { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        extern XYTags IDualXYTag_v3_0_beta.Parent { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern string IDualXYTag_v3_0_beta.TagName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern pbRetrievalMethod IDualXYTag_v3_0_beta.RetrievalMethod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern string IDualXYTag_v3_0_beta.StartTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualXYTag_v3_0_beta.EndTime { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern pbMinMaxEnum IDualXYTag_v3_0_beta.Min { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern pbMinMaxEnum IDualXYTag_v3_0_beta.Max { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        extern double IDualXYTag_v3_0_beta._xAbsoluteMin { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        extern double IDualXYTag_v3_0_beta._xAbsoluteMax { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDualXYTag_v3_0_beta.SetTimeRange([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object StartTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object EndTime, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interval);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDualXYTag_v3_0_beta.SetScaleConfiguration([In, Optional, DefaultParameterValue(true)] bool Temporary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MinScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MaxScaleConfiguration, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AbsoluteMax);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IDualXYTag_v3_0_beta.SetRetrievalMethod([In] pbRetrievalMethod Method);
        extern string IDualXYTag_v3_0_beta.ScaleFormat { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        extern object IDualXYTag_v3_0_beta.TimeInterval { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        extern PBObjLib.DataPoint IDualXYTag_v3_0_beta.DataPoint { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Line-style codes. pbLNone (5) and the hidden pbLNull (-1) are separate values.
    /// </summary>
    [Guid("B0102B44-2264-11D3-9F2A-0008C7BC74A0"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum pbTrendLINESTYLE
    {
        pbLSolid = 0,
        pbLDash = 1,
        pbLDot = 2,
        pbLDashDot = 3,
        pbLDashDotDot = 4,
        pbLNone = 5,
        /// <summary>
        /// Hidden from type-library browsers, yet usable from code like any other member.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        pbLNull = -1,
    }

    /// <summary>
    /// Width codes are not consecutive: they run 1, 2, 4, 6, 8, 10, plus -1 for pbNoWide, so a code
    /// cannot serve as an index. 0 names no member, yet it is the value of
    /// default(pbTrendLINEWIDTH).
    /// </summary>
    [Guid("B0102B46-2264-11D3-9F2A-0008C7BC74A0"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum pbTrendLINEWIDTH
    {
        pbXThin = 1,
        pbThin = 2,
        pbMedium = 4,
        pbWide = 6,
        pbXWide = 8,
        pbXXWide = 10,
        pbNoWide = -1,
    }

    /// <summary>
    /// Marker codes run 0 to 8 and then 10 to 13, with 9 unused and pbNoMarker at -1. The integer
    /// itself crosses the COM boundary, so renumbering a member changes what the COM side receives.
    /// </summary>
    [Guid("B0102B45-2264-11D3-9F2A-0008C7BC74A0"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum pbTrendMARKERSTYLE
    {
        pbCCircle = 0,
        pbOCircle = 1,
        pbCDiamond = 2,
        pbODiamond = 3,
        pbCSquare = 4,
        pbOSquare = 5,
        pbCTriangle = 6,
        pbOTriangle = 7,
        pbCross = 8,
        pbNoMarker = -1,
        pbXMarker = 10,
        pbStar = 11,
        pbCITriangle = 12,
        pbOITriangle = 13,
    }

    /// <summary>
    /// Element codes start at 1, so default(pbXYELEMENT) is 0 and matches no member. The eight pens
    /// occupy 5 to 12, so pen n is 4 + n; for example, pbXYPen3 is 7.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("E3437A42-1D50-4590-B8AE-46419E1E7443")]
    public enum pbXYELEMENT
    {
        pbXYHAxis = 1,
        pbXYBackGround = 2,
        pbXYHMajor = 3,
        pbXYHMinor = 4,
        pbXYPen1 = 5,
        pbXYPen2 = 6,
        pbXYPen3 = 7,
        pbXYPen4 = 8,
        pbXYPen5 = 9,
        pbXYPen6 = 10,
        pbXYPen7 = 11,
        pbXYPen8 = 12,
        pbXYText = 13,
        pbXYVAxis = 14,
        pbXYVMajor = 15,
        pbXYVMinor = 16,
        pbXYXTag = 17,
    }

    /// <summary>
    /// Codes returned by Min and Max on a tag. 0 is pbScaleDatabase, which is also what an unset
    /// field of this type holds.
    /// </summary>
    [Guid("816FDAEB-5AD3-4139-87D2-5984B1D57B0C")]
    public enum pbMinMaxEnum
    {
        pbScaleDatabase = 0,
        pbScaleAutorange = 1,
        pbScaleAbsolute = 2,
    }

    /// <summary>
    /// Codes read by RetrievalMethod and passed to SetRetrievalMethod. They run consecutively from
    /// 0 to 8, and 0, pbRMRecordedValues, is the value of an unset field.
    /// </summary>
    [Guid("02629144-D2DD-4849-8D24-3B793A3A25F7")]
    public enum pbRetrievalMethod
    {
        pbRMRecordedValues = 0,
        pbRMInterpolatedValues = 1,
        pbRMSynchronize = 2,
        pbRMMatch = 3,
        pbRMMatchorPrevious = 4,
        pbRMMatchorNext = 5,
        pbRetrievalMethodSummaryAdvanced = 6,
        pbRetrievalMethodSummaryCurrent = 7,
        pbRetrievalMethodSummaryFuture = 8,
    }
}
