/*
 * Declares the managed view of a dual COM interface for an XY plot object, so .NET code can drive
 * a plot implemented outside the runtime either early-bound through its vtable or late-bound
 * through IDispatch. No managed code runs here: every member is an InternalCall stub whose body
 * the runtime supplies, forwarding the call to the COM object and marshalling strings as BSTR,
 * object values as VARIANT and typed results as interface pointers. The first block carries
 * general members such as colors, name, time range, multistate, layers and connectors, with
 * DispIds from 0x10001 upward. The last block, DispIds 1 to 9, adds plot-specific access to
 * cursors, pairs, statistics, definition, format and maximizing. Callers get an instance by
 * casting a COM object, and that cast throws InvalidCastException when the object does not answer
 * QueryInterface for this GUID.
 */
namespace XYPlot
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with the Guid makes the runtime resolve this type by QueryInterface on that
    /// identifier rather than through any managed implementation, so the GUID must match the
    /// registered interface exactly. Declaration order fixes the vtable slots after those of
    /// IDispatch, and the CLR does not lay out inherited interface methods in a ComImport
    /// interface's vtable, so inserting, removing or reordering any member here misroutes
    /// early-bound calls even while late-bound DispId calls keep working.
    /// </summary>
    [ComImport, Guid("39A563DE-9039-4F70-BDBA-2C53B87E8883"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualXYPlot_v3_015 : PBObjLib.IDualSymbol_v3_015
    {
        /// <summary>
        /// Getter and setter share one DispId because IDispatch tells them apart by invoke kind,
        /// not by id.
        /// </summary>
        [DispId(0x10001)]
        int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10001)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10001)][param: In] set; }

        [DispId(0x10002)]
        int FillColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10002)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10002)][param: In] set; }

        [DispId(0x10003)]
        int LineColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10003)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10003)][param: In] set; }

        /// <summary>
        /// Only a getter is declared, so this member occupies a single vtable slot; the returned
        /// interface pointer arrives wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(0x10004)]
        PBObjLib.LineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10004)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10005)]
        PBObjLib.Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10005)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10006)]
        object Container { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10006)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// EndTime and StartTime are read-only BSTRs that the marshaller copies into managed
        /// strings; SetTimeRange is the only member declared here that takes new time values.
        /// </summary>
        [DispId(0x10007)]
        string EndTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10007)][return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x10008)]
        PBObjLib.IDualFont Font { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10008)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Name can be written through this setter, whose failure surfaces as an exception, or
        /// through SetName at 0x10012, which also hands back a bool.
        /// </summary>
        [DispId(0x10009)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10009)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10009)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x1000a)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000a)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// PtCount, Type and IsMultiState are getter-only, so assigning them does not compile.
        /// </summary>
        [DispId(0x1000b)]
        int PtCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000b)] get; }

        [DispId(0x1000c)]
        string StartTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000c)][return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x1000d)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000d)] get; }

        [DispId(0x1000e)]
        bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000e)] get; }

        /// <summary>
        /// No member carries PreserveSig, so each declared return type is the COM method's [out,
        /// retval] value, and a failing HRESULT is turned into a thrown exception instead of being
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000f)]
        bool GetCapability([In] int lCapabilityID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);
        /// <summary>
        /// Hidden from type library browsers by FHidden. Both VARIANT arguments are [In] only, so
        /// nothing the COM side writes into them is copied back; GetValue at 0x10018 is the form
        /// that returns date and status through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10011), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10012)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10013)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// The four position and size members are 16-bit shorts hidden by FHidden, with negative
        /// DispIds fixed by the type library; late-bound callers look members up by these ids, so
        /// they must stay exactly as declared.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625)][param: In] set; }

        [DispId(-2147397624)]
        short _xLeft { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624)][param: In] set; }

        [DispId(-2147397623)]
        short _xHeight { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397623)][param: In] set; }

        [DispId(-2147397616)]
        short _xWidth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397616)][param: In] set; }

        [DispId(-2147397628)]
        bool Selected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397628)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397628)][param: In] set; }

        /// <summary>
        /// GetMultiState hands back a typed MultiState interface, while SetMultiState below takes
        /// and returns raw IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();
        /// <summary>
        /// Both the argument and the result are untyped IDispatch objects, so a caller may pass any
        /// automation object and must cast the result or use it late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10015)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10016)]
        bool MakeStatic();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10017)]
        bool DefineMSProperties();
        /// <summary>
        /// Returns the value as a VARIANT-backed object and fills vrDate and vrStatus through out
        /// parameters; each may hold any VARIANT type, so test the runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10018)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// Rotation is a 16-bit short, so values outside the short range cannot be passed without a
        /// narrowing cast.
        /// </summary>
        [DispId(0x10019)]
        short Rotation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10019)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10019)][param: In] set; }

        /// <summary>
        /// Visible and Enabled use negative DispIds from the type library, like the position
        /// members above, and must keep them.
        /// </summary>
        [DispId(-2147397626)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397626)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397626)][param: In] set; }

        [DispId(-2147397627)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397627)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397627)][param: In] set; }

        [DispId(0x1001a)]
        bool EnableScript { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001a)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001a)][param: In] set; }

        /// <summary>
        /// TagName is marshalled as a BSTR; a null managed string becomes a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// The pbFlipType argument is passed as the enum's underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001c)]
        bool Flip([In] PBObjLib.pbFlipType FlipType);

        [DispId(0x1001d)]
        string TypeModifier { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001d)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001d)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// NamedValues, Layers and ConnectionPoints expose getters only, each returning an
        /// interface wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(0x1001e)]
        PBObjLib.PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001e)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x1001f)]
        PBObjLib.Layers Layers { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001f)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10020)]
        PBObjLib.ConnectionPoints ConnectionPoints { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10020)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10021)]
        bool IsAttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10021)] get; }

        [DispId(0x10022)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10022)] get; }

        /// <summary>
        /// Connectors come from a method call rather than a property, unlike the attachment getters
        /// that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10023)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PBObjLib.Connectors GetConnectors();

        [DispId(0x10024)]
        PBObjLib.SymbolAttachments SymbolAttachments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10024)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10025)]
        bool IsAttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10025)] get; }

        [DispId(0x10026)]
        PBObjLib.Symbol AttachedToSymbol { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10026)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10027)]
        PBObjLib.Symbol AttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10027)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The result is typed only as IUnknown, so the caller must cast it to the interface it
        /// expects, and a wrong cast throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10028)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPIValue();

        /// <summary>
        /// global:: anchors lookup at the root namespace, so these names resolve to types in the
        /// XYPlot namespace even from inside it, where a nested type or member named XYPlot could
        /// otherwise capture them.
        /// </summary>
        [DispId(1)]
        global::XYPlot.XYCursors Cursors { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2)]
        global::XYPlot.XYPairs Pairs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(3)]
        bool IsMaximized { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }

        /// <summary>
        /// Definition and format move through explicit get and set methods instead of properties,
        /// occupying separate vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        global::XYPlot.XYDefinition GetDefinition();
        /// <summary>
        /// Returns void, so a rejected definition shows up only as a thrown exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void SetDefinition([In, MarshalAs(UnmanagedType.Interface)] global::XYPlot.XYDefinition pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        global::XYPlot.XYFormat GetFormat();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void SetFormat([In, MarshalAs(UnmanagedType.Interface)] global::XYPlot.XYFormat pVal);
        /// <summary>
        /// The default of true is compiled into each call site, so Maximize() and Maximize(true)
        /// send the same value; only an explicit false sends false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        bool Maximize([In] bool bDoMaximize = true);

        /// <summary>
        /// Stats is the last declaration and so takes the final vtable slot; any member added to
        /// this interface must follow the COM interface's own order.
        /// </summary>
        [DispId(9)]
        global::XYPlot.XYStats Stats { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
