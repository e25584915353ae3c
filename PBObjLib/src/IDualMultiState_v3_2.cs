using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// Dual interface for MultiState objects.
    /// </summary>
    [Guid("3318A169-C16A-44D1-8C4C-ADEC83C3B77B")]
    [System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FDual |
        System.Runtime.InteropServices.TypeLibTypeFlags.FHidden |
        System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(
        System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IDualMultiState_v3_2 : IDualMultiState_v3_015
    {
        /// <summary>
        /// Returns the PI.Application associated with the PI.Symbol object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        new Application Application
        {
            // Each level of the interface chain repeats the full member list. This redeclaration
            // again follows IDualMultiState_v3_015 member for member, so the slots stay aligned.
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
            // Parent keeps DispId 2 and interface marshalling, exactly as in the base interfaces.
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
            // The documented StateCount limits of 2 to 10 are the same at every interface level.
            // They are not checked on the .NET side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
            // The setter stays in the same position as in the base. Adding members in between
            // would break early-bound callers built against this interface.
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
            // Redeclared with new so that calls through IDualMultiState_v3_2 use this interface's
            // own vtable slot.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
            // The [param: In] must match the base declaration exactly so the slot signature stays
            // the same.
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
            // The getter returns the clear constant as -2147483648 because the type is a signed
            // int.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
            // To write the clear constant, pass unchecked((int)0x80000000). A plain 0x80000000
            // literal is a uint and does not compile here.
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
            // The summary says a GetPIValue call is required before CurrentState reflects the
            // current value. GetPIValue is declared later in this interface, at DispId 15.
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
        new MSState GetState(
            [System.Runtime.InteropServices.In] int iState);

        /// <summary>
        /// Returns the full PointSource tagname.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(9)]
        new string GetPtTagName();

        /// <summary>
        /// Sets the PointSource tagname.
        /// </summary>
        /// <param name="lpszTagName">
        /// The name of the PI data point tag.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        new bool SetPtTagName(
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
        new bool DefineState(
            [System.Runtime.InteropServices.In] int nState,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object vLower,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object vUpper);

        /// <summary>
        /// Returns the default PI server name that the object is currently connected to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(12)]
        new string GetPtServerName();

        /// <summary>
        /// Returns the datapoint associated with the DataContainer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        new DataPoint DataPoint
        {
            // DataPoint is repeated from IDualMultiState_v3_015 at the same position. GetPIValue
            // and GetValue are added only after SetTimeRange, so earlier slots keep their layout.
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
        new bool SetTimeRange(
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
    }
}
