/*
 * Wraps a COM collection class whose extern members have no managed bodies, so the runtime
 * forwards each call to the COM object created from the class GUID. Item is the default member,
 * and the enumerator lets foreach walk the collection.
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
    [Guid("3B810F71-F689-11CF-9E3D-00AA003DE8D7")]
    [DefaultMember("Item")]
    public class ProcBooksClass : IDualProcBooks, ProcBooks, IEnumerable
    {
        /// <summary>
        /// The title is optional and goes over as a VARIANT. The result comes back as an IDispatch,
        /// typed here as object.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Add([Optional, MarshalAs(UnmanagedType.Struct)] [In] object varTitle);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Open([MarshalAs(UnmanagedType.BStr)] [In] string szFileName, [Optional, MarshalAs(UnmanagedType.Struct)] [In] object varOpenFlags);
        /// <summary>
        /// Because DispId 0 makes this the default member, late-bound callers can index the
        /// collection directly.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProcBook Item([MarshalAs(UnmanagedType.Struct)] [In] object vSelector);
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [DispId(3)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
