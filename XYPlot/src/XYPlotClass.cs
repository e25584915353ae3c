/*
 * Wraps a COM object so that .NET code can create it, set its properties, call its methods and
 * receive its events. The object exposes symbol properties, a time range, cursors, pairs and
 * statistics. Every member here is extern and has no managed body. Each call is routed by the
 * interop runtime to the COM object, and the MarshalAs attributes decide how arguments and results
 * are converted. The class holds no fields, so no state lives on the managed side, and every read
 * is a fresh COM call. The symbol members are declared once as public members and then again
 * explicitly for each versioned plot and symbol interface, so callers that hold any of those
 * interfaces reach the same object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace XYPlot
{
    #region ComObject class declaration
    /// <summary>
    /// Runtime-callable wrapper for a COM class. The ComImport attribute and the Guid make `new
    /// XYPlotClass()` create the object through COM under that class ID, so the Guid must match the
    /// registered coclass exactly. No class interface is generated (ClassInterfaceType.None), so
    /// COM clients only ever see the listed interfaces. The ComSourceInterfaces string is a list
    /// separated by null characters and ended by a double null; the trailing "\0\0" must stay, or
    /// the list of event interfaces is not terminated. A ComImport class cannot hold managed
    /// bodies, so every member here stays extern with InternalCall and forwards to the COM object.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C4495471-6282-465F-AB61-66B483B01D94")]
    [ComSourceInterfaces("XYPlot.EXYPlot\0\0")]
    public class XYPlotClass : IDualXYPlot, XYPlot, EXYPlot_Event, IDualXYPlot_v3_2, IDualXYPlot_v3_015, PBObjLib.IDualSymbol_v3_015, PBObjLib.IDualSymbol_v2_3
    {
        #region IDualXYPlot Members
        /// <summary>
        /// These public members satisfy IDualXYPlot and XYPlot implicitly. Late-bound callers such
        /// as hosting scripts find them by DispId, so renumbering a DispId breaks those callers
        /// even if the name is kept. The 655xx IDs are shared with the symbol members of the same
        /// name.
        /// </summary>
        [DispId(65537)]
        public virtual extern int BackgroundColor
        {
            // The getter and setter are separate InternalCall stubs. Reading the property after
            // setting it asks the COM object again, so the result is whatever value the object
            // kept, which need not be the value just written.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [param: In] marks the new value as input only: the int is copied into the COM call
            // and nothing flows back through it to the caller.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// An early-bound caller reaches this property through the interface member it satisfies,
        /// and a late-bound caller reaches it through DispId 65538 with a property get or put. Both
        /// paths land on the same COM object, so the number and the interface declaration have to
        /// stay in step.
        /// </summary>
        [DispId(65538)]
        public virtual extern int FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// LineColor works like BackgroundColor and FillColor: a read-write int. The code here
        /// gives no meaning to particular values and does no range check, so any int the caller
        /// writes reaches the COM object unchanged.
        /// </summary>
        [DispId(65539)]
        public virtual extern int LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Only a getter is declared, so assigning to LineStyle from managed code does not compile.
        /// If the COM object returns a null interface pointer, the caller gets null.
        /// </summary>
        [DispId(65540)]
        public virtual extern PBObjLib.LineStyle LineStyle
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The result is marshaled as an interface pointer and wrapped for managed use. Its
        /// lifetime is governed by COM reference counting on that object, not by this wrapper, and
        /// a null pointer arrives as null.
        /// </summary>
        [DispId(65541)]
        public virtual extern PBObjLib.Application Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(65542)]
        public virtual extern object Container
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// EndTime and StartTime have getters only. The range is changed through SetTimeRange or
        /// SetUTCTimeRange, and reading these properties afterwards shows what the COM object
        /// holds, as a BSTR copied into a managed string.
        /// </summary>
        [DispId(65543)]
        public virtual extern string EndTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The getter hands back an IDualFont interface. The property has no setter, so a different
        /// font object cannot be assigned through it; any change has to go through the returned
        /// interface.
        /// </summary>
        [DispId(65544)]
        public virtual extern PBObjLib.IDualFont Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(65545)]
        public virtual extern string Name
        {
            // A BSTR result is copied into a managed string and the BSTR is released by the
            // marshaler, so the caller owns no unmanaged memory afterwards.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The new name crosses as a BSTR that the marshaler allocates for the call and frees
            // after it. A null string goes across as a null BSTR, and what the COM object makes of
            // that is decided on its side.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(65546)]
        public virtual extern object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// PtCount is fetched on each read. A loop that tests it on every pass makes one COM call
        /// per test, and reading it once into a local avoids those calls; the count may also change
        /// between reads if the object changes.
        /// </summary>
        [DispId(65547)]
        public virtual extern int PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(65548)]
        public virtual extern string StartTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Type is read-only, and each read is a separate COM call. No named values for it are
        /// defined in this class.
        /// </summary>
        [DispId(65549)]
        public virtual extern int Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IsMultiState is a bool the COM object reports. It is separate from GetMultiState, which
        /// returns an interface; reading the flag and then fetching the interface are two calls, so
        /// the object could change in between.
        /// </summary>
        [DispId(65550)]
        public virtual extern bool IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// In COM interop a bool defaults to VARIANT_BOOL, so the object's nonzero or zero answer
        /// becomes true or false here. The capability ID is passed by value as an int, and no IDs
        /// are defined in this class.
        /// </summary>
        [DispId(65551)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetCapability([In] int lCapabilityID);

        /// <summary>
        /// The tag number goes across by value. The BSTR result is converted to a managed string
        /// and the BSTR is freed by the marshaler, so the caller only ever handles the managed
        /// copy.
        /// </summary>
        [DispId(65552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTagName([In] int lTagNumber);

        /// <summary>
        /// Hidden from type browsers by FHidden but still callable. Both arguments go across as
        /// VARIANTs (UnmanagedType.Struct) and are passed in only, so changes the callee makes to
        /// them do not come back.
        /// </summary>
        [DispId(65553)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// SetName passes a BSTR like the Name setter but returns a bool, so the caller can see the
        /// COM object's answer. The Name setter returns nothing.
        /// </summary>
        [DispId(65554)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);

        /// <summary>
        /// Both times are passed as BSTR strings; the returned bool carries the outcome, not an
        /// exception. SetUTCTimeRange below takes the same range as doubles instead.
        /// </summary>
        [DispId(65555)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// _xTop, _xLeft, _xHeight and _xWidth each have their own DispId, separate from the int
        /// Top, Left, Height and Width further down. A late-bound caller therefore gets the short
        /// or the int form depending on which ID it binds.
        /// </summary>
        [DispId(-2147397625)]
        public virtual extern short _xTop
        {
            // FHidden is applied to each accessor rather than to the property. Removing it from
            // one accessor would show that accessor alone in type browsers while the other stayed
            // hidden.
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// A short holds -32768..32767. A caller that casts the int 40000 to short in an unchecked
        /// context sends 40000 - 65536 = -25536. Positions beyond the short range therefore need
        /// the int Left property.
        /// </summary>
        [DispId(-2147397624)]
        public virtual extern short _xLeft
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// A negative height fits in the short type, and nothing on the managed side rejects it.
        /// Whether the COM object accepts a negative or zero size is decided there.
        /// </summary>
        [DispId(-2147397623)]
        public virtual extern short _xHeight
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(-2147397616)]
        public virtual extern short _xWidth
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Selected, Visible and Enabled are plain bool properties with both accessors. Each set is
        /// one COM call, and nothing here groups several changes into one call.
        /// </summary>
        [DispId(-2147397628)]
        public virtual extern bool Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns a MultiState interface, or null when the COM object returns a null pointer.
        /// Calls made through the returned reference go to that object directly, not through this
        /// class.
        /// </summary>
        [DispId(65556)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PBObjLib.MultiState GetMultiState();

        /// <summary>
        /// Takes and returns plain objects marshaled as IDispatch. Any COM-visible object can be
        /// passed in, and the managed side does not check the argument's type against MultiState.
        /// </summary>
        [DispId(65557)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// MakeStatic and DefineMSProperties take no arguments and each returns a bool from the COM
        /// object. Nothing in this class enforces an order between them and the other multi-state
        /// calls.
        /// </summary>
        [DispId(65558)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool MakeStatic();

        [DispId(65559)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DefineMSProperties();

        /// <summary>
        /// Unlike _xGetValue, both arguments are out VARIANTs filled by the callee. The caller's
        /// variables are overwritten even if they held values before the call.
        /// </summary>
        [DispId(65560)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// Rotation is a short like the _x layout properties. No unit or range is checked here, so
        /// any short value reaches the COM object as written.
        /// </summary>
        [DispId(65561)]
        public virtual extern short Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Visible is a bool and crosses as VARIANT_BOOL, with true and false mapped to the COM
        /// boolean values.
        /// </summary>
        [DispId(-2147397626)]
        public virtual extern bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(-2147397627)]
        public virtual extern bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// EnableScript is a bool separate from Enabled, with its own DispId. Setting one does not
        /// set the other anywhere on the managed side.
        /// </summary>
        [DispId(65562)]
        public virtual extern bool EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The tag name is passed in as a BSTR allocated for the call and freed afterwards. The
        /// result is a MultiState interface, unlike SetMultiState, which takes and returns untyped
        /// IDispatch objects.
        /// </summary>
        [DispId(65563)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// The flip kind is a PBObjLib.pbFlipType enum passed by value. A number cast to the enum
        /// type compiles even if no enum name has that value, and it is then passed as that number.
        /// </summary>
        [DispId(65564)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Flip([In] PBObjLib.pbFlipType FlipType);

        [DispId(65565)]
        public virtual extern string TypeModifier
        {
            // TypeModifier is read-write and marshaled as a BSTR both ways. The null-to-null-BSTR
            // rule given for Name holds for its setter too.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// NamedValues, Layers and ConnectionPoints have getters only. Each read fetches the
        /// interface from the COM object again, so a caller that uses one many times can keep the
        /// returned reference.
        /// </summary>
        [DispId(65566)]
        public virtual extern PBObjLib.PBNamedValues NamedValues
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(65567)]
        public virtual extern PBObjLib.Layers Layers
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(65568)]
        public virtual extern PBObjLib.ConnectionPoints ConnectionPoints
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IsAttachedToConnector and IsConnected are separate read-only bools, each fetched by its
        /// own call. Testing a flag and then reading AttachedToConnector or AttachedToSymbol takes
        /// two calls, and the object could change in between.
        /// </summary>
        [DispId(65569)]
        public virtual extern bool IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(65570)]
        public virtual extern bool IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// GetConnectors is a method, while the Symbol-returning attachment members are properties.
        /// Late-bound callers must invoke it as a method rather than read it as a property.
        /// </summary>
        [DispId(65571)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PBObjLib.Connectors GetConnectors();

        [DispId(65572)]
        public virtual extern PBObjLib.SymbolAttachments SymbolAttachments
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(65573)]
        public virtual extern bool IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Typed as PBObjLib.Symbol. A null pointer from the object comes back as null, so callers
        /// check for null before they use the result.
        /// </summary>
        [DispId(65574)]
        public virtual extern PBObjLib.Symbol AttachedToSymbol
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This is also typed as PBObjLib.Symbol, not as a connector type, so callers get a symbol
        /// interface back and work through its members.
        /// </summary>
        [DispId(65575)]
        public virtual extern PBObjLib.Symbol AttachedToConnector
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Marshaled as IUnknown and typed object, so no interface is assumed. The caller casts to
        /// the interface it expects, which makes the runtime query the COM object, and the cast
        /// throws InvalidCastException if the object does not support that interface.
        /// </summary>
        [DispId(65576)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetPIValue();

        /// <summary>
        /// The members specific to this class use small DispIds (1 to 9, and 12) rather than the
        /// 655xx range of the shared symbol members. The two sets of numbers are distinct, so no ID
        /// is used twice across them.
        /// </summary>
        [DispId(1)]
        public virtual extern XYCursors Cursors
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Pairs, like Cursors, has a getter only. Every read makes a COM call for the XYPairs
        /// interface; the property cannot be replaced, only used through what it returns.
        /// </summary>
        [DispId(2)]
        public virtual extern XYPairs Pairs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IsMaximized is read-only. Within this class, the only member that takes a maximize flag
        /// is Maximize.
        /// </summary>
        [DispId(3)]
        public virtual extern bool IsMaximized
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Definition and format are exchanged as whole interface objects through a getter/setter
        /// method pair, not as properties.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern XYDefinition GetDefinition();

        /// <summary>
        /// SetDefinition and SetFormat return void. Unlike SetName or SetTimeRange they give no
        /// bool, so a value the COM object does not accept shows no result on this side. Passing
        /// null sends a null interface pointer.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDefinition([In, MarshalAs(UnmanagedType.Interface)] XYDefinition pVal);

        /// <summary>
        /// GetDefinition and GetFormat return the same interface types that SetDefinition and
        /// SetFormat accept, so a value read from one can be passed straight back to the other.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern XYFormat GetFormat();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFormat([In, MarshalAs(UnmanagedType.Interface)] XYFormat pVal);

        /// <summary>
        /// [Optional, DefaultParameterValue(true)] makes an omitted argument mean "maximize".
        /// Callers pass false explicitly to undo it.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Maximize([In, Optional, DefaultParameterValue(true)] bool bDoMaximize);

        /// <summary>
        /// Stats has a getter only and returns an XYStats interface from the COM object on each
        /// read.
        /// </summary>
        [DispId(9)]
        public virtual extern XYStats Stats
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Top, Left, Height and Width are int counterparts of the short _x properties, with their
        /// own DispIds. A value such as 40000 fits here without wrapping.
        /// </summary>
        [DispId(-2147397632)]
        public virtual extern int Top
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(-2147397631)]
        public virtual extern int Left
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Height and Width take the full int range. As with the short forms, the managed side
        /// accepts negative values and leaves their handling to the COM object.
        /// </summary>
        [DispId(-2147397630)]
        public virtual extern int Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(-2147397629)]
        public virtual extern int Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Takes the range as two doubles rather than strings. No conversion happens on the managed
        /// side; the doubles are marshaled as they are.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);
        #endregion

        #region IDualXYPlot_v3_2 Members
        /// <summary>
        /// From here on, each versioned interface is implemented explicitly. A call made through an
        /// IDualXYPlot_v3_2 reference goes to that interface on the COM object, not to the public
        /// members above. Every member of each interface needs its own declaration, even when the
        /// signature repeats one already declared.
        /// </summary>
        extern int IDualXYPlot_v3_2.BackgroundColor
        {
            // Explicit interface members have no access modifier and cannot be virtual. They run
            // only through an IDualXYPlot_v3_2 reference, and a derived class cannot override
            // them.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter mirrors the public one: an In-only int, with no value returned and
            // nothing copied back.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualXYPlot_v3_2.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualXYPlot_v3_2.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern PBObjLib.LineStyle IDualXYPlot_v3_2.LineStyle
        {
            // Read-only. The returned LineStyle is a live COM interface, so changes are made
            // through it rather than by assigning a new object.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Marshaled the same way as the public Application, and called through the v3_2 interface
        /// on the COM object.
        /// </summary>
        extern PBObjLib.Application IDualXYPlot_v3_2.Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Container and Parent come back as IDispatch. Callers must cast or late-bind to reach
        /// their members.
        /// </summary>
        extern object IDualXYPlot_v3_2.Container
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only, as on the public member. Only a getter is declared here, so through this
        /// interface the range is changed by a method call, not by assignment.
        /// </summary>
        extern string IDualXYPlot_v3_2.EndTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.IDualFont IDualXYPlot_v3_2.Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A caller that holds an IDualXYPlot_v3_2 reference reaches this Name. A caller that holds
        /// XYPlotClass itself reaches the public Name. Both cross as BSTR in both directions.
        /// </summary>
        extern string IDualXYPlot_v3_2.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualXYPlot_v3_2.Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only count, reported by the COM object.
        /// </summary>
        extern int IDualXYPlot_v3_2.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualXYPlot_v3_2.StartTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Type is read-only here as well. Each read is dispatched through the v3_2 interface
        /// rather than through the public member.
        /// </summary>
        extern int IDualXYPlot_v3_2.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_2.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Same call as the public GetCapability, but dispatched through the v3_2 interface. The
        /// result may differ only if the COM object gives that interface its own implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_2.GetCapability([In] int lCapabilityID);

        /// <summary>
        /// The BSTR result is converted to a managed string and freed by the marshaler, as with the
        /// public GetTagName.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern string IDualXYPlot_v3_2.GetTagName([In] int lTagNumber);

        /// <summary>
        /// FHidden is repeated on this explicit declaration because the attribute belongs to each
        /// declaration; the public _xGetValue's attribute does not carry over to this one.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualXYPlot_v3_2._xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// Returns the COM object's bool for the rename, reached through the v3_2 interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_2.SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);

        /// <summary>
        /// Both times cross as BSTRs allocated for the call and freed afterwards. A null string
        /// goes across as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_2.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// The _x layout properties are typed short, so values must fit in -32768..32767. The int
        /// Top/Left/Height/Width properties on this interface cover wider ranges. Both are hidden
        /// by FHidden, not removed.
        /// </summary>
        extern short IDualXYPlot_v3_2._xTop
        {
            // FHidden is applied to each explicit accessor here too, so both the get and the put
            // stay out of type browsers while remaining callable.
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short IDualXYPlot_v3_2._xLeft
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short IDualXYPlot_v3_2._xHeight
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short IDualXYPlot_v3_2._xWidth
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualXYPlot_v3_2.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The result arrives as null if the COM object passes back a null pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState IDualXYPlot_v3_2.GetMultiState();

        /// <summary>
        /// The argument is not type-checked against MultiState on the managed side; any object that
        /// marshals as IDispatch is accepted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualXYPlot_v3_2.SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// Takes no arguments; the bool is the only report back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_2.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_2.DefineMSProperties();

        /// <summary>
        /// Out VARIANTs, same contract as the public GetValue.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualXYPlot_v3_2.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// Short here as on the public member, so the same -32768..32767 limit holds for calls made
        /// through this interface.
        /// </summary>
        extern short IDualXYPlot_v3_2.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualXYPlot_v3_2.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualXYPlot_v3_2.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// A bool separate from Enabled, changed by its own COM call.
        /// </summary>
        extern bool IDualXYPlot_v3_2.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The tag name is passed In as a BSTR that the marshaler allocates for the call and frees
        /// afterwards. The returned interface is null if the object returns no pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState IDualXYPlot_v3_2.CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// The enum is passed by value as its underlying number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_2.Flip([In] PBObjLib.pbFlipType FlipType);

        extern string IDualXYPlot_v3_2.TypeModifier
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only; each read returns the interface fresh from the COM object.
        /// </summary>
        extern PBObjLib.PBNamedValues IDualXYPlot_v3_2.NamedValues
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Layers IDualXYPlot_v3_2.Layers
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.ConnectionPoints IDualXYPlot_v3_2.ConnectionPoints
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_2.IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_2.IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Invoked as a method, as on the public GetConnectors.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.Connectors IDualXYPlot_v3_2.GetConnectors();

        extern PBObjLib.SymbolAttachments IDualXYPlot_v3_2.SymbolAttachments
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_2.IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Symbol IDualXYPlot_v3_2.AttachedToSymbol
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Symbol IDualXYPlot_v3_2.AttachedToConnector
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The result is an untyped IUnknown wrapper, so the caller has to cast it before use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualXYPlot_v3_2.GetPIValue();

        /// <summary>
        /// Cursors, pairs and stats are exposed only on the versioned interfaces here, not as
        /// public members. Callers holding an XYPlotClass reference must cast to IDualXYPlot_v3_2
        /// or IDualXYPlot_v3_015 to reach them.
        /// </summary>
        extern XYCursors IDualXYPlot_v3_2.Cursors
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern XYPairs IDualXYPlot_v3_2.Pairs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_2.IsMaximized
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns an XYDefinition interface, which is the same type SetDefinition below accepts.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern XYDefinition IDualXYPlot_v3_2.GetDefinition();

        /// <summary>
        /// Takes the definition as an In-only interface pointer and returns nothing, so no result
        /// comes back through this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualXYPlot_v3_2.SetDefinition([In, MarshalAs(UnmanagedType.Interface)] XYDefinition pVal);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern XYFormat IDualXYPlot_v3_2.GetFormat();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualXYPlot_v3_2.SetFormat([In, MarshalAs(UnmanagedType.Interface)] XYFormat pVal);

        /// <summary>
        /// The default of true applies here too. A caller going through this interface that omits
        /// the argument still maximizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_2.Maximize([In, Optional, DefaultParameterValue(true)] bool bDoMaximize);

        /// <summary>
        /// Read-only; each read is a separate COM call for the XYStats interface.
        /// </summary>
        extern XYStats IDualXYPlot_v3_2.Stats
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// int-typed layout properties. They exist on v3_2 beside the short
        /// _xTop/_xLeft/_xHeight/_xWidth, and are not declared on IDualXYPlot_v3_015.
        /// </summary>
        extern int IDualXYPlot_v3_2.Top
        {
            // The int getter returns the full 32-bit value. It is a separate COM call from the
            // short _xTop, so nothing on the managed side narrows or widens between the two.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualXYPlot_v3_2.Left
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualXYPlot_v3_2.Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualXYPlot_v3_2.Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        #endregion

        #region IDualXYPlot_v3_015 Members

        /// <summary>
        /// Mirrors the v3_2 members except the int layout properties. Callers typed against this
        /// interface see only the short _x forms for position and size.
        /// </summary>
        extern int IDualXYPlot_v3_015.BackgroundColor
        {
            // Same shape as the v3_2 BackgroundColor, but a separate explicit declaration. The
            // interface type the caller holds decides which one runs.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualXYPlot_v3_015.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualXYPlot_v3_015.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Getter only; the returned LineStyle comes through the v3_015 interface.
        /// </summary>
        extern PBObjLib.LineStyle IDualXYPlot_v3_015.LineStyle
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Application IDualXYPlot_v3_015.Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDualXYPlot_v3_015.Container
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualXYPlot_v3_015.EndTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.IDualFont IDualXYPlot_v3_015.Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-write BSTR, with the same null-to-null-BSTR behaviour as the other Name properties.
        /// </summary>
        extern string IDualXYPlot_v3_015.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualXYPlot_v3_015.Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only; reading it once into a local avoids one COM call per use.
        /// </summary>
        extern int IDualXYPlot_v3_015.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualXYPlot_v3_015.StartTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IDualXYPlot_v3_015.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_015.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A capability check made through this interface is a separate call from the same check
        /// made through another interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_015.GetCapability([In] int lCapabilityID);

        /// <summary>
        /// Returns a managed copy of the BSTR, and the marshaler frees the BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern string IDualXYPlot_v3_015.GetTagName([In] int lTagNumber);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualXYPlot_v3_015._xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// The bool returned is the COM object's answer to the rename.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_015.SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_015.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// Short-typed, so it is limited to -32768..32767 like the v3_2 _x properties.
        /// </summary>
        extern short IDualXYPlot_v3_015._xTop
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Limited to the short range, as described for _xTop above.
        /// </summary>
        extern short IDualXYPlot_v3_015._xLeft
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short IDualXYPlot_v3_015._xHeight
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short IDualXYPlot_v3_015._xWidth
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualXYPlot_v3_015.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Null comes back if the object returns no interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState IDualXYPlot_v3_015.GetMultiState();

        /// <summary>
        /// Untyped IDispatch in and out, so any COM-visible object is accepted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualXYPlot_v3_015.SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_015.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_015.DefineMSProperties();

        /// <summary>
        /// Both out VARIANTs are overwritten. A VT_EMPTY coming back becomes null in the caller's
        /// variable, so callers check for null before they unbox.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualXYPlot_v3_015.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// Short, so only -32768..32767 can be passed.
        /// </summary>
        extern short IDualXYPlot_v3_015.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualXYPlot_v3_015.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualXYPlot_v3_015.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualXYPlot_v3_015.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState IDualXYPlot_v3_015.CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// The enum is passed by value as its number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_015.Flip([In] PBObjLib.pbFlipType FlipType);

        extern string IDualXYPlot_v3_015.TypeModifier
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Getter only; each read returns the interface again from the COM object.
        /// </summary>
        extern PBObjLib.PBNamedValues IDualXYPlot_v3_015.NamedValues
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Layers IDualXYPlot_v3_015.Layers
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.ConnectionPoints IDualXYPlot_v3_015.ConnectionPoints
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_015.IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_015.IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.Connectors IDualXYPlot_v3_015.GetConnectors();

        extern PBObjLib.SymbolAttachments IDualXYPlot_v3_015.SymbolAttachments
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_015.IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Symbol IDualXYPlot_v3_015.AttachedToSymbol
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Symbol IDualXYPlot_v3_015.AttachedToConnector
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualXYPlot_v3_015.GetPIValue();

        /// <summary>
        /// Cursors, Pairs, IsMaximized, the definition and format methods, Maximize and Stats are
        /// declared again for this interface, with the same marshaling as in the v3_2 section.
        /// </summary>
        extern XYCursors IDualXYPlot_v3_015.Cursors
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern XYPairs IDualXYPlot_v3_015.Pairs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualXYPlot_v3_015.IsMaximized
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern XYDefinition IDualXYPlot_v3_015.GetDefinition();

        /// <summary>
        /// Takes an In-only interface pointer and returns void, so this call gives the caller no
        /// outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualXYPlot_v3_015.SetDefinition([In, MarshalAs(UnmanagedType.Interface)] XYDefinition pVal);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern XYFormat IDualXYPlot_v3_015.GetFormat();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualXYPlot_v3_015.SetFormat([In, MarshalAs(UnmanagedType.Interface)] XYFormat pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualXYPlot_v3_015.Maximize([In, Optional, DefaultParameterValue(true)] bool bDoMaximize);

        /// <summary>
        /// Read-only XYStats interface, fetched on each read.
        /// </summary>
        extern XYStats IDualXYPlot_v3_015.Stats
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        #endregion

        #region IDualSymbol_v3_015 Members

        /// <summary>
        /// Generic symbol interface from PBObjLib. Hosts that treat every symbol uniformly reach
        /// the plot through this interface. It has no cursors, pairs, stats, definition or format.
        /// </summary>
        extern int PBObjLib.IDualSymbol_v3_015.BackgroundColor
        {
            // The PBObjLib prefix names an interface from the other library. The member runs only
            // through a reference of that type, so a host that knows only the symbol interface
            // still reaches the plot's colours.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int PBObjLib.IDualSymbol_v3_015.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int PBObjLib.IDualSymbol_v3_015.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern PBObjLib.LineStyle PBObjLib.IDualSymbol_v3_015.LineStyle
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Application PBObjLib.IDualSymbol_v3_015.Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object PBObjLib.IDualSymbol_v3_015.Container
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string PBObjLib.IDualSymbol_v3_015.EndTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.IDualFont PBObjLib.IDualSymbol_v3_015.Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string PBObjLib.IDualSymbol_v3_015.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object PBObjLib.IDualSymbol_v3_015.Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Reachable through the generic symbol interface, so a host that knows nothing of the
        /// plot-specific interfaces can still read the count.
        /// </summary>
        extern int PBObjLib.IDualSymbol_v3_015.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string PBObjLib.IDualSymbol_v3_015.StartTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int PBObjLib.IDualSymbol_v3_015.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool PBObjLib.IDualSymbol_v3_015.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A host that holds only the symbol interface can query capabilities here without casting
        /// to a plot interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v3_015.GetCapability([In] int lCapabilityID);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern string PBObjLib.IDualSymbol_v3_015.GetTagName([In] int lTagNumber);

        /// <summary>
        /// In-only VARIANTs: a null argument goes across as VT_EMPTY, and changes the callee makes
        /// to the arguments do not come back.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object PBObjLib.IDualSymbol_v3_015._xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v3_015.SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v3_015.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// Short and hidden, as on the plot interfaces, so the -32768..32767 limit applies here
        /// too.
        /// </summary>
        extern short PBObjLib.IDualSymbol_v3_015._xTop
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short PBObjLib.IDualSymbol_v3_015._xLeft
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short PBObjLib.IDualSymbol_v3_015._xHeight
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short PBObjLib.IDualSymbol_v3_015._xWidth
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool PBObjLib.IDualSymbol_v3_015.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns null if the object gives no MultiState pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState PBObjLib.IDualSymbol_v3_015.GetMultiState();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object PBObjLib.IDualSymbol_v3_015.SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v3_015.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v3_015.DefineMSProperties();

        /// <summary>
        /// Out VARIANTs, as in the public GetValue.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object PBObjLib.IDualSymbol_v3_015.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// Short rotation through the symbol interface; no range check on the managed side.
        /// </summary>
        extern short PBObjLib.IDualSymbol_v3_015.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool PBObjLib.IDualSymbol_v3_015.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool PBObjLib.IDualSymbol_v3_015.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool PBObjLib.IDualSymbol_v3_015.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState PBObjLib.IDualSymbol_v3_015.CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// The pbFlipType value is passed by value as its number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v3_015.Flip([In] PBObjLib.pbFlipType FlipType);

        extern string PBObjLib.IDualSymbol_v3_015.TypeModifier
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern PBObjLib.PBNamedValues PBObjLib.IDualSymbol_v3_015.NamedValues
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Layers PBObjLib.IDualSymbol_v3_015.Layers
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Getter only; the interface is fetched from the COM object on each read.
        /// </summary>
        extern PBObjLib.ConnectionPoints PBObjLib.IDualSymbol_v3_015.ConnectionPoints
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The connection and attachment queries are on this symbol interface too, so a generic
        /// host can find whether the plot is linked to other symbols without any plot interface.
        /// </summary>
        extern bool PBObjLib.IDualSymbol_v3_015.IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool PBObjLib.IDualSymbol_v3_015.IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.Connectors PBObjLib.IDualSymbol_v3_015.GetConnectors();

        extern PBObjLib.SymbolAttachments PBObjLib.IDualSymbol_v3_015.SymbolAttachments
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool PBObjLib.IDualSymbol_v3_015.IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Symbol PBObjLib.IDualSymbol_v3_015.AttachedToSymbol
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Symbol PBObjLib.IDualSymbol_v3_015.AttachedToConnector
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returned as untyped IUnknown; the caller's cast queries the COM object and throws
        /// InvalidCastException if the interface is missing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object PBObjLib.IDualSymbol_v3_015.GetPIValue();
        #endregion

        #region IDualSymbol_v2_3 Members

        /// <summary>
        /// Narrower PBObjLib symbol interface. It ends at Flip and lacks the named values, layers,
        /// connection and attachment members of IDualSymbol_v3_015.
        /// </summary>
        extern int PBObjLib.IDualSymbol_v2_3.BackgroundColor
        {
            // Each member in this section repeats a signature declared above. The signature must
            // match the IDualSymbol_v2_3 member exactly, or the explicit implementation does not
            // compile.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int PBObjLib.IDualSymbol_v2_3.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int PBObjLib.IDualSymbol_v2_3.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern PBObjLib.LineStyle PBObjLib.IDualSymbol_v2_3.LineStyle
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Application PBObjLib.IDualSymbol_v2_3.Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object PBObjLib.IDualSymbol_v2_3.Container
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string PBObjLib.IDualSymbol_v2_3.EndTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.IDualFont PBObjLib.IDualSymbol_v2_3.Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string PBObjLib.IDualSymbol_v2_3.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object PBObjLib.IDualSymbol_v2_3.Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only count through the v2_3 interface; each read is a COM call.
        /// </summary>
        extern int PBObjLib.IDualSymbol_v2_3.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string PBObjLib.IDualSymbol_v2_3.StartTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int PBObjLib.IDualSymbol_v2_3.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool PBObjLib.IDualSymbol_v2_3.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The capability answer crosses as VARIANT_BOOL and arrives as true or false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v2_3.GetCapability([In] int lCapabilityID);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern string PBObjLib.IDualSymbol_v2_3.GetTagName([In] int lTagNumber);

        /// <summary>
        /// Hidden but callable; VARIANT arguments are passed in only.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object PBObjLib.IDualSymbol_v2_3._xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// The BSTR argument is allocated for the call and freed afterwards, and the bool carries
        /// the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v2_3.SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v2_3.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// Short-typed, so values outside -32768..32767 cannot be passed through this interface.
        /// </summary>
        extern short PBObjLib.IDualSymbol_v2_3._xTop
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short PBObjLib.IDualSymbol_v2_3._xLeft
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short PBObjLib.IDualSymbol_v2_3._xHeight
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short PBObjLib.IDualSymbol_v2_3._xWidth
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool PBObjLib.IDualSymbol_v2_3.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState PBObjLib.IDualSymbol_v2_3.GetMultiState();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object PBObjLib.IDualSymbol_v2_3.SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v2_3.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v2_3.DefineMSProperties();

        /// <summary>
        /// The out VARIANTs replace whatever the caller's variables held, and VT_EMPTY arrives as
        /// null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object PBObjLib.IDualSymbol_v2_3.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        extern short PBObjLib.IDualSymbol_v2_3.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool PBObjLib.IDualSymbol_v2_3.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool PBObjLib.IDualSymbol_v2_3.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Separate from Enabled and set by its own call.
        /// </summary>
        extern bool PBObjLib.IDualSymbol_v2_3.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The tag name goes in as a BSTR, and the MultiState result is null if the object returns
        /// no pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState PBObjLib.IDualSymbol_v2_3.CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// Last member of the IDualSymbol_v2_3 set. A member added to that interface must also be
        /// declared here, or the class no longer implements it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool PBObjLib.IDualSymbol_v2_3.Flip([In] PBObjLib.pbFlipType FlipType);
        #endregion

        #region EXYPlot_Event Members
        /// <summary>
        /// Each event implements a member of EXYPlot_Event. A handler added with += is called when
        /// the COM object raises that event through its outgoing interface, and -= removes it; each
        /// delegate type fixes the arguments the handler receives.
        /// </summary>
        public virtual extern event EXYPlot_ClickEventHandler Click;
        /// <summary>
        /// BeforeRightClick and BeforeDoubleClick have their own delegate types, separate from
        /// Click's. A handler subscribed to Click is not called for them.
        /// </summary>
        public virtual extern event EXYPlot_BeforeRightClickEventHandler BeforeRightClick;
        public virtual extern event EXYPlot_BeforeDoubleClickEventHandler BeforeDoubleClick;
        /// <summary>
        /// Move has its own delegate type, and subscribing to it attaches nothing to the click or
        /// mouse events.
        /// </summary>
        public virtual extern event EXYPlot_MoveEventHandler Move;
        public virtual extern event EXYPlot_BeforeDeleteEventHandler BeforeDelete;
        public virtual extern event EXYPlot_StateChangedEventHandler StateChanged;
        /// <summary>
        /// MouseOver and MouseOut are two separate events; a handler that needs both enter and
        /// leave must subscribe to each.
        /// </summary>
        public virtual extern event EXYPlot_MouseOverEventHandler MouseOver;
        public virtual extern event EXYPlot_MouseOutEventHandler MouseOut;
        public virtual extern event EXYPlot_ToolTipTextEventHandler ToolTipText;
        /// <summary>
        /// DataUpdate and DataRefresh are distinct events with distinct delegate types, so
        /// subscribing to one does not deliver the other.
        /// </summary>
        public virtual extern event EXYPlot_DataUpdateEventHandler DataUpdate;
        public virtual extern event EXYPlot_DataRefreshEventHandler DataRefresh;
        public virtual extern event EXYPlot_DropCursorEventHandler DropCursor;
        /// <summary>
        /// TimeRangeChange and TimeRangeChangeUTC are separate events with separate delegate types.
        /// A handler that wants both must subscribe to each, and removing one leaves the other
        /// attached.
        /// </summary>
        public virtual extern event EXYPlot_TimeRangeChangeEventHandler TimeRangeChange;
        public virtual extern event EXYPlot_ZoomEventHandler Zoom;
        /// <summary>
        /// TagTimeRangeChange and TagTimeRangeChangeUTC are likewise independent of each other and
        /// of the two TimeRangeChange events.
        /// </summary>
        public virtual extern event EXYPlot_TagTimeRangeChangeEventHandler TagTimeRangeChange;
        public virtual extern event EXYPlot_TimeRangeChangeUTCEventHandler TimeRangeChangeUTC;
        public virtual extern event EXYPlot_TagTimeRangeChangeUTCEventHandler TagTimeRangeChangeUTC;
        /// <summary>
        /// Like every event here, it is virtual and extern: its add and remove accessors have no
        /// managed body, and the runtime supplies them.
        /// </summary>
        public virtual extern event EXYPlot_CursorRemovedEventHandler CursorRemoved;
        #endregion
    }
    #endregion
}
