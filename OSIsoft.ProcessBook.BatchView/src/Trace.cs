/*
 * Declares two dual COM interfaces for a trace and the creatable wrapper class that implements
 * both. Through them managed code reads a trace's tag, its count of values, its scale bounds and
 * single values with their time and status, and sets the scale. IDualTrace derives from
 * IDualTrace_v3_2 but, under its own Guid, repeats every member with the same DispIds, because a
 * ComImport interface's vtable holds only the members it declares itself, in declaration order.
 * TraceClass forwards everything to the COM object: public methods serve IDualTrace, and explicit
 * implementations serve IDualTrace_v3_2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace OSIsoft.ProcessBook.BatchView
{
     /// <summary>
     /// Declaration order sets the vtable slots that follow IDispatch, so reordering or inserting a
     /// member would send vtable calls to the wrong COM method even though the DispIds still match.
     /// </summary>
     [ComImport, Guid("652CB5F2-ACA3-11D2-BEE8-00104B2E26BA"),
         TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
     public interface IDualTrace_v3_2
     {
         [DispId(1)]
         string Tag { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
         [DispId(2)]
         int ValuesCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
         /// <summary>
         /// The scale bounds come back as VARIANTs boxed in object, so a caller must test the
         /// runtime type before converting them.
         /// </summary>
         [DispId(3)]
         object ScaleMax { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]get; }
         [DispId(4)]
         object ScaleMin { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]get; }

         /// <summary>
         /// Returns the value at nValueIndex as a VARIANT and fills the two out VARIANTs with that
         /// value's time and status; nothing here checks the index against ValuesCount.
         /// </summary>
         [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
         [return: MarshalAs(UnmanagedType.Struct)]
         object GetTraceValue([In] int nValueIndex, [Out, MarshalAs(UnmanagedType.Struct)] out object vrTimeOfValue,
                               [Out, MarshalAs(UnmanagedType.Struct)] out  object vrStatus);

         [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
         [return: MarshalAs(UnmanagedType.Struct)]
         object GetValue([Out, MarshalAs(UnmanagedType.Struct)] out  object vrTimeOfValue,
                                [Out, MarshalAs(UnmanagedType.Struct)]out  object vrStatus);

         /// <summary>
         /// Both limits travel as VARIANTs, and the bool result is marshaled back from the COM
         /// call.
         /// </summary>
         [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
         bool SetTraceScale([In, MarshalAs(UnmanagedType.Struct)] object vrUpperLimit,
                            [In, MarshalAs(UnmanagedType.Struct)] object vrLowerLimit);
     }//IDualTrace_v3_2

    /// <summary>
    /// Newer trace interface under a new Guid. It redeclares members 1 to 7 with "new" so that they
    /// occupy their own vtable slots in this interface.
    /// </summary>
    [ComImport, Guid("7D78A9BD-41B2-440B-A792-8DF6388DBDE0"),
    TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualTrace : IDualTrace_v3_2
	{
        /// <summary>
        /// Uses the same DispId 1 as the base Tag; new hides the inherited declaration so that this
        /// interface gets its own slot.
        /// </summary>
        [DispId(1)]
        new string Tag { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        new int ValuesCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)]
        new object ScaleMax { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]get; }
        [DispId(4)]
        new object ScaleMin { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]get; }

        /// <summary>
        /// The signature is kept identical to the base declaration so the one public GetTraceValue
        /// on TraceClass can satisfy this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object GetTraceValue([In] int nValueIndex, [Out, MarshalAs(UnmanagedType.Struct)] out  object vrTimeOfValue,
                              [Out, MarshalAs(UnmanagedType.Struct)] out  object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object GetValue([Out, MarshalAs(UnmanagedType.Struct)] out  object vrTimeOfValue,
                               [Out, MarshalAs(UnmanagedType.Struct)]out  object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        new bool SetTraceScale([In, MarshalAs(UnmanagedType.Struct)] object vrUpperLimit,
                           [In, MarshalAs(UnmanagedType.Struct)] object vrLowerLimit);
	}

	// The Trace ICoClass exposes IDualTrace as its default interface.
	//
    [ComImport, Guid("652CB5F1-ACA3-11D2-BEE8-00104B2E26BA"), TypeLibType(TypeLibTypeFlags.FCanCreate), 
    ClassInterface(ClassInterfaceType.None)]
	public class TraceClass : IDualTrace, Trace, IDualTrace_v3_2
	{
        /// <summary>
        /// This public extern serves IDualTrace. Calls made through IDualTrace_v3_2 go to the
        /// explicit version further down instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetTraceValue([In] int nValueIndex, [Out, MarshalAs(UnmanagedType.Struct)] out  object vrTimeOfValue,
                              [Out, MarshalAs(UnmanagedType.Struct)] out  object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValue([Out, MarshalAs(UnmanagedType.Struct)] out  object vrTimeOfValue,
                               [Out, MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool SetTraceScale([In, MarshalAs(UnmanagedType.Struct)] object vrUpperLimit,
                           [In, MarshalAs(UnmanagedType.Struct)] object vrLowerLimit);

        // IDualTrace
        extern string IDualTrace.Tag { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The properties are implemented only explicitly, once per interface, so a TraceClass
        /// reference must be cast to IDualTrace or IDualTrace_v3_2 before reading Tag, ValuesCount
        /// or the scale.
        /// </summary>
        extern int IDualTrace.ValuesCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IDualTrace.ScaleMax { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        extern object IDualTrace.ScaleMin { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        // IDualTrace_v3_2
        extern string IDualTrace_v3_2.Tag { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Separate explicit getters keep calls made through IDualTrace_v3_2 on that interface's
        /// own vtable.
        /// </summary>
        extern int IDualTrace_v3_2.ValuesCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IDualTrace_v3_2.ScaleMax { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        extern object IDualTrace_v3_2.ScaleMin { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        /// <summary>
        /// Without these explicit methods, the public methods above would also answer for
        /// IDualTrace_v3_2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualTrace_v3_2.GetTraceValue([In] int nValueIndex, [Out, MarshalAs(UnmanagedType.Struct)] out object vrTimeOfValue,
                              [Out, MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualTrace_v3_2.GetValue([Out, MarshalAs(UnmanagedType.Struct)] out object vrTimeOfValue,
                               [Out, MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualTrace_v3_2.SetTraceScale([In, MarshalAs(UnmanagedType.Struct)] object vrUpperLimit,
                           [In, MarshalAs(UnmanagedType.Struct)] object vrLowerLimit);
	}

} // namespace OSIsoft.ProcessBook.BatchView
