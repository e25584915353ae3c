/*
 * Runtime-callable wrapper for a creatable COM collection of LiveBatch objects, where Item looks
 * up one batch and GetEnumerator lets foreach walk them, each call going straight to the COM
 * object because no member has a managed body.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace OSIsoft.ProcessBook.BatchView
{
	[ComImport, Guid("652CB604-ACA3-11D2-BEE8-00104B2E26BA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
	public class LiveBatchesClass : IDualLiveBatches, LiveBatches, System.Collections.IEnumerable
	{
		// IDual
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern LiveBatch Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object vSelector);

		/// <summary>
		/// DispId -4 is the COM new-enum slot, and the custom marshaler turns the IEnumVARIANT it
		/// returns into an IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}

} // namespace OSIsoft.ProcessBook.BatchView
