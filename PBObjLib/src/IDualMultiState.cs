using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// Dual interface for MultiState objects.
    /// </summary>
    [Guid("2A12FB94-01BC-4A1E-BEDF-BB8DF96804E0")]
    [System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FDual |
        System.Runtime.InteropServices.TypeLibTypeFlags.FHidden |
        System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(
        System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IDualMultiState : IDualMultiState_v3_2
    {
        /// <summary>
        /// Returns the PI.Application associated with the PI.Symbol object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        new Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }

        /// <summary>
        /// Returns the Symbols class containing the Symbol object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        new Symbol Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }

        /// <summary>
        /// Sets/gets the number of MultiState states (minimum of 2, and a maximum of
        /// 10). For example, states can be 'Open', 'Closed', and 'Unknown'. Notice that
        /// for this property like all properties and methods, it is important to specify
        /// getting or setting the StateCount with the DUAL interface only and not the
        /// custom interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        new int StateCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            [param: In]
            set;
        }

        /// <summary>
        /// Whether to flash/blink if PointSource value bad.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        new bool BlinkBadData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [param: In]
            set;
        }

        /// <summary>
        /// Sets/gets the MultiState alter color if the PointSource value is bad. 
        /// The clear constant (0x80000000) is an acceptable value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        new int ColorBadData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns the current state of the MultiStatePointSource based upon the current
        ///  value and status set in the timestamp read-only property (a call to
        ///  GetPIValue is currently required).
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        new int CurrentState
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            get;
        }

        /// <summary>
        /// Gets a MultiState state interface for the requested range of values.
        /// </summary>
        /// <param name="iState">
        /// An Integer value specifying which values in the PointSource will be in the requested state. 
        /// To get the Values in a Bounded state, add 10 to BoundedStateNumber. For example, to access 
        /// the first Bounded state specify 11, to get at the second Bounded state specify 12, ...
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(8)]
        MSState GetState(
            [System.Runtime.InteropServices.In] int iState);

        /// <summary>
        /// Returns the full PointSource tagname.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(9)]
        string GetPtTagName();

        /// <summary>
        /// Sets the PointSource tagname.
        /// </summary>
        /// <param name="lpszTagName">
        /// The name of the PI data point tag.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        bool SetPtTagName(
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string lpszTagName);

        /// <summary>
        /// Defines the State range of the specified state.
        /// </summary>
        /// <param name="nState">
        /// Defines which state is to be defined:
        ///     ePlain	= 0, // Value outside of any defined bounds.
        ///     eInBounds = 1, // Value within one of the defined bounds.
        ///     eBoundedState = 11,
        ///     eBoundedState2 = 12,
        ///     eBoundedState3 = 13,
        ///     eBoundedState4 = 14,
        ///     eBoundedState5 = 15,
        ///     eBoundedState6 = 16,
        ///     eBoundedState7 = 17,
        ///     eBoundedState8 = 18
        /// </param>
        /// <param name="vLower">
        /// PI Value object defining the lower bound for the state.
        /// </param>
        /// <param name="vUpper">
        /// PI Value object defining the upper bound for the state.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        bool DefineState(
            [System.Runtime.InteropServices.In] int nState,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object vLower,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object vUpper);

        /// <summary>
        /// Returns the default PI server name that the object is currently connected to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(12)]
        string GetPtServerName();

        /// <summary>
        /// Returns the datapoint associated with the DataContainer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        new DataPoint DataPoint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(13)]
            get;
        }

        /// <summary>
        /// Sets the time range for data retrieval.
        /// </summary>
        /// <param name="lpszStartTime">
        /// PIExplorer-compatible time string for StartTime.
        /// </param>
        /// <param name="lpszEndTime">
        /// PIExplorer-compatible time string for EndTime.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        bool SetTimeRange(
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string lpszStartTime,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// Returns the snapshot data point associated with the multi-state as a PI.Value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IUnknown)]
        [System.Runtime.InteropServices.DispId(15)]
        object GetPIValue();

        /// <summary>
        /// Returns the snapshot data point value, time stamp and status as a PI.Value.
        /// </summary>
        /// <param name="vrDate">
        /// The timestamp associated with the value reported back from the input GetPIValue method. 
        /// The format of the returned timestamp date depends on the value of the AdjustTimeZone property.
        /// </param>
        /// <param name="vrStatus">
        /// The digital state set of the current value reported back from the input GetPIValue method. 
        /// Does not show when value was last changed. Useful for determining whether data is Bad, or revealing additional bound boolean status set names.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(16)]
        object GetValue(
            [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] out object vrDate,
            [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// Same as SetPtTagName but allows for setting the tag info type as well.
        /// </summary>
        /// <param name="lpszTagName">
        /// The name of the PI data point tag.
        /// </param>
        /// <param name="eType">
        /// Determines whether internal PI Point name is checked in addition to PI tag name or used instead of name.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        bool SetPtTagNameWithTagInfoType(
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string lpszTagName,
            [System.Runtime.InteropServices.In] pbTagInfoType eType);

        /// <summary>
        /// Sets the time range for data retrieval. Specify start and end times as UTC epoch (double) times.
        /// </summary>
        /// <param name="dStartTime">
        /// StartTime specified as UTC epoch in double float form.
        /// </param>
        /// <param name="dEndTime">
        /// EndTime specified as UTC epoch in double float form.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        bool SetUTCTimeRange(
            [System.Runtime.InteropServices.In] double dStartTime,
            [System.Runtime.InteropServices.In] double dEndTime);

        /// <summary>
        /// Returns the answer to "Go get your PI.Point.ResolvedTagName so I can show it in my GUI, instead of displaying the raw PiPoint.SourceTag"
        /// with no more remote PI server calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(24)]
        string GetResolvedTagName();

        [DispId(18)] pbTagInfoType TagInfoType { get; }
        [DispId(19)] pbTagInfoType ResolvedTagInfoType { get; }
        [DispId(21)] double UTCEndTime { get; }
    }
}
