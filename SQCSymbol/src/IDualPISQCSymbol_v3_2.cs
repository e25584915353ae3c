/*
 * Declares the COM contract that managed code uses to drive an SQC chart symbol implemented
 * outside the runtime. Because the interface is dual, each call goes either through a vtable slot
 * or through IDispatch using the fixed DispIds given here. The generic drawing-symbol members
 * (colors, geometry, naming, multistate, connectors and layers) use DispIds from 65537 upward or
 * large negative ids. The SQC-specific members (definition, vertical scale, limits, statistics and
 * point collections) are numbered 1 through 25. Strings cross as BSTRs, untyped values as VARIANTs
 * and object references as interface pointers. No state lives on the managed side, so every
 * property read is a call into the component.
 */
namespace SQCSymbol
{
    /// <summary>
    /// Used to define the SQCSymbol layout, data control and symbol controls
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("207296D3-319F-484D-8385-966029E303BB")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDualPISQCSymbol_v3_2 : IDualPISQCSymbol_v3_1
    {
        /// <summary>
        /// Early-bound calls on an imported dual interface use vtable slots taken from the order of
        /// the members declared here. Inserting, removing or reordering members therefore breaks
        /// binding even when every DispId stays the same. Colors travel as plain 32-bit integers,
        /// and this interface does not fix how their components are packed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65537)]
        int BackgroundColor { get; [param: System.Runtime.InteropServices.In] set; }

        [System.Runtime.InteropServices.DispId(65538)]
        int FillColor { get; [param: System.Runtime.InteropServices.In] set; }

        [System.Runtime.InteropServices.DispId(65539)]
        int LineColor { get; [param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// Only a getter is declared, so a caller can read the line style object but has no way
        /// through this interface to replace it with another.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65540)]
        PBObjLib.LineStyle LineStyle { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Application is typed to a specific interface and marshaled as one, unlike Container and
        /// Parent below, which arrive as untyped dispatch objects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65541)]
        PBObjLib.Application Application { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Container is marshaled as IDispatch and typed object, so callers must cast it or bind
        /// late to use it, and its concrete type is not fixed here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65542)]
        System.Object Container { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// StartTime and EndTime are read-only BSTRs and can only be changed together through
        /// SetTimeRange. The interface does not fix the time text format.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65543)]
        string EndTime { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }

        [System.Runtime.InteropServices.DispId(65544)]
        PBObjLib.IDualFont Font { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Name can be written here or through SetName. Only SetName hands back a bool result,
        /// while a failing setter surfaces solely as a COM exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65545)]
        string Name
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Parent has the same untyped IDispatch marshaling as Container, so it also needs a cast
        /// or late binding.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65546)]
        System.Object Parent { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// PtCount is read-only, and no range for it is declared in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65547)]
        int PtCount { get; }

        [System.Runtime.InteropServices.DispId(65548)]
        string StartTime { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }

        /// <summary>
        /// Type is a bare integer, and the interface enumerates none of its possible values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65549)]
        int Type { get; }

        /// <summary>
        /// IsMultiState is a read-only flag. The multistate object itself is handled through
        /// GetMultiState, SetMultiState, CreateMultiState, MakeStatic and DefineMSProperties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65550)]
        bool IsMultiState { get; }

        /// <summary>
        /// Returns a bool for a numeric capability id. No ids are enumerated in this interface, so
        /// callers must pass values agreed with the implementing component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65551)]
        bool GetCapability([System.Runtime.InteropServices.In] int lCapabilityID);

        /// <summary>
        /// The tag number is a plain int with no declared bounds, and the name comes back as a
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65552)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTagName([System.Runtime.InteropServices.In] int lTagNumber);

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="vrDate">The VRDATE.</param>
        /// <param name="vrStatus">The VRSTATUS.</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DispId(65553)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        object _xGetValue(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vrDate,
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vrStatus);

        /// <summary>
        /// Unlike the Name setter, this method returns a bool the caller can test instead of
        /// relying only on exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65554)]
        bool SetName(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string lpszName);

        /// <summary>
        /// Start and end arrive in one call, so the component can receive the whole range at once
        /// rather than through two separate property writes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65555)]
        bool SetTimeRange(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string lpszStartTime,
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string lpszEndTime);

        /// <summary>
        /// These hidden 16-bit geometry properties carry their own DispIds, separate from the int
        /// Top, Left, Height and Width near the end. A value outside -32768 to 32767 cannot pass
        /// through them, so 40000 would have to go through the int form.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397625)]
        short _xTop { [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Hidden like _xTop and limited to the short range. FHidden only hides the member from
        /// type-library browsers and still lets code call it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397624)]
        short _xLeft { [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Hidden short counterpart alongside the int Height property, each with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397623)]
        short _xHeight { [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Hidden short counterpart alongside the int Width property, limited to the short range
        /// like the other three.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397616)]
        short _xWidth { [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Selected, Visible and Enabled use negative DispIds outside both the positive ranges, so
        /// late-bound callers must keep using exactly these values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397628)]
        bool Selected { get; [param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// Returns a typed multistate interface, whereas SetMultiState takes and returns plain
        /// IDispatch objects that the caller must cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65556)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();

        /// <summary>
        /// Any dispatch object can be passed in, and the result is an untyped dispatch reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65557)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SetMultiState([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// Takes no arguments and reports its outcome only through the returned bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65558)]
        bool MakeStatic();

        /// <summary>
        /// Like MakeStatic, it takes no arguments and reports its outcome only through the returned
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65559)]
        bool DefineMSProperties();

        /// <summary>
        /// Returns the value as a VARIANT and passes the date and status back through out VARIANTs.
        /// The hidden _xGetValue instead takes date and status as inputs. Callers must be ready for
        /// any VARIANT type in all three.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65560)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object vrDate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// Reads the whole definition object in one call, and SetDefinition replaces it as a whole
        /// with the interface passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SQCSymbolDefinition GetDefinition();

        [System.Runtime.InteropServices.DispId(2)]
        void SetDefinition([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface),System.Runtime.InteropServices.In] SQCSymbolDefinition newDefinition);

        /// <summary>
        /// Returns the same four items, in the same order, that SetVerticalScale accepts. The two
        /// values are VARIANTs, so their runtime type is not fixed by this signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        void GetVerticalScale(
            out ScaleTypeEnum MinScaleType, 
            out ScaleTypeEnum MaxScaleType, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            out object vMinValue, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            out object vMaxValue);
        /// <summary>
        /// The two values are marked Optional, so a C# caller may leave them out. The component
        /// then receives a missing-argument VARIANT in their place instead of a number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        void SetVerticalScale(
            [System.Runtime.InteropServices.In]
            ScaleTypeEnum MinScaleType,
            [System.Runtime.InteropServices.In]
            ScaleTypeEnum MaxScaleType,
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.InteropServices.Optional]
                object vMinValue,
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.InteropServices.Optional]
            object vMaxValue);

        /// <summary>
        /// The last value comes back as a double, while GetAlarm below returns an int rather than a
        /// collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        double GetLastValue();
        [System.Runtime.InteropServices.DispId(6)]
        int GetAlarm();

        /// <summary>
        /// Has no parameters or result. Because the signature is not PreserveSig, a failing HRESULT
        /// from the component reaches the caller as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        void Refresh();

        /// <summary>
        /// Fetches limits for the single PlotTime passed in. UCL and LCL are required outputs,
        /// while CL, USL, LSL and RawDataPts are marked Optional in the interface metadata. The
        /// per-plot collections UCLs, LCLs and the rest give the limits across all points instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        void GetControlLimits(
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                PITimeServer.PITime PlotTime,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            out PISDK.PIValue UCL,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            out PISDK.PIValue LCL,
            [System.Runtime.InteropServices.Optional]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            out PISDK.PIValue CL,
            [System.Runtime.InteropServices.Optional]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                out PISDK.PIValue USL,
            [System.Runtime.InteropServices.Optional]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            out PISDK.PIValue LSL,
            [System.Runtime.InteropServices.Optional]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            out PISDK.PIValues RawDataPts);

        #region Read-Only properties for each stat
        /// <summary>
        /// Every statistic in this region is a get-only double computed by the component. Each read
        /// is a separate call into it, with nothing cached here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        double Mean { get; }

        [System.Runtime.InteropServices.DispId(10)]
        double Median { get; }
        [System.Runtime.InteropServices.DispId(11)]
        double Mode { get; }

        /// <summary>
        /// The name is kept in upper case as declared, and late-bound callers resolve it through
        /// DispId 12.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        double STDEV { get; }
        [System.Runtime.InteropServices.DispId(13)]
        double Max { get; }

        [System.Runtime.InteropServices.DispId(14)]
        double Min { get; }

        /// <summary>
        /// Cpk is read-only like the other statistics, and the interface does not state which
        /// limits it uses.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        double Cpk { get; }

        /// <summary>
        /// A raw-point collection is exposed here and can also come back through GetControlLimits.
        /// PlotDataPts below is a separate collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        PISDK.PIValues RawDataPts { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(17)]
        PISDK.PIValues PlotDataPts { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns the component's Cursors collection as an interface pointer, and only a getter is
        /// declared.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        Cursors Cursors { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Each limit collection (USLs, UCLs, CLs, LCLs, LSLs) is a get-only PIValues set, separate
        /// from the single values GetControlLimits returns for one time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        PISDK.PIValues USLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(20)]
        PISDK.PIValues UCLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(21)]
        PISDK.PIValues CLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(22)]
        PISDK.PIValues LCLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(23)]
        PISDK.PIValues LSLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Alarms is a collection of values, while GetAlarm returns a single int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        PISDK.PIValues Alarms { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        #endregion

        /// <summary>
        /// Rotation is a short, so any angle outside -32768 to 32767 cannot be passed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65561)]
        short Rotation { get; [param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// Visible and Enabled use adjacent negative DispIds, and both are read/write bools.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397626)]
        bool Visible { get; [param: System.Runtime.InteropServices.In] set; }

        [System.Runtime.InteropServices.DispId(-2147397627)]
        bool Enabled { get; [param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// EnableScript is a read/write bool with a positive DispId, unlike Visible and Enabled.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65562)]
        bool EnableScript { get; [param: System.Runtime.InteropServices.In] set; }
        
        /// <summary>
        /// Takes a tag name as a BSTR and returns the resulting multistate interface directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65563)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.In] string TagName);

        /// <summary>
        /// The flip kind comes from the referenced pbFlipType enumeration, and success is reported
        /// as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65564)]
        bool Flip([System.Runtime.InteropServices.In] PBObjLib.pbFlipType FlipType);

        /// <summary>
        /// TypeModifier is a read/write BSTR, and the interface does not restrict its values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65565)]
        string TypeModifier
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// NamedValues, Layers and ConnectionPoints are get-only, so callers work through the
        /// returned collection objects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65566)]
        PBObjLib.PBNamedValues NamedValues { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(65567)]
        PBObjLib.Layers Layers { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(65568)]
        PBObjLib.ConnectionPoints ConnectionPoints { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// IsAttachedToConnector and IsConnected are separate read-only flags, each resolved
        /// through its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65569)]
        bool IsAttachedToConnector { get; }

        [System.Runtime.InteropServices.DispId(65570)]
        bool IsConnected { get; }

        /// <summary>
        /// The connectors come from a method rather than a property, and they arrive as a typed
        /// collection interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65571)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.Connectors GetConnectors();

        /// <summary>
        /// SymbolAttachments, IsAttachedToSymbol and AttachedToSymbol are all read-only, and
        /// AttachedToConnector is also typed as a Symbol.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65572)]
        PBObjLib.SymbolAttachments SymbolAttachments { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(65573)]
        bool IsAttachedToSymbol { get; }

        [System.Runtime.InteropServices.DispId(65574)]
        PBObjLib.Symbol AttachedToSymbol { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        [System.Runtime.InteropServices.DispId(65575)]
        PBObjLib.Symbol AttachedToConnector { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// The value is marshaled as IUnknown and typed object, so the caller must cast it to
        /// whatever interface the component returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65576)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetPIValue();

        /// <summary>
        /// Top, Left, Height and Width are full 32-bit ints with their own negative DispIds,
        /// separate from the hidden short _x versions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397632)]
        int Top { get; [param: System.Runtime.InteropServices.In] set; }

        [System.Runtime.InteropServices.DispId(-2147397631)]
        int Left { get; [param: System.Runtime.InteropServices.In] set; }

        [System.Runtime.InteropServices.DispId(-2147397630)]
        int Height { get; [param: System.Runtime.InteropServices.In] set; }

        [System.Runtime.InteropServices.DispId(-2147397629)]
        int Width { get; [param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// Sigma takes DispId 25, continuing the 1 to 24 run of SQC-specific members. Any new
        /// member needs an id unused anywhere in this interface, because late-bound callers resolve
        /// names to these numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        double Sigma { get; }
    }
}
