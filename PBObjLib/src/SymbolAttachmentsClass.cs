/*
 * Wraps a COM collection class whose extern members are forwarded by the runtime to the COM object
 * created from the class GUID. Entries are added, removed or cleared, Item is the default member,
 * and the enumerator supports foreach. This class exposes no Count.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("803A86D0-A85C-4592-B50C-D7C4A819EC11")]
    [DefaultMember("Item")]
    public class SymbolAttachmentsClass : IDualSymbolAttachments, SymbolAttachments, IEnumerable
    {
        /// <summary>
        /// The symbol is passed as a VARIANT rather than as a typed interface, and the method
        /// returns nothing.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Struct)] [In] object Symbol);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] [In] object Symbol);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// DispId 0 makes this the default member. Its selector goes over as a VARIANT, and the
        /// result is returned as a Symbol interface.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Symbol Item([MarshalAs(UnmanagedType.Struct)] [In] object vSelector);

        /// <summary>
        /// DispId -4 is the new-enumerator slot, and the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
