/*
 * Wrapper for a creatable COM collection of Tag objects that mirrors the batch collections: Add
 * and Remove change its contents, Item fetches one member and GetEnumerator feeds foreach, and all
 * of them are extern calls dispatched to the COM object.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace OSIsoft.ProcessBook.BatchView
{
    [ComImport, Guid("6935661B-CBF8-11D2-BF06-00104B2E26BA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class TagsClass : IDualTags, Tags, System.Collections.IEnumerable
	{
        // IDual
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Tag Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg);

        /// <summary>
        /// The selector crosses as a VARIANT (UnmanagedType.Struct on object), so the managed
        /// argument is converted to a VARIANT before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Tag Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object vSelector);

        /// <summary>
        /// Through the custom marshaler the COM enumerator reaches managed code as an IEnumerator,
        /// which is the type the IEnumerable in the class list requires.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
	};//TagsClass
}//namespace OSIsoft.ProcessBook.BatchView
