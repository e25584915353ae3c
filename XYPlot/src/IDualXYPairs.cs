/*
 * Declares a dual COM collection of XY pairs that can be counted, indexed through its default
 * member and walked with foreach via an IEnumVARIANT-to-IEnumerator marshaler.
 */
namespace XYPlot
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 4176 is 0x1050 written in decimal, the same type library flags as the other dual collections
    /// in this namespace.
    /// </summary>
    [
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsDual),
        Guid("64C13314-717A-4010-9BB4-9007343F0AC1"),
        TypeLibType((short) 4176)
    ]
    public interface IDualXYPairs : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Count is fetched from the COM object on each read rather than stored on this side.
        /// </summary>
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Default member; the index runs from 1 to Count.
        /// </summary>
        [DispId(0)]
        XYPair this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
