/*
 * Declares a dual COM collection whose only member is its enumerator, exposed at DispId -4 and
 * marshaled from IEnumVARIANT to IEnumerator so foreach can walk it.
 */
namespace XYPlot
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [
        ComImport,
        Guid("3143852B-81D0-43BE-8A7F-F991951FABBF"),
        TypeLibType((short) 0x1050),
        InterfaceType(ComInterfaceType.InterfaceIsDual)
    ]
    public interface IDualXYElements : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
