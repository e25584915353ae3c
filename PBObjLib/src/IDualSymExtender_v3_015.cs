/*
 * Declares a hidden dual COM interface, imported by its GUID, that extends IDualSymExtender_v2_1
 * with a name, the wrapped object and its parent, delete and index commands, hidden position and
 * size values and three on/off flags. Each member is reached through its DispId by late-bound
 * callers and through its declaration order by vtable callers. The runtime callable wrapper
 * forwards every call to the COM object, so no managed code runs behind these members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    [ComImport, Guid("1E163A11-4166-11D4-BDFA-00C04F396A09"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDualSymExtender_v3_015 : IDualSymExtender_v2_1
    {
        #region Properties

        /// <summary>
        /// Name crosses the boundary as a BSTR in both directions, and the getter and setter share
        /// one DispId, as a COM property get/put pair does.
        /// </summary>
        [DispId(-2147418112)]
        string Name
        {
            [DispId(-2147418112), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(-2147418112), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Object and Parent come back as raw IUnknown pointers, so a caller must cast or query for
        /// a concrete interface before using them, and neither can be set.
        /// </summary>
        [DispId(-802)]
        object Object { [return: MarshalAs(UnmanagedType.IUnknown)][DispId(-802), MethodImpl(MethodImplOptions.InternalCall)]get; }

        [DispId(-2147418104)]
        object Parent { [return: MarshalAs(UnmanagedType.IUnknown)][DispId(-2147418104), MethodImpl(MethodImplOptions.InternalCall)]get; }

        #endregion

        #region Methods

        [DispId(-801), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Delete();

        [DispId(-804), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Index();

        #endregion

        #region _private_properties

        /// <summary>
        /// The _x position and size values are 16-bit signed, so nothing outside -32768 to 32767
        /// can be passed. They are hidden from type-library browsers but can still be called.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625), MethodImpl(MethodImplOptions.InternalCall)]get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(-2147397624)]
        short _xLeft { [DispId(-2147397624), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]get; [DispId(-2147397624), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)][param: In]set; }

        [DispId(-2147397623)]
        short _xHeight { [DispId(-2147397623), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]get; [DispId(-2147397623), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)][param: In]set; }

        [DispId(-2147397616)]
        short _xWidth { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616), MethodImpl(MethodImplOptions.InternalCall)]get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        /// <summary>
        /// Selected, Visible and Enabled each marshal as a COM boolean and can be both read and
        /// written.
        /// </summary>
        [DispId(-2147397628)]
        bool Selected { [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(-2147397626)]
        bool Visible { [DispId(-2147397626), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(-2147397626), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(-2147397627)]
        bool Enabled { [DispId(-2147397627), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(-2147397627), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        #endregion
    }
}
