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
        /// Most methods return bool instead of throwing, so callers must check the result to learn
        /// whether the action took effect.
        /// </summary>
        [DispId(0x1000f), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCapability([In] int lCapabilityID);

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
        [DispId(0x10013), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// Dispatch IDs 2 to 5 here are the same numbers that the symbol interface uses for Name,
        /// Parent, BackColor and Forecolor. Dispatch IDs are scoped per interface, so this is not a
        /// clash.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        bool Maximize([In] bool bDoMaximize);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool Revert();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDefinition();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetDefinition([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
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
        [DispId(0x1001b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] PBObjLib.pbFlipType FlipType);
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
