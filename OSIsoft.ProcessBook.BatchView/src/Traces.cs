/*
 * Declares the dual COM interface for a collection of traces and its creatable wrapper class,
 * which offer lookup by selector through Item and foreach through GetEnumerator; every member is
 * an extern call passed to the COM object by DispId.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace OSIsoft.ProcessBook.BatchView
{
    /// <summary>
    /// Because IDualTraces extends IEnumerable, it redeclares GetEnumerator with new to attach
    /// DispId -4 and the enumerator marshaler, which the inherited member alone would not carry.
    /// </summary>
    [ComImport, Guid("652CB5FF-ACA3-11D2-BEE8-00104B2E26BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Item")]
	public interface IDualTraces : System.Collections.IEnumerable
	{
        /// <summary>
        /// Returns the Trace for a selector passed as a VARIANT; DispId 0 makes Item the default
        /// member, as DefaultMember("Item") also states.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Trace Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object vSelector);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
	}

	// The Traces ICoClass exposes the IDualTraces as its default interface.
    [ComImport, Guid("652CB600-ACA3-11D2-BEE8-00104B2E26BA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class TracesClass : IDualTraces, Traces, System.Collections.IEnumerable
	{
        // IDual
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Trace Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object vSelector);

        /// <summary>
        /// This single public GetEnumerator implements both IDualTraces and IEnumerable on the
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
	};

} // namespace OSIsoft.ProcessBook.BatchView
