using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// Dual interface for MultiState objects.
    /// </summary>
    [Guid("AB084B45-EEFB-4091-8F1F-7A3D2DFA5881")]
    [System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FDual |
        System.Runtime.InteropServices.TypeLibTypeFlags.FHidden |
        System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(
        System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IDualMultiState_v3_015 : IDualMultiState_v2_3
    {
        /// <summary>
        /// Returns the PI.Application associated with the PI.Symbol object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        new Application Application
        {
            // ComImport interfaces do not inherit vtable slots in .NET, so every base member is
            // declared again with new, in the same order as the base. This keeps this interface's
            // vtable layout matching the COM type.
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
            // Reordering or dropping any of these new redeclarations shifts every later slot.
            // Early-bound calls would then land on the wrong COM method.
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
            // The DispId stays at 3, the same as in IDualMultiState_v2_3. A client bound late
            // against either interface then reaches the same member.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
            // The setter keeps [param: In], exactly as in the base declaration. The signature here
            // must match the base signature so the slot stays the same.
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
            // BlinkBadData is repeated only so the vtable lines up. Its behaviour is the same as
            // the base member it hides.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
            // The setter order follows the getter, as in the base. Swapping the two would swap
            // their vtable slots.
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
            // The int type here must stay as in the base. Widening it to long or uint would change
            // how the value is marshalled and break the slot signature.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
            // Writing the clear constant still needs unchecked((int)0x80000000), which is
            // -2147483648.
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
            // CurrentState stays get-only here as well. Adding a setter would insert an extra
            // vtable slot and shift everything after it.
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
        DataPoint DataPoint
        {
            // DataPoint is new in this interface at DispId 13. It sits between GetPtServerName
            // (12) and SetTimeRange (14), and this declared position decides its vtable slot.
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
    }
}
