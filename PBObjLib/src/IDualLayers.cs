/*
 * Declares the COM collection of layers together with operations that span them. These are
 * creating, removing and clearing layers, AddSymbol and RemoveSymbol, reordering with Move,
 * finding layers through ContainingSymbol, and Configure. Item, Count and the enumerator give read
 * access. Every call is carried out by the COM object, and declaration order sets the vtable
 * slots.
 */
namespace PBObjLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("B9D88E8A-096B-4A1A-8EC4-73E830AF3E97"), DefaultMember("Item")]
    public interface IDualLayers : IEnumerable
    {
        /// <summary>
        /// Selector is marked Optional, so callers that support optional COM arguments may leave it
        /// out. The name crosses as a BSTR, and a Layer comes back as an interface.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Layer Add([In, MarshalAs(UnmanagedType.BStr)] string szLayerName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Selector);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Clear();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void AddSymbol([MarshalAs(UnmanagedType.Struct), In] object vSymbol);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveSymbol([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        /// <summary>
        /// BeforeDestinationSelector is optional. Both selectors are VARIANTs, so the COM side
        /// decides which forms it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Move([MarshalAs(UnmanagedType.Struct), In] object SourceSelector, [In, MarshalAs(UnmanagedType.Struct), Optional] object BeforeDestinationSelector);
        /// <summary>
        /// The result is another Layers collection rather than a single Layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Layers ContainingSymbol([MarshalAs(UnmanagedType.Struct), In] object Symbol);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void Configure();
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Layer Item([MarshalAs(UnmanagedType.Struct), In] object vSelector);
        /// <summary>
        /// DispId -4 marks the COM enumerator, which the custom marshaler exposes as an IEnumerator
        /// for foreach.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(9)] int Count { get; }
    }
}
