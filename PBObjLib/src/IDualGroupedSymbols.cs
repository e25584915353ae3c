/*
 * Declares the COM collection of grouped symbols. Add and Remove take any VARIANT, Add returns an
 * untyped IDispatch object, Item looks up a Symbol by a VARIANT selector, and Count plus
 * enumeration let managed code walk the group with foreach.
 */
namespace PBObjLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("EE1EBDE0-4019-11D1-8EFF-00AA00B74348"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), DefaultMember("Item")]
    public interface IDualGroupedSymbols : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Add([MarshalAs(UnmanagedType.Struct), In] object vArg);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        /// <summary>
        /// DispId 0 makes Item the default member for late-bound callers, which matches
        /// DefaultMember("Item") on the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Symbol Item([MarshalAs(UnmanagedType.Struct), In] object vSelector);
        /// <summary>
        /// DispId -4 is the COM new-enum id. The custom marshaler wraps the returned IEnumVARIANT
        /// as an IEnumerator, and new hides the IEnumerable version so that foreach uses this slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();

        [DispId(3)] int Count { get; }
    }
}
