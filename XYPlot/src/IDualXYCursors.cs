/*
 * Declares a dual COM cursor collection that can be walked with foreach, grown with Add, shrunk
 * with Remove or RemoveAll, and read through its default member at DispId 0.
 */
namespace XYPlot
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [
        ComImport,
        Guid("8997E4AD-D7F0-43DB-8753-3F73419857DA"),
        InterfaceType(ComInterfaceType.InterfaceIsDual),
        TypeLibType((short) 0x1050)
    ]
    public interface IDualXYCursors : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id; the custom marshaler turns the IEnumVARIANT
        /// the COM side returns into an IEnumerator, so foreach works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// CursorPair may be omitted and is passed as a VARIANT whatever its type; the new XYCursor
        /// comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
        XYCursor Add([Optional, MarshalAs(UnmanagedType.Struct), In] object CursorPair);
        /// <summary>
        /// Index is passed as a VARIANT, so the COM side decides which kinds of key it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void RemoveAll();
        [DispId(0)]
        XYCursor this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
