using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// The members here repeat ones already in the v2 interfaces, because COM interop builds each
    /// interface's slots only from its own declarations. Their order and DISPIDs must stay as they
    /// are to match the server.
    /// </summary>
    [ComImport, Guid("64F2E871-99CE-4A52-9648-42C9DCA7856B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualSymbol : IDualSymbol_v3_2
    {
        #region Methods

        /// <summary>
        /// Results declared bool travel as VARIANT_BOOL under default COM interop marshalling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000f)]
        bool GetCapability([In] int lCapabilityID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10011), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10012)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);

        [DispId(0x10013), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        [DispId(0x10014), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState GetMultiState();

        [DispId(0x10015), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10016)]
        bool MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10017)]
        bool DefineMSProperties();

        /// <summary>
        /// Date and status come back through out VARIANTs. By contrast, _xGetValue only passes them
        /// in and gets nothing back in them.
        /// </summary>
        [DispId(0x10018), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        [DispId(0x1001b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);

        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] pbFlipType FlipType);

        [DispId(0x10023), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Connectors GetConnectors();

        /// <summary>
        /// Raw IUnknown; cast it to the needed interface before use.
        /// </summary>
        [DispId(0x10028), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPIValue();

        [DispId(0x1002b), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);

        #endregion
    }
}
