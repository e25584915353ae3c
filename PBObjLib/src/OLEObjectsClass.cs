/*
 * Wraps the COM collection of OLE objects. Add builds one from up to eleven optional VARIANT
 * arguments, Remove takes a VARIANT argument, and Item returns one for a VARIANT selector.
 * GetEnumerator lets foreach walk the collection, and the runtime forwards every call to the COM
 * object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;

namespace PBObjLib
{
	[ComImport]
	[Guid("00BCECC2-EDEB-11D2-B076-00104B2D6CEE")]
	[DefaultMember("Item")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OLEObjectsClass : IDualOLEObjects, OLEObjects, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OLEObject Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object ClassType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FileName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Link, [Optional, In, MarshalAs(UnmanagedType.Struct)] object DisplayAsIcon, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IconFileName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IconIndex, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IconLabel, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Left, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Top, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Width, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);

		/// <summary>
		/// DispId 0 makes Item the dispatch default member, which matches DefaultMember("Item"), so
		/// late-bound callers can index the collection directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OLEObject Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

		/// <summary>
		/// DispId -4 is the standard new-enum identifier. The custom marshaler turns the
		/// IEnumVARIANT that COM returns into a managed IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
