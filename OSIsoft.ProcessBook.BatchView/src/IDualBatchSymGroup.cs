/*
 * Declares a COM-imported dual interface through which managed code drives a native batch view
 * symbol group. The interface covers its colors, name, time range, hidden geometry, visibility,
 * multistate settings, its search, results, Gantt and trend sub-objects, and the search criteria.
 * No member has a managed body: each InternalCall accessor or method maps to a slot in the native
 * object's vtable, in declaration order. The DispId on each member serves callers that bind late
 * through IDispatch. Reordering, inserting or removing a member shifts every slot after it, so
 * calls would reach the wrong native function.
 */
namespace OSIsoft.ProcessBook.BatchView
{
    using OSIsoft.ProcessBook;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This interface derives from the _v3_015 group interface but redeclares the same members with
    /// the same IDs. The redeclaration is what puts each member in this interface's own vtable
    /// slot, so the order must mirror the base.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C31E99B0-6CBD-498F-AE81-655E54674B4C")]
    public interface IDualBatchSymGroup : IDualBatchSymGroup_v3_015
    {
        /// <summary>
        /// Each accessor of a property takes its own vtable slot, getter before setter, and both
        /// use the property's DispId as their get and put entries. A read-only property takes one
        /// slot, so adding a setter later would move every member below it.
        /// </summary>
        [DispId(0x10001)]
        int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] set; }
        /// <summary>
        /// FillColor and LineColor carry FHidden on each accessor, which hides them in type library
        /// browsers. They stay callable from managed code and through IDispatch.
        /// </summary>
        [DispId(0x10002)]
        int FillColor { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x10002)] get; [param: In] [DispId(0x10002), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x10003)]
        int LineColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [param: In] [DispId(0x10003), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Marshalled as UnmanagedType.Interface, the returned pointer arrives as a runtime
        /// callable wrapper typed to the declared PBObjLib interface, so its members can be called
        /// without late binding.
        /// </summary>
        [DispId(0x10004)]
        PBObjLib.LineStyle LineStyle { [return: MarshalAs(UnmanagedType.Interface)] [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)] get; }
        [DispId(0x10005)]
        PBObjLib.Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x10005), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Container and Parent come back as IDispatch typed as object, so callers must cast or
        /// bind late to reach members of whatever object is returned.
        /// </summary>
        [DispId(0x10006)]
        object Container { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x10006), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// EndTime and StartTime have no setter here. SetTimeRange is the member that takes time
        /// strings, and it takes both bounds in one call.
        /// </summary>
        [DispId(0x10007)]
        string EndTime { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x10007), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x10008)]
        PBObjLib.IDualFont Font { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10008)] get; }
        /// <summary>
        /// Name has both a property setter and a separate SetName method at its own DispId. The
        /// setter returns nothing, while SetName returns a bool the caller has to inspect.
        /// </summary>
        [DispId(0x10009)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] set; }
        [DispId(0x1000a)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000a)] get; }
        [DispId(0x1000b)]
        int PtCount { [DispId(0x1000b), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x1000c)]
        string StartTime { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000c)] get; }
        [DispId(0x1000d)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000d)] get; }
        [DispId(0x1000e)]
        bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000e)] get; }
        /// <summary>
        /// Most methods return bool instead of throwing, so callers must check the result to learn
        /// whether the action took effect.
        /// </summary>
        [DispId(0x1000f), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCapability([In] int lCapabilityID);

        /// <summary>
        /// No member uses PreserveSig. A failed HRESULT from the native side therefore surfaces as
        /// a COMException, and the declared return type is the native retval, here a BSTR converted
        /// to a managed string.
        /// </summary>
        [DispId(0x10010), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);

        /// <summary>
        /// Hidden member; both arguments and the result are passed as VARIANTs, hence the Struct
        /// marshalling.
        /// </summary>
        [DispId(0x10011), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [DispId(0x10012), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        /// <summary>
        /// Both bounds cross as BSTRs in a single call, so the start and end are passed together
        /// rather than one end at a time.
        /// </summary>
        [DispId(0x10013), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// These hidden position and size properties are 16-bit shorts. Their DispIds are negative
        /// literals outside the 0x10000 block used above, and each must match the native type
        /// library exactly or IDispatch calls reach the wrong member.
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
        /// In COM interface methods a bool marshals by default as VARIANT_BOOL, so Selected,
        /// Visible and Enabled exchange 16-bit true or false values with the native object.
        /// </summary>
        [DispId(-2147397628)]
        bool Selected { [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1)]
        object LiveBatches { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Dispatch IDs 2 to 5 here are the same numbers that the symbol interface uses for Name,
        /// Parent, BackColor and Forecolor. Dispatch IDs are scoped per interface, so this is not a
        /// clash.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        bool Maximize([In] bool bDoMaximize);
        /// <summary>
        /// Revert takes no arguments and reports its outcome only through the returned bool,
        /// alongside any exception from a failed HRESULT.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool Revert();
        /// <summary>
        /// GetDefinition returns a late-bound IDispatch object, which is the same type
        /// SetDefinition accepts below.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDefinition();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetDefinition([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [DispId(6)]
        object Cursors { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        /// <summary>
        /// GetMultiState and CreateMultiState return a typed MultiState wrapper, while
        /// SetMultiState takes plain IDispatch. A MultiState obtained here can therefore be passed
        /// to SetMultiState as object.
        /// </summary>
        [DispId(0x10014), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();
        /// <summary>
        /// Returns a dispatch object rather than bool, unlike the other setters.
        /// </summary>
        [DispId(0x10015), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [DispId(0x10016), MethodImpl(MethodImplOptions.InternalCall)]
        bool MakeStatic();
        [DispId(0x10017), MethodImpl(MethodImplOptions.InternalCall)]
        bool DefineMSProperties();
        /// <summary>
        /// DispId 0x10018 is not used between DefineMSProperties and Rotation. Only the declaration
        /// order, not the DispId sequence, fixes the vtable slot.
        /// </summary>
        [DispId(0x10019)]
        short Rotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] set; }
        [DispId(-2147397626)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] set; }
        [DispId(-2147397627)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] set; }
        [DispId(0x1001a)]
        bool EnableScript { [DispId(0x1001a), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1001a), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1001b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// FlipType is a PBObjLib enum, passed by value as its underlying integer.
        /// </summary>
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] PBObjLib.pbFlipType FlipType);
        /// <summary>
        /// These four sub-object properties are read-only and typed to concrete batch view
        /// interfaces, so each read returns a wrapper that can be called without casting.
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
        /// SearchCriteria has no setter. SetSearchCriteria is the member that accepts a
        /// SearchCriteria object.
        /// </summary>
        [DispId(11)]
        PIBatchSearch.SearchCriteria SearchCriteria { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        /// <summary>
        /// ExecuteSearch takes no arguments, so the criteria it uses must come from state already
        /// held by the native object rather than from the call.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool ExecuteSearch();
        /// <summary>
        /// Appended after the redeclared members and so occupies the last vtable slots. With the
        /// default of true, the search runs immediately. Pass false to stage the criteria and call
        /// ExecuteSearch later.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetSearchCriteria([In, MarshalAs(UnmanagedType.Interface)] PIBatchSearch.SearchCriteria pSearchCriteria, [In] bool bExecuteSearch = true);
    }
}
