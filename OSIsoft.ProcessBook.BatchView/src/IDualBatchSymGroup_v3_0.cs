/*
 * Declares a hidden dual COM interface for a batch symbol group that extends
 * IDualBatchTrend_v3_015. It adds members for tag lookup, naming, time range, definition objects,
 * multistate settings and flipping. Inherited members come first in the vtable, so the declaration
 * order here must not change. Many methods return a bool to report their outcome, but the interop
 * layer still turns a failing HRESULT into an exception.
 */
namespace OSIsoft.ProcessBook.BatchView
{
    using OSIsoft.ProcessBook;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AF6FED13-8E75-4972-A07E-033C1A899659"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualBatchSymGroup_v3_0 : IDualBatchTrend_v3_015
    {
        [DispId(0x1000f), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCapability([In] int lCapabilityID);

        /// <summary>
        /// GetTagName takes the tag as an int index and returns its name as a BSTR converted to a
        /// managed string.
        /// </summary>
        [DispId(0x10010), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);

        /// <summary>
        /// Both arguments and the result are marshaled as VARIANTs, so any value the runtime can
        /// convert to a VARIANT may be passed. This member is hidden from type browsers.
        /// </summary>
        [DispId(0x10011), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [DispId(0x10012), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        /// <summary>
        /// Start and end times are passed as strings rather than DateTime values.
        /// </summary>
        [DispId(0x10013), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        bool Maximize([In] bool bDoMaximize);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool Revert();
        /// <summary>
        /// GetDefinition and SetDefinition both use IDispatch, so the object one returns has the
        /// right type to pass to the other.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDefinition();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetDefinition([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [DispId(0x10014), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();
        /// <summary>
        /// SetMultiState takes and returns an untyped IDispatch object, unlike the typed MultiState
        /// from GetMultiState and CreateMultiState, so callers must cast the result themselves.
        /// </summary>
        [DispId(0x10015), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [DispId(0x10016), MethodImpl(MethodImplOptions.InternalCall)]
        bool MakeStatic();
        [DispId(0x10017), MethodImpl(MethodImplOptions.InternalCall)]
        bool DefineMSProperties();
        [DispId(0x1001b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// The flip direction is passed as the PBObjLib pbFlipType enum, which is marshaled as its
        /// integer value.
        /// </summary>
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] PBObjLib.pbFlipType FlipType);
    }
}
