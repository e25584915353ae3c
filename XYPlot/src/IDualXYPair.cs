/*
 * Declares a dual COM interface of read-only members; each getter is an InternalCall into the COM
 * object, with tag names returned as BSTR strings and values as PIValue interface pointers.
 */
namespace XYPlot
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface; the two tag names and their values at the pair's time, then
    /// GetNumericValues at DispId 6.
    /// </summary>
    [
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsDual),
        Guid("A4B5D01D-19B9-4BD1-8B0A-073B14F3F26B"),
        TypeLibType((short) 0x1050)
    ]
    public interface IDualXYPair
    {
        [DispId(1)]
        string XTag { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string YTag { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// XValue and YValue are marshaled as interface pointers, so each read yields a PIValue
        /// object rather than a copied number.
        /// </summary>
        [DispId(3)]
        PISDK.PIValue XValue { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        PISDK.PIValue YValue { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Both arguments are VARIANTs passed in and marshaled back out, so the COM side may
        /// overwrite them; the result is also a VARIANT, typed only as object here.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object GetNumericValues([In, Out, MarshalAs(UnmanagedType.Struct)] ref object XEnumValue, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object YEnumValue);
    }
}
