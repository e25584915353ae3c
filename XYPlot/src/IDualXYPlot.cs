/*
 * Declares the COM dual interface of an XY plot object, extending IDualXYPlot_v3_2; every member
 * is an InternalCall stub, so calls go through the COM object and nothing runs in managed code.
 * Members fall into three DispId groups. The general drawing-object members sit at 0x10001 to
 * 0x10028. The XY-specific members (Cursors, Pairs, definition, format, maximize, stats, UTC time
 * range) use the small DispIds 1 to 9 and 12. Geometry, selection and visibility use large
 * negative DispIds. Member order here sets vtable slots, so new members can only be appended.
 */
namespace XYPlot
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using PBObjLib;

    /// <summary>
    /// Extends IDualXYPlot_v3_2; as a dual interface, its members follow the base members in the
    /// vtable, in the order declared.
    /// </summary>
    [
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsDual),
        Guid("2A3D2C03-48F8-4EF5-96AC-959AF245C088"),
        TypeLibType((short) 0x1050)
    ]
    public interface IDualXYPlot : IDualXYPlot_v3_2
    {
        /// <summary>
        /// Each property repeats its DispId on both accessors, and the two values are kept equal so
        /// early-bound and late-bound callers reach the same member; colors travel as plain ints.
        /// </summary>
        [DispId(0x10001)]
        int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10001)] [param: In] set; }
        [DispId(0x10002)]
        int FillColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10002)] [param: In] set; }
        [DispId(0x10003)]
        int LineColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10003)] [param: In] set; }
        /// <summary>
        /// Read-only: callers get the line style object but cannot assign a new one through this
        /// interface.
        /// </summary>
        [DispId(0x10004)]
        LineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Application comes back typed, but Container (below) and Parent are marshaled as bare
        /// IDispatch, so callers must cast them or late-bind.
        /// </summary>
        [DispId(0x10005)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10005)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10006)]
        object Container { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// EndTime and StartTime have getters only; the range is changed through SetTimeRange or
        /// SetUTCTimeRange.
        /// </summary>
        [DispId(0x10007)]
        string EndTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10007)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x10008)]
        IDualFont Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10008)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Name can be set directly or through SetName, which also reports a bool result.
        /// </summary>
        [DispId(0x10009)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1000a)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Read-only count; nothing here sets it.
        /// </summary>
        [DispId(0x1000b)]
        int PtCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000b)] get; }
        [DispId(0x1000c)]
        string StartTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000c)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1000d)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000d)] get; }
        [DispId(0x1000e)]
        bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000e)] get; }
        /// <summary>
        /// Takes an integer capability ID and answers with a bool; the valid IDs come from the COM
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000f)]
        bool GetCapability([In] int lCapabilityID);
        /// <summary>
        /// Looks up a tag name by integer tag number and returns it as a BStr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)][return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);
        /// <summary>
        /// TypeLibFunc 0x40 is FUNCFLAG_FHIDDEN, which hides this member from browsers while
        /// keeping it callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10011), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT surfaces as a COMException; the bool is a
        /// separate return value.
        /// </summary>
        [DispId(0x10012), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        /// <summary>
        /// Both times cross as BStr strings; see SetUTCTimeRange for the double-based form.
        /// </summary>
        [DispId(0x10013), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// _xTop, _xLeft, _xHeight and _xWidth are short-valued and hidden on every accessor; the
        /// visible int-valued Top, Left, Height and Width sit further down under different DispIds.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625)] [param: In] set; }
        [DispId(-2147397624)]
        short _xLeft { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)] [param: In] set; }
        [DispId(-2147397623)]
        short _xHeight { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] [param: In] set; }
        /// <summary>
        /// The DispId here does not follow on from the three before it, so it must be kept exactly
        /// as declared.
        /// </summary>
        [DispId(-2147397616)]
        short _xWidth { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] [param: In] set; }
        /// <summary>
        /// Selected, Visible and Enabled share the negative DispId range with the geometry members.
        /// </summary>
        [DispId(-2147397628)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397628)] [param: In] set; }
        /// <summary>
        /// GetMultiState returns a typed MultiState, while SetMultiState takes and returns plain
        /// IDispatch, so its result has to be cast.
        /// </summary>
        [DispId(0x10014), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        MultiState GetMultiState();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10015)][return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([MarshalAs(UnmanagedType.IDispatch), In] object idisp);
        /// <summary>
        /// MakeStatic and DefineMSProperties take no arguments and report only a bool.
        /// </summary>
        [DispId(0x10016), MethodImpl(MethodImplOptions.InternalCall)]
        bool MakeStatic();
        [DispId(0x10017), MethodImpl(MethodImplOptions.InternalCall)]
        bool DefineMSProperties();
        /// <summary>
        /// Date and status come back as out VARIANTs next to the returned value.
        /// </summary>
        [DispId(0x10018), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        /// <summary>
        /// Rotation is a short, unlike the int geometry properties.
        /// </summary>
        [DispId(0x10019)]
        short Rotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10019)] [param: In] set; }
        [DispId(-2147397626)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397626)] [param: In] set; }
        [DispId(-2147397627)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397627)] [param: In] set; }
        /// <summary>
        /// EnableScript is a read-write bool in the 0x10000 DispId range, apart from Visible and
        /// Enabled.
        /// </summary>
        [DispId(0x1001a)]
        bool EnableScript { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001a)] [param: In] set; }
        /// <summary>
        /// Takes a tag name as BStr and returns a typed MultiState, unlike SetMultiState.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001b)][return: MarshalAs(UnmanagedType.Interface)]
        MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// FlipType is a pbFlipType enum from PBObjLib and is passed by value.
        /// </summary>
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] pbFlipType FlipType);
        /// <summary>
        /// TypeModifier marshals as BStr in both directions.
        /// </summary>
        [DispId(0x1001d)]
        string TypeModifier { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001d)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// NamedValues, Layers and ConnectionPoints are getter-only interface references.
        /// </summary>
        [DispId(0x1001e)]
        PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001e)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x1001f)]
        Layers Layers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1001f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10020)]
        ConnectionPoints ConnectionPoints { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10020)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// IsAttachedToConnector and IsConnected are read-only flags.
        /// </summary>
        [DispId(0x10021)]
        bool IsAttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10021)] get; }
        [DispId(0x10022)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10022)] get; }
        /// <summary>
        /// Connectors are fetched by a method call, while SymbolAttachments below is a property.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x10023)]
        Connectors GetConnectors();
        [DispId(0x10024)]
        SymbolAttachments SymbolAttachments { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10024)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// IsAttachedToSymbol is a read-only flag next to the AttachedToSymbol getter.
        /// </summary>
        [DispId(0x10025)]
        bool IsAttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10025)] get; }
        /// <summary>
        /// AttachedToSymbol and AttachedToConnector both return Symbol objects.
        /// </summary>
        [DispId(0x10026)]
        Symbol AttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10026)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10027)]
        Symbol AttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10027)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The result is marshaled as a raw IUnknown, so callers must cast it to the interface they
        /// need.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x10028)]
        object GetPIValue();
        /// <summary>
        /// XY-specific members restart at DispId 1; they do not clash with the 0x10000-range
        /// members because those lie in a separate range.
        /// </summary>
        [DispId(1)]
        XYCursors Cursors { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Pairs returns the pair collection object as an interface reference.
        /// </summary>
        [DispId(2)]
        XYPairs Pairs { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// IsMaximized reads the state that Maximize sets.
        /// </summary>
        [DispId(3)]
        bool IsMaximized { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        /// <summary>
        /// GetDefinition and SetDefinition pass the same XYDefinition type in and out, so a caller
        /// can read it, change it and write it back.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        XYDefinition GetDefinition();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void SetDefinition([In, MarshalAs(UnmanagedType.Interface)] XYDefinition pVal);
        /// <summary>
        /// GetFormat and SetFormat form the same get/change/set pair for XYFormat.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
        XYFormat GetFormat();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void SetFormat([In, MarshalAs(UnmanagedType.Interface)] XYFormat pVal);
        /// <summary>
        /// The default of true applies only to C# callers; COM receives the bool explicitly.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        bool Maximize([In] bool bDoMaximize = true);
        /// <summary>
        /// Stats is getter-only and returns an XYStats interface reference.
        /// </summary>
        [DispId(9)]
        XYStats Stats { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Top, Left, Height and Width are ints with consecutive negative DispIds, and each has a
        /// getter and a setter.
        /// </summary>
        [DispId(-2147397632)]
        int Top { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397632)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397632)] [param: In] set; }
        [DispId(-2147397631)]
        int Left { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397631)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397631)] [param: In] set; }
        [DispId(-2147397630)]
        int Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397630)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397630)] [param: In] set; }
        [DispId(-2147397629)]
        int Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397629)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147397629)] [param: In] set; }
        /// <summary>
        /// This is the double-based counterpart to SetTimeRange, which takes its start and end
        /// times as strings.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);
    }
}
