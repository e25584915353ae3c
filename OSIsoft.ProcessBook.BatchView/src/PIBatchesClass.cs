/*
 * Wraps a creatable COM collection of PIBatch objects with add, remove, lookup and enumeration.
 * Each extern member forwards to the COM object through its DispId, and the class holds no state
 * of its own.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace OSIsoft.ProcessBook.BatchView
{
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item")]
    [Guid("652CB5E5-ACA3-11D2-BEE8-00104B2E26BA")]
	public class PIBatchesClass : IDualPIBatches, PIBatches, System.Collections.IEnumerable
	{
        // IDual
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PIBatch Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg);

        /// <summary>
        /// Remove's selector has no Optional marker, so C# callers must always pass one, unlike
        /// with Add and Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);

        /// <summary>
        /// DispId 0 is the default member and matches DefaultMember("Item"), so late-bound callers
        /// can index the collection directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PIBatch Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object vSelector);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
	}
} // namespace OSIsoft.ProcessBook.BatchView
