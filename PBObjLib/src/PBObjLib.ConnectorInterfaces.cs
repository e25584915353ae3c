/*
 * Declares two COM-imported dual interfaces through which managed code drives an external COM
 * object model. Neither interface has a managed body: every member is an InternalCall that the
 * runtime forwards to the COM object, marshalling BSTR strings, VARIANTs and interface pointers as
 * the attributes specify. The connector interface exposes properties and methods with paired
 * getter and setter DispIds. The collection interface gives keyed lookup, inflow and outflow
 * subsets, and COM enumeration that works with foreach.
 */
namespace PBObjLib
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface IID the runtime passes to QueryInterface when an object is cast to
    /// this type. Changing it makes the cast fail. Reordering members shifts the vtable slots the
    /// runtime calls through, so early-bound calls would hit the wrong methods.
    /// </summary>
    [Guid("BFF0D183-0E44-4FE1-B4EF-00CB637A902B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface IDualConnector_v3_015 : IDualSymbol_v3_015
    {
        /// <summary>
        /// A getter and setter share one DispId, so late-bound callers reach both through that id.
        /// Colors travel as plain 32-bit ints with no conversion on this side.
        /// </summary>
        [DispId(0x10001)]
        int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] [param: In] set; }
        [DispId(0x10002)]
        int FillColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)] [param: In] set; }
        [DispId(0x10003)]
        int LineColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] [param: In] set; }
        [DispId(0x10004)]
        LineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10005)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10005)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Marshalled as IDispatch, so the managed result is a plain object that must be cast or
        /// late-bound to be used.
        /// </summary>
        [DispId(0x10006)]
        object Container { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// StartTime and EndTime are read-only here. The only member that takes both times is
        /// SetTimeRange.
        /// </summary>
        [DispId(0x10007)]
        string EndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10007)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x10008)]
        IDualFont Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10008)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The name can be written two ways: through this setter, or through SetName, which also
        /// reports success as a bool.
        /// </summary>
        [DispId(0x10009)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1000a)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x1000b)]
        int PtCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000b)] get; }
        [DispId(0x1000c)]
        string StartTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000c)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1000d)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000d)] get; }
        [DispId(0x1000e)]
        bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000e)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000f)]
        bool GetCapability([In] int lCapabilityID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);
        /// <summary>
        /// Hidden from type-library browsers. Unlike GetValue, its date and status VARIANTs are
        /// inputs only, so nothing flows back through them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x10011)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [MarshalAs(UnmanagedType.Struct), In] object vrStatus);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10012)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10013)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [MarshalAs(UnmanagedType.BStr), In] string lpszEndTime);
        /// <summary>
        /// These hidden position and size properties are 16-bit, so values are limited to -32768
        /// through 32767. Larger ints must be range-checked before assignment or the cast will
        /// wrap.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397625)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397625)] [param: In] set; }
        [DispId(-2147397624)]
        short _xLeft { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397624)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397624)] [param: In] set; }
        [DispId(-2147397623)]
        short _xHeight { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-2147397623), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(-2147397616)]
        short _xWidth { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397616)] [param: In] set; }
        /// <summary>
        /// Selected, Visible and Enabled use DispIds outside the 0x1xxxx range used by most members
        /// here. Both accessors must keep the same id.
        /// </summary>
        [DispId(-2147397628)]
        bool Selected { [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] [param: In] set; }
        /// <summary>
        /// GetMultiState returns a typed interface, while SetMultiState takes and returns raw
        /// IDispatch, so its result needs a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState GetMultiState();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10015)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10016)]
        bool MakeStatic();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10017)]
        bool DefineMSProperties();
        /// <summary>
        /// Both out parameters are filled by the COM object as VARIANTs. The date and status arrive
        /// alongside the returned VALUE, and callers must read all three after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10018)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        /// <summary>
        /// Rotation is a short, limited to the same 16-bit range as the hidden geometry properties.
        /// </summary>
        [DispId(0x10019)]
        short Rotation { [DispId(0x10019), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] [param: In] set; }
        [DispId(-2147397626)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] [param: In] set; }
        [DispId(-2147397627)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] [param: In] set; }
        [DispId(0x1001a)]
        bool EnableScript { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001a)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// The enum crosses as its underlying integer, so any value of pbFlipType, named or not,
        /// reaches the COM side unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001c)]
        bool Flip([In] pbFlipType FlipType);
        [DispId(0x1001d)]
        string TypeModifier { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001d)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1001e)]
        PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001e)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x1001f)]
        Layers Layers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10020)]
        ConnectionPoints ConnectionPoints { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10020)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10021)]
        bool IsAttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10021)] get; }
        [DispId(0x10022)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10022)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10023)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Connectors GetConnectors();
        [DispId(0x10024)]
        SymbolAttachments SymbolAttachments { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10024)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10025)]
        bool IsAttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10025)] get; }
        [DispId(0x10026)]
        Symbol AttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10026)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10027)]
        Symbol AttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10027)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10028)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPIValue();
        /// <summary>
        /// DispIds 1 through 9 restart at low numbers for the members specific to this interface.
        /// Each accessor pair must keep its shared id.
        /// </summary>
        [DispId(1)]
        ConnectionPoint FromConnection { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(2)]
        ConnectionPoint ToConnection { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// FlowDirection is an enum marshalled as its underlying integer in both directions.
        /// </summary>
        [DispId(3)]
        pbFlowDirection FlowDirection { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
        [DispId(4)]
        bool UserCalculate { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        [DispId(5)]
        IDualEndpoints Endpoints { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        Attachments Attachments { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void CalcPath();
        /// <summary>
        /// FromConnectionName and ToConnectionName address the ends by BSTR name, while
        /// FromConnection and ToConnection take ConnectionPoint interfaces.
        /// </summary>
        [DispId(8)]
        string FromConnectionName { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(9)]
        string ToConnectionName { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// The GUID is the IID used when a COM object is cast to this collection type.
    /// </summary>
    [Guid("0FCB15B0-381B-4B41-910B-4AE87966CB20")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [DefaultMember("Item")]
    [ComImport]
    public interface IDualConnectors : System.Collections.IEnumerable
    {
        /// <summary>
        /// The inflow and outflow lookups each return a new Connectors collection rather than
        /// filtering this one in place.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Connectors GetInflowConnectors();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Connectors GetOutflowConnectors();
        /// <summary>
        /// DispId 0 is the standard DISPID_VALUE, which matches the DefaultMember declaration. The
        /// selector is a VARIANT, so any type the COM side accepts, such as an index or a name, can
        /// be passed. The result is IDualConnector, not the versioned interface above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDualConnector Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator. The marshaler's assembly-qualified name must
        /// resolve at runtime or enumeration fails.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
