namespace XYPlot
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using PBObjLib;

    /// <summary>
    /// Extends IDualXYPlot_v3_2; as a dual interface, its members follow the base members in the
    /// vtable, in the order declared.
    /// </summary>
    [
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsDual),
        Guid("2A3D2C03-48F8-4EF5-96AC-959AF245C088"),
        TypeLibType((short) 0x1050)
    ]
    public interface IDualXYPlot : IDualXYPlot_v3_2
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000f)]
        bool GetCapability([In] int lCapabilityID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)][return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);
        /// <summary>
        /// TypeLibFunc 0x40 is FUNCFLAG_FHIDDEN, which hides this member from browsers while
        /// keeping it callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10011), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [DispId(0x10012), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        [DispId(0x10013), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        [DispId(0x10014), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        MultiState GetMultiState();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10015)][return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([MarshalAs(UnmanagedType.IDispatch), In] object idisp);
        [DispId(0x10016), MethodImpl(MethodImplOptions.InternalCall)]
        bool MakeStatic();
        [DispId(0x10017), MethodImpl(MethodImplOptions.InternalCall)]
        bool DefineMSProperties();
        /// <summary>
        /// Date and status come back as out VARIANTs next to the returned value.
        /// </summary>
        [DispId(0x10018), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001b)][return: MarshalAs(UnmanagedType.Interface)]
        MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] pbFlipType FlipType);
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x10023)]
        Connectors GetConnectors();
        /// <summary>
        /// The result is marshaled as a raw IUnknown, so callers must cast it to the interface they
        /// need.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x10028)]
        object GetPIValue();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        XYDefinition GetDefinition();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void SetDefinition([In, MarshalAs(UnmanagedType.Interface)] XYDefinition pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
        XYFormat GetFormat();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void SetFormat([In, MarshalAs(UnmanagedType.Interface)] XYFormat pVal);
        /// <summary>
        /// The default of true applies only to C# callers; COM receives the bool explicitly.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        bool Maximize([In] bool bDoMaximize = true);
        /// <summary>
        /// This is the double-based counterpart to SetTimeRange, which takes its start and end
        /// times as strings.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);
    }
}
