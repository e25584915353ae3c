/*
 * Declares three COM interop interfaces through which managed code reaches batch symbols owned by
 * a COM server: a symbol group, a batch trend and a trend definition. The interfaces hold no code;
 * every member is an InternalCall stub that the runtime forwards to the COM object. Early-bound
 * calls go through the vtable in declaration order, and late-bound callers go through IDispatch
 * using the listed DispIds. The trend interface repeats a subset of the group's methods with the
 * same DispIds. The definition interface creates time aliases, sets start and end times and
 * exposes tags.
 */
namespace OSIsoft.ProcessBook.BatchView
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using OSIsoft.ProcessBook;

    /// <summary>
    /// Dual and dispatchable, so callers can use the vtable or IDispatch, and hidden from type
    /// library browsers. In a ComImport interface the declaration order of members fixes their
    /// vtable slots, so reordering, inserting or removing members shifts every later slot and
    /// breaks early-bound calls.
    /// </summary>
    [ComImport, Guid("49253344-30F5-4D18-BF40-BE8BD6E77898"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualBatchSymGroup_v3_015 : IDualBatchSymGroup_v3_0
    {
        /// <summary>
        /// Each accessor pair shares one DispId, so a late-bound caller chooses get or set by the
        /// invoke kind, not by the ID. The colour is passed as a plain int with no managed-side
        /// conversion.
        /// </summary>
        [DispId(0x10001)]
        int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] set; }
        /// <summary>
        /// The FHidden flag only hides this member from type library browsers; it is still callable
        /// through the vtable and by DispId.
        /// </summary>
        [DispId(0x10002)]
        int FillColor { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x10002)] get; [param: In] [DispId(0x10002), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x10003)]
        int LineColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [param: In] [DispId(0x10003), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Read-only here, so the caller changes line style through the returned LineStyle object
        /// rather than by assigning a new one.
        /// </summary>
        [DispId(0x10004)]
        PBObjLib.LineStyle LineStyle { [return: MarshalAs(UnmanagedType.Interface)] [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)] get; }
        [DispId(0x10005)]
        PBObjLib.Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x10005), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Returned as a raw IDispatch, so managed code gets an untyped object and must cast it or
        /// call it late-bound.
        /// </summary>
        [DispId(0x10006)]
        object Container { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x10006), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Read-only in this interface, as StartTime is; SetTimeRange is the member here that takes
        /// both times, as strings, in one call.
        /// </summary>
        [DispId(0x10007)]
        string EndTime { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x10007), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x10008)]
        PBObjLib.IDualFont Font { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10008)] get; }
        /// <summary>
        /// Writable as a property, and also settable through SetName, which reports a bool result.
        /// </summary>
        [DispId(0x10009)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] set; }
        [DispId(0x1000a)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000a)] get; }
        /// <summary>
        /// The count is read straight from the COM object on each access, so it can change between
        /// calls.
        /// </summary>
        [DispId(0x1000b)]
        int PtCount { [DispId(0x1000b), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x1000c)]
        string StartTime { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000c)] get; }
        [DispId(0x1000d)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000d)] get; }
        [DispId(0x1000e)]
        bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000e)] get; }
        /// <summary>
        /// These methods lack PreserveSig, so a failing HRESULT surfaces as a .NET exception, and
        /// the bool is the COM out-value rather than an error code.
        /// </summary>
        [DispId(0x1000f), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCapability([In] int lCapabilityID);
        /// <summary>
        /// The tag number is not range-checked on the managed side, and the call goes straight to
        /// the COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)]
        string GetTagName([In] int lTagNumber);
        /// <summary>
        /// Both arguments and the result are marshalled as VARIANTs, so any value convertible to a
        /// VARIANT can be passed, and the result comes back as a boxed object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x10011), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [DispId(0x10012), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        /// <summary>
        /// Both times travel as BSTRs with no parsing or validation on the managed side, so their
        /// format is whatever the COM object accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10013)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// The position and size members use negative DispIds, unlike the 0x1xxxx range above, and
        /// late-bound callers must use these exact values. Their values are 16-bit shorts.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [DispId(-2147397625), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(-2147397624)]
        short _xLeft { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)] set; }
        [DispId(-2147397623)]
        short _xHeight { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] get; [param: In] [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397623)] set; }
        [DispId(-2147397616)]
        short _xWidth { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] set; }
        /// <summary>
        /// Selected, Visible and Enabled are bool properties, and COM interop marshals them as
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(-2147397628)]
        bool Selected { [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Returned as IDispatch, so the collection is untyped on the managed side.
        /// </summary>
        [DispId(1)]
        object LiveBatches { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        bool Maximize([In] bool bDoMaximize);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool Revert();
        /// <summary>
        /// GetDefinition and SetDefinition exchange the definition only as IDispatch objects, so no
        /// compile-time type checks the object passed to SetDefinition.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        object GetDefinition();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool SetDefinition([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [DispId(6)]
        object Cursors { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        /// <summary>
        /// GetMultiState returns a typed MultiState interface, while SetMultiState takes and
        /// returns untyped IDispatch objects, so its result needs a cast before typed use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x10014), MethodImpl(MethodImplOptions.InternalCall)]
        PBObjLib.MultiState GetMultiState();
        [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x10015), MethodImpl(MethodImplOptions.InternalCall)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10016)]
        bool MakeStatic();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10017)]
        bool DefineMSProperties();
        [DispId(0x10019)]
        short Rotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] set; }
        [DispId(-2147397626)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] set; }
        [DispId(-2147397627)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] set; }
        [DispId(0x1001a)]
        bool EnableScript { [DispId(0x1001a), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1001a), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The tag name is passed as a BSTR, and the new multi-state object comes back typed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001b)]
        PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// The flip direction is passed as a PBObjLib enumeration value.
        /// </summary>
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] PBObjLib.pbFlipType FlipType);
        /// <summary>
        /// The child symbols are returned through typed interfaces, so the runtime asks the COM
        /// object for that interface when it wraps the pointer.
        /// </summary>
        [DispId(7)]
        BatchSearchSymbol SearchSymbol { [return: MarshalAs(UnmanagedType.Interface)] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(8)]
        BatchResultsSymbol ResultsTable { [return: MarshalAs(UnmanagedType.Interface)] [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(9)]
        BatchGantt Gantt { [return: MarshalAs(UnmanagedType.Interface)] [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(10)]
        BatchTrends Trends { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
        /// <summary>
        /// The criteria come back typed through the PIBatchSearch library's SearchCriteria
        /// interface, which SetSearchCriteria also takes.
        /// </summary>
        [DispId(11)]
        PIBatchSearch.SearchCriteria SearchCriteria { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool ExecuteSearch();
        /// <summary>
        /// Because of Optional and DefaultParameterValue(true), callers that omit the second
        /// argument pass true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        bool SetSearchCriteria([MarshalAs(UnmanagedType.Interface), In] PIBatchSearch.SearchCriteria pSearchCriteria, [Optional, In, DefaultParameterValue(true)] bool bExecuteSearch);
    }

    /// <summary>
    /// The redeclared methods carry the same DispIds as on IDualBatchSymGroup_v3_015, so late-bound
    /// calls reach matching members. Their declaration order differs, with no properties in
    /// between, so vtable slot positions differ from the group interface.
    /// </summary>
    [Guid("41578B38-AF69-4746-9B5A-2D3FFB164706"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualBatchTrend : IDualBatchTrend_v3_015
    {
        /// <summary>
        /// The order of the methods below sets this interface's vtable layout and must match the
        /// COM server's interface; do not sort or regroup them.
        /// </summary>
        [DispId(0x1000f), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCapability([In] int lCapabilityID);
        [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)]
        string GetTagName([In] int lTagNumber);
        [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x10011), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [DispId(0x10012), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10013)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        bool Maximize([In] bool bDoMaximize);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool Revert();
        [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        object GetDefinition();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool SetDefinition([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10014)]
        PBObjLib.MultiState GetMultiState();
        [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10015)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [DispId(0x10016), MethodImpl(MethodImplOptions.InternalCall)]
        bool MakeStatic();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10017)]
        bool DefineMSProperties();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x1001b), MethodImpl(MethodImplOptions.InternalCall)]
        PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] PBObjLib.pbFlipType FlipType);
        /// <summary>
        /// The trend's symbol name. Unlike the members above, it is not in the base interface.
        /// </summary>
        [DispId(0x10009)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] get; }
    }

    /// <summary>
    /// This interface has no base interface, so its vtable starts directly after IDispatch. Only
    /// the members declared here are reachable through it.
    /// </summary>
    [Guid("18036CB6-C693-11D2-BF03-00104B2E26BA"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IDualBatchTrendDef
    {
        /// <summary>
        /// NewTimeAlias returns an untyped IDispatch, while SetStartAndEndTime takes typed
        /// BatchTimeAlias arguments, so a caller passing NewTimeAlias results there must cast them
        /// first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        object NewTimeAlias();
        /// <summary>
        /// The method returns void with no PreserveSig, so any failure reported by the COM object
        /// appears only as an exception. Its DispId of 12 is unrelated to its slot, which is second
        /// after NewTimeAlias and before the Tags getter.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void SetStartAndEndTime([In] pbTIMELABELTYPE alabel, [In, MarshalAs(UnmanagedType.Interface)] BatchTimeAlias pSDisp, [In, MarshalAs(UnmanagedType.Interface)] BatchTimeAlias pEDisp);
        /// <summary>
        /// The tags the trend plots.
        /// </summary>
        [DispId(1)]
        Tags Tags { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
    }
}
