/*
 * Wraps a COM collection class whose extern members are routed by the runtime to the COM object
 * created from the class GUID. Besides adding and removing entries, the collection exposes group
 * operations. Item is the default member and yields Symbol interfaces. The enumerator slot
 * supports foreach, and Count is a read-only property that is also fetched through COM.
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
    [Guid("3B810F73-F689-11CF-9E3D-00AA003DE8D7")]
    [DefaultMember("Item")]
    public class SelectedSymbolsClass : IDualSelectedSymbols, SelectedSymbols, IEnumerable
    {
        /// <summary>
        /// Only a name string, marshaled as a BSTR, is passed in. The added entry is returned
        /// late-bound as an IDispatch object.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Add([MarshalAs(UnmanagedType.BStr)] [In] string szSymName);

        /// <summary>
        /// The argument travels as a VARIANT, so any type the COM side accepts can be passed. The
        /// bool result comes straight from the COM call.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([MarshalAs(UnmanagedType.Struct)] [In] object vArg);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();

        /// <summary>
        /// Group and Regroup return IDispatch objects typed as object, while Ungroup returns
        /// nothing.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Group();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Ungroup();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Regroup();

        /// <summary>
        /// DispId 0 is the default member, so this is what indexing the collection resolves to. The
        /// selector is sent as a VARIANT.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Symbol Item([MarshalAs(UnmanagedType.Struct)] [In] object vSelector);

        /// <summary>
        /// DispId -4 is the new-enumerator slot, and the marshaler adapts the returned IEnumVARIANT
        /// to IEnumerator.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [DispId(7)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
