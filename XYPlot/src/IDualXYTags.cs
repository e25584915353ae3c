/*
 * Declares two COM interfaces for a collection of XYTag objects whose Parent is an XYDefinition,
 * bound to an external implementation by GUID. IDualXYTags repeats every IDualXYTags_v3_2 member
 * with new, in the same order, and then adds AddWithTagInfoType, because COM interop lays out a
 * derived interface only from its own declarations. Through IEnumerable and the new-enum member, a
 * foreach over either interface walks the COM enumerator.
 */
namespace XYPlot
{
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("495ED95B-F77F-46DB-9B54-895EED831238")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualXYTags : IDualXYTags_v3_2
    {
        /// <summary>
        /// DispIds 65537 to 65539 are repeated exactly in both interfaces, because late-bound
        /// callers find these members by id alone.
        /// </summary>
        [DispId(65537)]
        new PBObjLib.Application Application { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65538)]
        new int Count { get; }

        [DispId(65539)]
        new XYDefinition Parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispId -4 marks the standard new-enum member. The custom marshaler wraps the returned
        /// COM enumerator as an IEnumerator, so foreach works with no extra code.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound code can index the collection
        /// directly. Index travels as a VARIANT, so both an int and a string compile, and which of
        /// them the COM object accepts is up to the object.
        /// </summary>
        [DispId(0)]
        new XYTag this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Omitting IsXTag sends true, so Add(name) is the same call as Add(name, true). C# writes
        /// this default in at the call site from this declaration.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new XYTag Add([In, MarshalAs(UnmanagedType.BStr)] string Tag, [In] bool IsXTag = true);

        [DispId(2)]
        new void RemoveAll();

        [DispId(3)]
        new void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Omitting eType sends default(PBObjLib.pbTagInfoType), the enum's zero value, so
        /// AddWithTagInfoType(name) passes IsXTag = true together with that value.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XYTag AddWithTagInfoType([In, MarshalAs(UnmanagedType.BStr)] string Tag, [In] bool IsXTag = true, [In] PBObjLib.pbTagInfoType eType = default(PBObjLib.pbTagInfoType));
    }

    [ComImport]
    [Guid("E3E8B3A6-E39A-470F-A66E-6EBE670973A4")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualXYTags_v3_2 : IEnumerable
    {
        [DispId(65537)]
        PBObjLib.Application Application { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(65538)]
        int Count { get; }

        [DispId(65539)]
        XYDefinition Parent { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// This redeclares IEnumerable.GetEnumerator with new, so that the call carries DispId -4
        /// and the enumerator marshaler, which the inherited managed member lacks.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        XYTag this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XYTag Add([In, MarshalAs(UnmanagedType.BStr)] string Tag, [In] bool IsXTag = true);

        [DispId(2)]
        void RemoveAll();

        [DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
