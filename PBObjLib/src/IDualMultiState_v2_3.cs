using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// Dual interface for MultiState objects.
    /// </summary>
    [Guid("DDB823D4-0254-11D3-9E5E-00C04F53FF0D")]
    [System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FDual |
        System.Runtime.InteropServices.TypeLibTypeFlags.FHidden |
        System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(
        System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IDualMultiState_v2_3
    {
        /// <summary>
        /// Returns the PI.Application associated with the PI.Symbol object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        Application Application
        {
            // Declaring the accessor with InternalCall leaves its body to the COM interop runtime.
            // The DispId repeated on the getter must match the property's DispId 1, or late-bound
            // calls reach a different member.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }

        /// <summary>
        /// Returns the Symbols class containing the Symbol object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        Symbol Parent
        {
            // Parent is typed as Symbol and marshalled as a COM interface pointer, so a null
            // return reaches .NET as null and is not wrapped.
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
        int StateCount
        {
            // StateCount's getter and setter share DispId 3. Late binding tells them apart by the
            // invoke kind (get or put), not by a separate id.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
            // The documented range is 2 to 10 states. Nothing on this side checks the value, so
            // any range enforcement happens in the COM object when the setter is called.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            [param: In]
            set;
        }

        /// <summary>
        /// Whether to flash/blink if PointSource value bad.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        bool BlinkBadData
        {
            // For a dual interface, the vtable order of these accessors must follow the type
            // library. The get declared before the set keeps that order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
            // The [param: In] marks the value as passed only into the COM object. The boolean is
            // marshalled by the default rules for a bool parameter.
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
        int ColorBadData
        {
            // ColorBadData is a signed int, so the clear constant 0x80000000 reads back as
            // -2147483648. Assigning it from C# needs unchecked((int)0x80000000).
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
            // A colour set here is stored by the COM object. Reading the getter back is the only
            // way to see what it kept, for example the clear constant as a negative int.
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
        int CurrentState
        {
            // CurrentState is read-only, with no setter declared. The summary ties its value to
            // the most recent value and status fetched through GetPIValue.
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
    }
}
