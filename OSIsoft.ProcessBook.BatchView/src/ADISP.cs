#pragma warning disable CA1801, CA1060, CA1034, CA1707, CA1052
namespace OSIsoft.ProcessBook.BatchView
{
    #region BatchSearchSymbolClass

    /// <summary>
    /// ComImport with this Guid means constructing the class creates the COM object registered
    /// under that class ID, and FCanCreate marks it as creatable. ClassInterfaceType.None stops the
    /// runtime from generating a class interface, so members are reached only through the
    /// interfaces listed on the declaration. ComSourceInterfaces names EBatchSearchSymbol as the
    /// interface the COM object raises events through.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("A798639A-C5C5-471A-A193-2A1FB12451BA")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(OSIsoft.ProcessBook.BatchView.EBatchSearchSymbol))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchSearchSymbolClass : IDualBatchSearchSymbol, BatchSearchSymbol, EBatchSearchSymbol_Event, IDualBatchSearchSymbol_v3_015
    {
        #region IDualBatchSearchSymbol_v3_015
        
        /// <summary>
        /// Every member in this region is an explicit interface implementation, so it can be
        /// reached only through a reference typed as IDualBatchSearchSymbol_v3_015, never through a
        /// BatchSearchSymbolClass variable. Application has a getter only and comes back as a typed
        /// interface pointer rather than IDispatch, so early-bound calls work on it directly.
        /// </summary>
        extern PBObjLib.Application IDualBatchSearchSymbol_v3_015.Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Name crosses as a BSTR in both directions. In() on the setter parameter makes the string
        /// a one-way input to the COM object, so nothing is marshaled back into the caller's value.
        /// </summary>
        extern string IDualBatchSearchSymbol_v3_015.Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Parent is returned as a plain IDispatch and typed object, so the caller must cast it or
        /// use late binding to reach its members. A cast on a COM object queries for the interface
        /// and throws InvalidCastException if the interface is not supported.
        /// </summary>
        extern object IDualBatchSearchSymbol_v3_015.Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// BackColor has only a getter, so assigning it through this interface does not compile.
        /// The value is the raw int the COM object reports, and nothing here converts it into a
        /// managed color type.
        /// </summary>
        extern int IDualBatchSearchSymbol_v3_015.BackColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Unlike BackColor, Forecolor can be written as well as read. Neither accessor carries
        /// MarshalAs, so the default 32-bit integer mapping is used both ways.
        /// </summary>
        extern int IDualBatchSearchSymbol_v3_015.Forecolor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ComAliasName records that the type library declares this as stdole.IFontDisp. The return
        /// and parameter attributes pass the font as an interface pointer in both directions, so
        /// the caller works with a COM font object, not a managed Font.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        extern stdole.IFontDisp IDualBatchSearchSymbol_v3_015.Font
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [param: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
            set;
        }
        
        /// <summary>
        /// _xTop and the three underscore-prefixed properties after it carry FHidden on both
        /// accessors, which hides them from type library browsers but leaves them callable. They
        /// are 16-bit, so a position or size outside -32768 to 32767 cannot be passed through them.
        /// For example, a top of 40000 overflows short and cannot be assigned without a cast that
        /// changes the value.
        /// </summary>
        extern short IDualBatchSearchSymbol_v3_015._xTop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// _xLeft together with _xTop gives the position, and it follows the same rules: both
        /// accessors are hidden and the setter sends a 16-bit value in one direction only.
        /// </summary>
        extern short IDualBatchSearchSymbol_v3_015._xLeft
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// _xHeight and _xWidth give the extent in the same 16-bit, hidden form as the position
        /// properties. A caller that moves or resizes the symbol writes each of the four values
        /// separately.
        /// </summary>
        extern short IDualBatchSearchSymbol_v3_015._xHeight
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Like _xHeight, _xWidth only carries values that fit in a short.
        /// </summary>
        extern short IDualBatchSearchSymbol_v3_015._xWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Selected, Enabled and Visible have no MarshalAs, so each get and set uses the default
        /// COM mapping for bool, which on COM interfaces is VARIANT_BOOL.
        /// </summary>
        extern bool IDualBatchSearchSymbol_v3_015.Selected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Enabled is readable and writable, with the same In-only setter as Selected.
        /// </summary>
        extern bool IDualBatchSearchSymbol_v3_015.Enabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Visible follows the same bool mapping and one-way setter as Selected and Enabled.
        /// </summary>
        extern bool IDualBatchSearchSymbol_v3_015.Visible
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        #endregion
    }
    #endregion
    #region BatchTrendClass

    /// <summary>
    /// The creation, class interface and event-source rules are the same as for the search symbol
    /// class. The members in the IDualBatchTrend region are public virtual, so they are callable on
    /// a BatchTrendClass reference. The IDualBatchTrend_v3_015 region repeats the same signatures
    /// as explicit implementations, so a caller holding that interface reaches the same COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("D889B2B4-A95A-11D1-95C2-00A0C931BFC8")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(OSIsoft.ProcessBook.BatchView.EBatchTrend))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchTrendClass : IDualBatchTrend, BatchTrend, EBatchTrend_Event, IDualBatchTrend_v3_015
    {
        #region IDualBatchTrend

        /// <summary>
        /// DispId fixes the dispatch identifier that late-bound callers use to reach this member.
        /// No method in this class has PreserveSig, so a failing HRESULT from the COM object is
        /// raised as a COMException, and the returned bool is a separate result value.
        /// GetCapability takes an integer ID and answers with that bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65551)]
        public virtual extern bool GetCapability([System.Runtime.InteropServices.In()] int lCapabilityID);
        
        /// <summary>
        /// GetTagName takes a numeric position and returns the name as a BSTR-marshaled string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65552)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetTagName([System.Runtime.InteropServices.In()] int lTagNumber);
        
        /// <summary>
        /// _xGetValue is hidden from browsers. Both arguments and the result are marshaled as
        /// VARIANT, because UnmanagedType.Struct is applied to object. Any value the runtime can
        /// turn into a VARIANT is accepted, and the caller must check the runtime type of the
        /// returned object before using it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65553)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object _xGetValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrDate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrStatus);
        
        /// <summary>
        /// SetName sends the name as a one-way BSTR and reports its outcome as a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65554)]
        public virtual extern bool SetName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszName);
        
        /// <summary>
        /// SetTimeRange passes start and end as two separate BSTR strings, in that order. The
        /// managed side does not parse them, so any reading of the text is left to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65555)]
        public virtual extern bool SetTimeRange([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszStartTime, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszEndTime);
        
        /// <summary>
        /// Maximize takes the direction as a flag and returns a bool result. Revert, which follows
        /// it, takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern bool Maximize([System.Runtime.InteropServices.In()] bool bDoMaximize);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern bool Revert();
        
        /// <summary>
        /// GetDefinition returns the definition as IDispatch typed object, so it needs a cast or
        /// late binding before use. SetDefinition takes the value back in the same IDispatch form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDefinition();
        
        /// <summary>
        /// The argument is passed as an IDispatch pointer, so whatever object is given reaches the
        /// COM side as a late-bound object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern bool SetDefinition([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
        
        /// <summary>
        /// GetMultiState returns a typed interface pointer. SetMultiState, which follows it, takes
        /// and returns IDispatch, so values moved between the two must be cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65556)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PBObjLib.MultiState GetMultiState();
        
        /// <summary>
        /// Both the argument and the result travel as IDispatch, so a caller expecting a MultiState
        /// from the return value must cast it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65557)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object SetMultiState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
        
        /// <summary>
        /// MakeStatic and DefineMSProperties take no arguments and report success as a bool; a
        /// failing HRESULT still becomes an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65558)]
        public virtual extern bool MakeStatic();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65559)]
        public virtual extern bool DefineMSProperties();
        
        /// <summary>
        /// CreateMultiState sends the tag name as a BSTR and returns the new object as a typed
        /// interface, unlike SetMultiState, which returns IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65563)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PBObjLib.MultiState CreateMultiState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TagName);
        
        /// <summary>
        /// Flip takes an enum from the imported type library. With no MarshalAs, the enum crosses
        /// as its underlying integer value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65564)]
        public virtual extern bool Flip([System.Runtime.InteropServices.In()] PBObjLib.pbFlipType FlipType);

        /// <summary>
        /// Name here has a getter only; this is the one member of the region declared as a
        /// property, with InternalCall placed on the accessor instead of the member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65545)]
        public virtual extern string Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        #endregion
        
        #region IDualBatchTrend_v3_015
        /// <summary>
        /// These explicit implementations carry no DispId of their own and bind to the
        /// IDualBatchTrend_v3_015 members by name and signature. Changing a signature here without
        /// changing the interface breaks compilation instead of silently rebinding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.GetCapability([System.Runtime.InteropServices.In()] int lCapabilityID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string IDualBatchTrend_v3_015.GetTagName([System.Runtime.InteropServices.In()] int lTagNumber);
        
        /// <summary>
        /// The hidden VARIANT-in, VARIANT-out shape of _xGetValue is repeated exactly, so both
        /// interfaces expose the same call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        extern object IDualBatchTrend_v3_015._xGetValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrDate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrStatus);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.SetName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.SetTimeRange([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszStartTime, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszEndTime);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.Maximize([System.Runtime.InteropServices.In()] bool bDoMaximize);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.Revert();
        
        /// <summary>
        /// As in the public region, the definition comes back as IDispatch and the multistate
        /// getter returns a typed interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        extern object IDualBatchTrend_v3_015.GetDefinition();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.SetDefinition([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualBatchTrend_v3_015.GetMultiState();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        extern object IDualBatchTrend_v3_015.SetMultiState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.MakeStatic();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.DefineMSProperties();
        
        /// <summary>
        /// CreateMultiState keeps the same BSTR-in, typed-interface-out shape as its public
        /// counterpart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualBatchTrend_v3_015.CreateMultiState([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TagName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualBatchTrend_v3_015.Flip([System.Runtime.InteropServices.In()] PBObjLib.pbFlipType FlipType);
        #endregion

        #region EBatchTrend_Event
        /// <summary>
        /// The events come from EBatchTrend_Event and are extern, so the interop layer connects
        /// handlers added here to the COM object's outgoing event interface. The delegate types fix
        /// each event's arguments.
        /// </summary>
        public virtual extern event EBatchTrend_ClickEventHandler Click;
        public virtual extern event EBatchTrend_BeforeRightClickEventHandler BeforeRightClick;
        public virtual extern event EBatchTrend_BeforeDoubleClickEventHandler BeforeDoubleClick;
        /// <summary>
        /// Move, BeforeDelete, DataUpdate and DataRefresh are separate events, each with its own
        /// delegate type.
        /// </summary>
        public virtual extern event EBatchTrend_MoveEventHandler Move;
        public virtual extern event EBatchTrend_BeforeDeleteEventHandler BeforeDelete;
        public virtual extern event EBatchTrend_DataUpdateEventHandler DataUpdate;
        public virtual extern event EBatchTrend_DataRefreshEventHandler DataRefresh;
        public virtual extern event EBatchTrend_DropCursorEventHandler DropCursor;
        /// <summary>
        /// TimeRangeChange, Zoom, BatchComplete and BatchAlign complete the set of twelve events,
        /// and they are wired the same way.
        /// </summary>
        public virtual extern event EBatchTrend_TimeRangeChangeEventHandler TimeRangeChange;
        public virtual extern event EBatchTrend_ZoomEventHandler Zoom;
        public virtual extern event EBatchTrend_BatchCompleteEventHandler BatchComplete;
        public virtual extern event EBatchTrend_BatchAlignEventHandler BatchAlign;
        #endregion
    }
    #endregion
    #region BatchTrendDefClass

    /// <summary>
    /// BatchTrendDefClass has no ComSourceInterfaces, so this wrapper exposes no events for it. Its
    /// members are public virtual, so they can be called on the class reference.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("18036CB7-C693-11D2-BF03-00104B2E26BA")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchTrendDefClass : IDualBatchTrendDef, BatchTrendDef
    {
        #region IDualBatchTrendDef
        
        /// <summary>
        /// NewTimeAlias returns a new object as IDispatch typed object, so it has to be cast before
        /// it can be passed where a BatchTimeAlias is required.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object NewTimeAlias();
        
        /// <summary>
        /// SetStartAndEndTime takes a label type plus start and end aliases, in that order, as
        /// typed interface pointers. A value held as object, such as NewTimeAlias's result, must
        /// first be cast to BatchTimeAlias; that cast queries the COM object and throws
        /// InvalidCastException if the interface is missing. The method returns void, so failure
        /// shows only as a COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void SetStartAndEndTime([System.Runtime.InteropServices.In()] OSIsoft.ProcessBook.BatchView.pbTIMELABELTYPE alabel, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OSIsoft.ProcessBook.BatchView.BatchTimeAlias pSDisp, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OSIsoft.ProcessBook.BatchView.BatchTimeAlias pEDisp);

        /// <summary>
        /// Tags has a getter only and returns the tag collection as a typed interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern OSIsoft.ProcessBook.BatchView.Tags Tags { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        #endregion
    }
    #endregion
    #region BatchTrendsClass
    /// <summary>
    /// DefaultMember("Item") makes Item the default member for Visual Basic style and late-bound
    /// callers, so they can write trends(x). C# does not turn a method named Item into an indexer,
    /// so C# code must call Item explicitly. IEnumerable lets foreach walk the collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("9221969E-7B31-44A3-8980-4B7AA2653B18")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BatchTrendsClass : IDualBatchTrends, BatchTrends, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the identifier IDispatch uses for a default member. The
        /// selector travels as a VARIANT, so the COM object decides which kinds of value it
        /// accepts. Optional lets languages that honour it leave the selector out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern OSIsoft.ProcessBook.BatchView.BatchTrend Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSelector);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the COM IEnumVARIANT it returns
        /// in a managed IEnumerator, so each step of a foreach goes through COM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    #endregion
    #region CursorValuesClass

    /// <summary>
    /// The shape is the same as BatchTrendsClass: a creatable COM class with Item as its default
    /// member and enumeration through IEnumerable, here over cursor values.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("120B9BA2-FD87-11D2-BF19-00104B2E26BA")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CursorValuesClass : IDualCursorValues, CursorValues, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item returns one CursorValue as a typed interface, chosen by a VARIANT selector that may
        /// be left out, as in the trend collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern OSIsoft.ProcessBook.BatchView.CursorValue Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSelector);
        
        /// <summary>
        /// The enumerator is bridged to IEnumerator by the same custom marshaler as in the other
        /// collections.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    #endregion
    #region CursorsClass
    /// <summary>
    /// CursorsClass has the same Item and enumerator pattern as the other collections, and it is
    /// the only one here that also has Add and Remove.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("52C92205-F27D-11D2-BF14-00104B2E26BA")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CursorsClass : IDualCursors, Cursors, System.Collections.IEnumerable
    {
        /// <summary>
        /// Add sends its argument as a VARIANT and returns the resulting Cursor as a typed
        /// interface. The managed side does not check the argument; a failing HRESULT becomes a
        /// COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern OSIsoft.ProcessBook.BatchView.Cursor Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vArg);
        
        /// <summary>
        /// Remove also takes a VARIANT argument and returns nothing, so a removal that fails shows
        /// only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vArg);
        
        /// <summary>
        /// Item uses DispId 0, which makes it the default member, and takes an optional VARIANT
        /// selector, the same as in the other two collections.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern OSIsoft.ProcessBook.BatchView.Cursor Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSelector);
        
        /// <summary>
        /// DISPID_NEWENUM plus the EnumeratorToEnumVariantMarshaler is what lets foreach work over
        /// the cursors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    #endregion
}
#pragma warning restore CA1801, CA1060, CA1034, CA1707, CA1052
