/*
 * Declares the COM collection of symbols held by a layer. Add, Remove and Clear change membership,
 * while Item and enumeration read it. Arguments are VARIANTs. Add returns nothing and this
 * interface has no Count, so callers count by enumerating.
 */
namespace PBObjLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AB96CB9D-C859-4E42-98CD-C09B0EF42108"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), DefaultMember("Item")]
    public interface IDualLayerSymbols : IEnumerable
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.Struct), In] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Clear();
        /// <summary>
        /// Item, with DispId 0, is the default member that late-bound callers reach without naming
        /// it.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Symbol Item([MarshalAs(UnmanagedType.Struct), In] object vSelector);
        /// <summary>
        /// Enumeration goes through the custom marshaler, which turns the COM enumerator into an
        /// IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
