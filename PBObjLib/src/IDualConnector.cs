/*
 * Declares the connector object's dual COM interface so that managed code can call an existing COM
 * implementation; it does not implement one. ComImport and the Guid tie casts and QueryInterface
 * to this interface id. InternalCall marks every member as having no managed body, so each call
 * goes through the object's vtable, while the DispId values serve late-bound IDispatch callers.
 * The members cover colours and fonts, naming, time range and value reads, multi-state setup,
 * attachment queries, the two connection ends, path recalculation and bounds.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// The runtime builds this interface's vtable only from the members declared here, in
    /// declaration order, after the IDispatch slots that the dual flag implies. Members must
    /// therefore not be reordered, inserted or removed, even when the base interface declares the
    /// same names. Without PreserveSig, a failing HRESULT from any member is thrown as an
    /// exception, and each declared return type is the COM retval.
    /// </summary>
    [ComImport, Guid("4F25682B-D394-4B00-9E7F-BA187C009ACA"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualConnector : IDualConnector_v3_015
    {
        /// <summary>
        /// The colours travel as plain 32-bit integers in both directions, and the [In] setter
        /// parameter is only passed from caller to object.
        /// </summary>
        [DispId(0x10001)]
        int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] [param: In] set; }

        [DispId(0x10002)]
        int FillColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)] [param: In] set; }

        [DispId(0x10003)]
        int LineColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] [param: In] set; }

        /// <summary>
        /// This property has no setter, so managed code can fetch the style object but cannot
        /// replace it through this interface.
        /// </summary>
        [DispId(0x10004)]
        PBObjLib.LineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10005)]
        PBObjLib.Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10005)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Container and Parent arrive as raw IDispatch pointers typed as object, so callers must
        /// cast them or use late binding to reach any members.
        /// </summary>
        [DispId(0x10006)]
        object Container { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// EndTime and StartTime are read-only BSTRs here, and SetTimeRange is the only member in
        /// this interface that takes new values for them.
        /// </summary>
        [DispId(0x10007)]
        string EndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10007)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x10008)]
        PBObjLib.IDualFont Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10008)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Name can be written through this setter or through SetName, and only SetName hands back
        /// a bool result.
        /// </summary>
        [DispId(0x10009)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x1000a)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x1000b)]
        int PtCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000b)] get; }

        [DispId(0x1000c)]
        string StartTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000c)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Type is exposed only as a raw integer, with no enum attached in this declaration.
        /// </summary>
        [DispId(0x1000d)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000d)] get; }

        [DispId(0x1000e)]
        bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000e)] get; }

        /// <summary>
        /// The capability id is a bare integer chosen by the caller, and the bool answer comes back
        /// as the COM retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000f)]
        bool GetCapability([In] int lCapabilityID);

        /// <summary>
        /// Tag names are looked up by an integer position and returned as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);

        /// <summary>
        /// This hidden variant passes both VARIANTs by value as inputs, so unlike GetValue it
        /// cannot hand a date or status back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10011), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// SetName returns a bool through the retval instead of returning nothing, so callers can
        /// test the outcome without relying only on exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10012)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10013)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// A dispatch id with its top bit set appears in C# as a negative int. Each hidden 16-bit
        /// position and size property here has a 32-bit counterpart near the end of the interface,
        /// declared under a different id.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397625), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397625), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(-2147397624)]
        short _xLeft { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397624), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397624), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(-2147397623)]
        short _xHeight { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] [param: In] set; }

        [DispId(-2147397616)]
        short _xWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397616), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397616), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }

        [DispId(-2147397628)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] [param: In] set; }

        /// <summary>
        /// GetMultiState returns a typed interface, but SetMultiState takes and returns plain
        /// IDispatch objects, so callers must cast its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10014)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10015)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10016)]
        bool MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10017)]
        bool DefineMSProperties();

        /// <summary>
        /// The value is the returned VARIANT, and the date and status come back as VARIANTs through
        /// the two out parameters. All three surface as object and need unboxing or casting by the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10018)] [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([Out, MarshalAs(UnmanagedType.Struct)] out object vrDate, [Out, MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// Rotation is a 16-bit signed value, unlike the 32-bit colour and bound properties.
        /// </summary>
        [DispId(0x10019)]
        short Rotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] [param: In] set; }

        [DispId(-2147397626)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] [param: In] set; }

        [DispId(-2147397627)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] [param: In] set; }

        [DispId(0x1001a)]
        bool EnableScript { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001a)] [param: In] set; }

        /// <summary>
        /// CreateMultiState takes a tag name as a BSTR and returns the typed multi-state interface,
        /// whereas SetMultiState works with untyped dispatch objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001b)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// The flip kind is passed as the enum's underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001c)]
        bool Flip([In] PBObjLib.pbFlipType FlipType);

        [DispId(0x1001d)]
        string TypeModifier { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001d)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// NamedValues, Layers and ConnectionPoints are read-only references to collection
        /// interfaces.
        /// </summary>
        [DispId(0x1001e)]
        PBObjLib.PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001e)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x1001f)]
        PBObjLib.Layers Layers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001f)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10020)]
        PBObjLib.ConnectionPoints ConnectionPoints { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10020)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10021)]
        bool IsAttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10021)] get; }

        [DispId(0x10022)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10022)] get; }

        /// <summary>
        /// GetConnectors is a method rather than a property, so each call is a separate vtable
        /// invocation that returns a Connectors interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10023)] [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.Connectors GetConnectors();

        [DispId(0x10024)]
        PBObjLib.SymbolAttachments SymbolAttachments { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10024)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10025)]
        bool IsAttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10025)] get; }

        /// <summary>
        /// AttachedToSymbol and AttachedToConnector are both typed as Symbol, and the IsAttachedTo
        /// properties just above them report the matching flags.
        /// </summary>
        [DispId(0x10026)]
        PBObjLib.Symbol AttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10026)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10027)]
        PBObjLib.Symbol AttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10027)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The result is marshalled as a bare IUnknown typed as object, so the caller must cast it
        /// to a concrete interface before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10028)] [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPIValue();

        /// <summary>
        /// The connector-specific members use small dispatch ids starting at 1, separate from the
        /// 0x10000 range above. Both ends can be set by interface here, or by name through
        /// FromConnectionName and ToConnectionName.
        /// </summary>
        [DispId(1)]
        PBObjLib.ConnectionPoint FromConnection { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(2)]
        PBObjLib.ConnectionPoint ToConnection { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The flow direction travels as the enum's underlying integer.
        /// </summary>
        [DispId(3)]
        PBObjLib.pbFlowDirection FlowDirection { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }

        [DispId(4)]
        bool UserCalculate { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }

        [DispId(5)]
        PBObjLib.IDualEndpoints Endpoints { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(6)]
        PBObjLib.Attachments Attachments { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// CalcPath returns nothing, so its only failure signal is an exception raised from a
        /// failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void CalcPath();

        [DispId(8)]
        string FromConnectionName { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(9)]
        string ToConnectionName { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// These 32-bit bounds are declared last, so they sit in the final vtable slots and must
        /// stay after every member above.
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
}
