/*
 * Declares COM interop interfaces through which .NET code drives an XY plot object hosted by a COM
 * server and reads a collection of XYStat items. No member has a body: ComImport together with
 * InternalCall makes the runtime forward each call to the COM object, either early-bound through
 * its vtable or late-bound through IDispatch using the DispId given. The plot interface hands out
 * the statistics through its Stats property, and IDualXYStats declares a collection that can be
 * walked with foreach or indexed. Strings cross as BSTRs, object parameters marked Struct travel
 * as VARIANTs, and object returns come back as IDispatch or IUnknown pointers.
 */
using PBObjLib;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XYPlot {
    /// <summary>
    /// The runtime lays out the vtable of a ComImport interface from the members it declares
    /// itself, in declaration order. Members here must therefore keep the order and signatures of
    /// the server's type library: inserting, removing or reordering one shifts every later slot and
    /// sends early-bound calls to the wrong method. FDual allows both vtable and IDispatch calls,
    /// and FHidden keeps the interface out of type-library browsers.
    /// </summary>
    [ComImport]
    [Guid("02AA52BF-7403-44B1-9291-3D72F85615EB")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualXYPlot_v3_2 : IDualXYPlot_v3_015
    {
        /// <summary>
        /// Each property carries the same DispId on itself and on each accessor, so late-bound
        /// callers reach getter and setter through one identifier; changing one of them without the
        /// others splits the pair.
        /// </summary>
        [DispId(65537)]
        int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(65537)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(65537)] [param: In] set; }
        
        [DispId(65538)]
        int FillColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(65538)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(65538)] [param: In] set; }
        
        [DispId(65539)]
        int LineColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(65539)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(65539)] [param: In] set; }
        
        /// <summary>
        /// Has no setter, so callers can read the LineStyle interface but cannot replace it through
        /// this property.
        /// </summary>
        [DispId(65540)]
        LineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(65540)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(65541)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(65541)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Returned as a bare IDispatch object, so callers must cast it or use late binding to
        /// reach its members.
        /// </summary>
        [DispId(65542)]
        object Container { [MethodImpl(MethodImplOptions.InternalCall), DispId(65542)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// Read-only here; both ends of the range are changed together through SetTimeRange.
        /// </summary>
        [DispId(65543)]
        string EndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(65543)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(65544)]
        IDualFont Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(65544)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(65545)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(65545)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(65545)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(65546)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(65546)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        
        [DispId(65547)]
        int PtCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(65547)] get; }
        
        [DispId(65548)]
        string StartTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(65548)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(65549)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(65549)] get; }
        
        [DispId(65550)]
        bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall), DispId(65550)] get; }
        
        /// <summary>
        /// The capability ID is a plain int, and which IDs mean anything is decided by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65551)]
        bool GetCapability([In] int lCapabilityID);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65552)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);
        
        /// <summary>
        /// Hidden variant that takes the date and status VARIANTs as inputs, whereas GetValue
        /// returns them through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65553)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        
        /// <summary>
        /// Unlike assigning Name, which returns nothing, this call reports its outcome as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65554)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        
        /// <summary>
        /// Sets both ends of the time range in one call and reports the result as a bool, not as an
        /// exception; which string formats are accepted is up to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65555)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        
        /// <summary>
        /// Hidden 16-bit position values; a short cannot hold anything outside -32768 to 32767. The
        /// visible int Top, Left, Height and Width further down are separate properties with their
        /// own DispIds.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625)] [param: In] set; }
        
        [DispId(-2147397624)]
        short _xLeft { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)] [param: In] set; }
        
        [DispId(-2147397623)]
        short _xHeight { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] [param: In] set; }
        
        [DispId(-2147397616)]
        short _xWidth { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] [param: In] set; }
        
        [DispId(-2147397628)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] [param: In] set; }
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65556)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState GetMultiState();
        
        /// <summary>
        /// Both argument and result are untyped IDispatch objects, so the caller has to cast the
        /// returned object to use it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65557)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65558)]
        bool MakeStatic();
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65559)]
        bool DefineMSProperties();
        
        /// <summary>
        /// Returns the value boxed from a VARIANT and fills vrDate and vrStatus through out
        /// parameters, so a C# caller must supply two object variables to receive them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65560)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        
        [DispId(65561)]
        short Rotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(65561)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(65561)] [param: In] set; }
        
        [DispId(-2147397626)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] [param: In] set; }
        
        [DispId(-2147397627)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] [param: In] set; }
        
        [DispId(65562)]
        bool EnableScript { [MethodImpl(MethodImplOptions.InternalCall), DispId(65562)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(65562)] [param: In] set; }
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65563)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        
        /// <summary>
        /// Takes a pbFlipType value from PBObjLib and reports the outcome as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65564)]
        bool Flip([In] pbFlipType FlipType);
        
        [DispId(65565)]
        string TypeModifier { [MethodImpl(MethodImplOptions.InternalCall), DispId(65565)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(65565)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(65566)]
        PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(65566)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(65567)]
        Layers Layers { [MethodImpl(MethodImplOptions.InternalCall), DispId(65567)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(65568)]
        ConnectionPoints ConnectionPoints { [MethodImpl(MethodImplOptions.InternalCall), DispId(65568)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(65569)]
        bool IsAttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(65569)] get; }
        
        [DispId(65570)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(65570)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65571)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Connectors GetConnectors();
        
        [DispId(65572)]
        SymbolAttachments SymbolAttachments { [MethodImpl(MethodImplOptions.InternalCall), DispId(65572)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(65573)]
        bool IsAttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(65573)] get; }
        
        [DispId(65574)]
        Symbol AttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(65574)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(65575)]
        Symbol AttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(65575)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Comes back as a raw IUnknown; casting it to a specific interface makes the runtime
        /// QueryInterface for that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(65576)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPIValue();
        
        /// <summary>
        /// The plot-specific members use DispIds 1 through 9, apart from the 65537-and-up range
        /// used for the other members, and each returns its collection as a COM interface pointer.
        /// </summary>
        [DispId(1)]
        XYCursors Cursors { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(2)]
        XYPairs Pairs { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Read-only; the maximized state is changed through Maximize.
        /// </summary>
        [DispId(3)]
        bool IsMaximized { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XYDefinition GetDefinition();
        
        /// <summary>
        /// SetDefinition and SetFormat return void, so a failure can only come back as an HRESULT,
        /// which interop turns into an exception. The bool-returning methods instead report their
        /// outcome in the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void SetDefinition([In, MarshalAs(UnmanagedType.Interface)] XYDefinition pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XYFormat GetFormat();
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void SetFormat([In, MarshalAs(UnmanagedType.Interface)] XYFormat pVal);
        
        /// <summary>
        /// Omitting the argument passes true; pass false explicitly for the other state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        bool Maximize([In] bool bDoMaximize = true);
        
        [DispId(9)]
        XYStats Stats { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// 32-bit position and size, read and written through the same DispId on both accessors.
        /// </summary>
        [DispId(-2147397632)]
        int Top { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397632)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397632)] [param: In] set; }
        
        [DispId(-2147397631)]
        int Left { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397631)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397631)] [param: In] set; }
        
        [DispId(-2147397630)]
        int Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397630)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397630)] [param: In] set; }
        
        [DispId(-2147397629)]
        int Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397629)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397629)] [param: In] set; }
    }

    /// <summary>
    /// Stats interface exposing enumeration and the per-tag indexer. It derives from IEnumerable so
    /// that the runtime can treat it as a .NET collection.
    /// </summary>
    [ComImport]
    [Guid("F9FC7846-476D-44D9-8E0B-2AD63F2F08D4")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualXYStats : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator so foreach works, and `new` hides the inherited
        /// IEnumerable.GetEnumerator so the call goes to COM. The marshaler is loaded by the full
        /// assembly name written here, so that name has to resolve at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member; the index runs from 1.
        /// </summary>
        [DispId(0)]
        XYStat this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
