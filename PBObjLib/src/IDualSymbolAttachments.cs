/*
 * Declares a hidden dual COM collection interface that lets managed code add, remove, clear, look
 * up and enumerate Symbol entries held by a COM object.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    [DefaultMember("Item"), ComImport, Guid("F784DE75-EB8C-48B9-8D8B-48BFD3021E15"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualSymbolAttachments : IEnumerable
    {
        #region Methods

        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object Symbol);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Symbol);

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();

        /// <summary>
        /// DispId 0 makes Item the default member, which matches the DefaultMember attribute, so
        /// script callers can index the collection directly. vSelector travels as a VARIANT.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Symbol Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

        /// <summary>
        /// DispId -4 marks the standard enumerator, and the custom marshaler turns the COM
        /// IEnumVARIANT into an IEnumerator so that foreach works.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        #endregion
    }
}
