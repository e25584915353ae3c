/*
 * Wraps a native COM object that holds all the state: constructing CompositeClass makes COM create
 * the object registered under the class GUID, throwing a COMException when none is registered, and
 * each member call is forwarded to that object. Methods appear once as public members with DispIds
 * and again as explicit implementations for IDualComposite_v3_015 and IDualComposite_v2_3.
 * Properties exist only as explicit members of IDualComposite, IDualComposite_v3_015 and
 * IDualComposite_v2_3, so a caller picks the version by casting the wrapper. The public methods
 * serve every matching interface method that is not bound explicitly, which is how
 * IDualComposite's methods are reached. Strings cross as BSTRs, loosely typed values as VARIANTs,
 * and object references as typed interfaces, IDispatch or IUnknown, as each MarshalAs attribute
 * states; a failing HRESULT from any call is thrown as an exception.
 */
namespace PBObjLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Runtime-callable wrapper for the COM coclass with this GUID; the runtime creates and
    /// forwards to the native object, so this class holds no state and no managed code runs in any
    /// member.
    /// </summary>
    [ComImport()]
    [Guid("33657F51-4593-11D1-8F04-00AA00B74348")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CompositeClass : IDualComposite, Composite, IDualComposite_v3_015, IDualComposite_v2_3
    {
        /// <summary>
        /// InternalCall with extern and no body means the runtime routes each call to the COM
        /// object by interface slot; the order and signatures of members must match the registered
        /// type library or calls reach the wrong slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65551)]
        public virtual extern bool GetCapability([In()] int lCapabilityID);

        /// <summary>
        /// Takes a 32-bit tag number and returns the name as a BSTR, which the marshaller copies
        /// into a managed string and frees. Which numbers are accepted is decided natively, and a
        /// failing HRESULT from the call surfaces as a COMException rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65552)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTagName([In()] int lTagNumber);

        /// <summary>
        /// Hidden in the type library, so browsers and IntelliSense built from it do not list it;
        /// it passes the date and status in by value, while GetValue hands them back as out
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65553)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern object _xGetValue(
            [In(), MarshalAs(UnmanagedType.Struct)]
            object vrDate,
            [In(), MarshalAs(UnmanagedType.Struct)]
            object vrStatus);

        /// <summary>
        /// The name crosses as a BSTR marked In, so nothing is copied back into the caller's
        /// string. Passing null sends a null BSTR pointer rather than an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65554)]
        public virtual extern bool SetName(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszName);

        /// <summary>
        /// Both bounds travel as separate BSTRs in one call, so a caller cannot move one end of the
        /// range without sending the other again. The text format each string must follow is parsed
        /// natively, not in this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65555)]
        public virtual extern bool SetTimeRange(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszStartTime,
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszEndTime);

        /// <summary>
        /// Returns the MultiState interface already typed, so its members can be called without a
        /// cast. A null interface pointer from the native side arrives as null, so check the result
        /// before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65556)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MultiState GetMultiState();

        /// <summary>
        /// The argument and result are raw IDispatch pointers typed as object, so nothing here
        /// checks that the argument is a multi-state object before the native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65557)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object SetMultiState(
            [MarshalAs(UnmanagedType.IDispatch)]
            [In()] object idisp);

        /// <summary>
        /// Returns a bool success flag in place of an exception, like the other mutators here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65558)]
        public virtual extern bool MakeStatic();

        /// <summary>
        /// Takes no arguments and reports only a bool. As with every member here, a failing HRESULT
        /// is thrown as a COMException, which is separate from a false result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65559)]
        public virtual extern bool DefineMSProperties();

        /// <summary>
        /// The value itself is returned while its timestamp and status come back through the out
        /// parameters; all three are VARIANTs, so callers must cast each one to its runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65560)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValue(
            [MarshalAs(UnmanagedType.Struct)]
            out object vrDate,
            [MarshalAs(UnmanagedType.Struct)]
            out object vrStatus);

        /// <summary>
        /// The tag name is passed as a BSTR; the returned multi-state object is a new COM reference
        /// owned by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65563)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MultiState CreateMultiState(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string TagName);

        /// <summary>
        /// The flip direction is an enum value passed through as an integer, so casting an
        /// undefined number to pbFlipType still reaches the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65564)]
        public virtual extern bool Flip([In()] pbFlipType FlipType);

        /// <summary>
        /// Returns the typed Connectors interface, so its members can be called early-bound. It is
        /// the only connector accessor declared as a method, next to the IsAttachedToConnector,
        /// IsConnected and AttachedToConnector properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65571)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Connectors GetConnectors();

        /// <summary>
        /// Returned as a bare IUnknown, so callers must cast or query for the interface they
        /// expect; no early-bound type is given here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65576)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetPIValue();

        /// <summary>
        /// Properties appear only as explicit interface members, so they are reached by casting
        /// first, for example ((IDualComposite)composite).BackgroundColor. The class exposes none
        /// of them by name.
        /// </summary>
        extern int IDualComposite.BackgroundColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            // On a setter, [param: In()] and, on string properties, [param: MarshalAs] apply to
            // the implicit value parameter, which is the only place these attributes can be
            // attached for a property setter.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// No range check happens before the int reaches the native object, so any 32-bit value,
        /// negative ones included, is passed through as it is.
        /// </summary>
        extern int IDualComposite.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern int IDualComposite.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern LineStyle IDualComposite.LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The returned Application wrapper keeps a native reference alive until it is
        /// garbage-collected or released with Marshal.ReleaseComObject, even after the caller stops
        /// using it.
        /// </summary>
        extern Application IDualComposite.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// To use the result, a caller can make late-bound IDispatch calls through dynamic, or cast
        /// it to a known interface. The cast queries the native object and throws
        /// InvalidCastException if that interface is not supported.
        /// </summary>
        extern object IDualComposite.Container
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern string IDualComposite.EndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern IDualFont IDualComposite.Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Every read goes back to the native object, because this wrapper caches nothing. The text
        /// returned is whatever the native side stored after the last SetName or setter call.
        /// </summary>
        extern string IDualComposite.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualComposite.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern int IDualComposite.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualComposite.StartTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Comes back as a bare int rather than an enum, so callers compare it against numbers
        /// defined by the native library.
        /// </summary>
        extern int IDualComposite.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A plain bool read; this wrapper keeps no flag of its own, so the value reflects the
        /// native object at the moment of the call.
        /// </summary>
        extern bool IDualComposite.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Assigning from an int needs an explicit (short) cast. In an unchecked context 40000
        /// becomes 40000 - 65536 = -25536 before the call, so the native object receives a negative
        /// position.
        /// </summary>
        extern short IDualComposite._xTop
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern short IDualComposite._xLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Height and width are shorts like the position pair, so 32767 is the largest size these
        /// members can send, in whatever unit the native object uses.
        /// </summary>
        extern short IDualComposite._xHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern short IDualComposite._xWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The wrapper does not read the flag back after setting it, so a caller that needs to know
        /// whether the native object kept the change must read the getter again.
        /// </summary>
        extern bool IDualComposite.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Because the indexer is an explicit member, composite[x] does not compile on the class
        /// itself; cast first, as in ((IDualComposite)composite)[arg]. The argument is a VARIANT,
        /// so numbers and strings both compile, and what it selects is decided natively.
        /// </summary>
        extern object IDualComposite.this[
                [In(), Optional(), MarshalAs(UnmanagedType.Struct)]
            object vArg]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        /// <summary>
        /// Returns the typed GroupedSymbols interface. Holding the returned wrapper keeps a COM
        /// reference alive until it is released or collected.
        /// </summary>
        extern GroupedSymbols IDualComposite.GroupedSymbols
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Takes a short like the position members, so an int value must be cast. In a checked
        /// context, a value outside -32768 to 32767 throws OverflowException at the cast, before
        /// any native call.
        /// </summary>
        extern short IDualComposite.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Visible and Enabled are separate native flags with separate calls. This wrapper never
        /// sets one when the other is assigned; any link between them is native.
        /// </summary>
        extern bool IDualComposite.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern bool IDualComposite.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern bool IDualComposite.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Both accessors marshal as BSTR. A null assigned to the setter goes across as a null
        /// BSTR, and the getter yields null when the native side hands back a null BSTR.
        /// </summary>
        extern string IDualComposite.TypeModifier
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only typed collection; entries change through the returned PBNamedValues object,
        /// since no setter is declared for this property.
        /// </summary>
        extern PBNamedValues IDualComposite.NamedValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Layers IDualComposite.Layers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern ConnectionPoints IDualComposite.ConnectionPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern bool IDualComposite.IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IsConnected and IsAttachedToConnector are two distinct native reads. Nothing here
        /// derives one from the other, so code that needs both must read both.
        /// </summary>
        extern bool IDualComposite.IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern SymbolAttachments IDualComposite.SymbolAttachments
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern bool IDualComposite.IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Typed as Symbol; when nothing is attached, what comes back is decided natively, and a
        /// null interface pointer arrives as null.
        /// </summary>
        extern Symbol IDualComposite.AttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Declared with the same Symbol type as AttachedToSymbol, so whatever connector object
        /// comes back is used through the Symbol interface unless the caller casts it further.
        /// </summary>
        extern Symbol IDualComposite.AttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Colours cross as plain 32-bit integers; how they are packed is up to the native object.
        /// </summary>
        extern int IDualComposite_v3_015.BackgroundColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Each versioned interface has its own explicit FillColor, so a call goes through
        /// whichever interface the caller cast to. All three reach the same native object behind
        /// this wrapper.
        /// </summary>
        extern int IDualComposite_v3_015.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern int IDualComposite_v3_015.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Read-only: style changes go through the returned LineStyle object, not by assigning a
        /// new one.
        /// </summary>
        extern LineStyle IDualComposite_v3_015.LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Application IDualComposite_v3_015.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Container and Parent come back as IDispatch pointers typed as object, so their concrete
        /// type is known only at run time.
        /// </summary>
        extern object IDualComposite_v3_015.Container
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// StartTime and EndTime can only be read; they change only through SetTimeRange, which
        /// sets both at once.
        /// </summary>
        extern string IDualComposite_v3_015.EndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern IDualFont IDualComposite_v3_015.Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The Name setter and SetName reach the same object; only SetName reports success through
        /// its result.
        /// </summary>
        extern string IDualComposite_v3_015.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualComposite_v3_015.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only count reported by the native object; no setter exists to change it here.
        /// </summary>
        extern int IDualComposite_v3_015.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualComposite_v3_015.StartTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IDualComposite_v3_015.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualComposite_v3_015.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Explicit twin of the public GetCapability. Calls made through an IDualComposite_v3_015
        /// reference land here instead of on the public method, and this member carries no DispId
        /// attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v3_015.GetCapability([In()] int lCapabilityID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualComposite_v3_015.GetTagName([In()] int lTagNumber);

        /// <summary>
        /// Date and status are in-only VARIANTs, so changes the native side makes to them are not
        /// copied back. Use GetValue to receive them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern object IDualComposite_v3_015._xGetValue(
            [In(), MarshalAs(UnmanagedType.Struct)]
            object vrDate,
            [In(), MarshalAs(UnmanagedType.Struct)]
            object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v3_015.SetName(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v3_015.SetTimeRange(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszStartTime,
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszEndTime);

        /// <summary>
        /// Hidden 16-bit position and size accessors; values outside the short range cannot be
        /// passed, and larger coordinates must use members not declared in these interfaces.
        /// </summary>
        extern short IDualComposite_v3_015._xTop
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern short IDualComposite_v3_015._xLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern short IDualComposite_v3_015._xHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern short IDualComposite_v3_015._xWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern bool IDualComposite_v3_015.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Hidden default indexer; the argument is optional, so omitting it sends a missing-value
        /// VARIANT, and the result is an IDispatch pointer.
        /// </summary>
        extern object IDualComposite_v3_015.this[
                [In(), Optional(), MarshalAs(UnmanagedType.Struct)]
            object vArg]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualComposite_v3_015.GetMultiState();

        /// <summary>
        /// Returns the IDispatch the native side hands back, typed as object and not cast to
        /// MultiState here. A caller must cast it, which queries the native object for that
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualComposite_v3_015.SetMultiState(
            [MarshalAs(UnmanagedType.IDispatch)]
            [In()] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v3_015.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v3_015.DefineMSProperties();

        /// <summary>
        /// The out parameters are assigned on return even when the native side leaves a VARIANT
        /// empty; an empty VARIANT becomes null, so check both before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualComposite_v3_015.GetValue(
            [MarshalAs(UnmanagedType.Struct)]
            out object vrDate,
            [MarshalAs(UnmanagedType.Struct)]
            out object vrStatus);

        extern GroupedSymbols IDualComposite_v3_015.GroupedSymbols
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Rotation is a 16-bit value; the unit and allowed range are set by the native object.
        /// </summary>
        extern short IDualComposite_v3_015.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern bool IDualComposite_v3_015.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern bool IDualComposite_v3_015.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Settable flag on the native object; any effect on scripts is up to that object.
        /// </summary>
        extern bool IDualComposite_v3_015.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Unlike GetMultiState, which takes no argument, this call sends a tag name. A null name
        /// goes across as a null BSTR pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualComposite_v3_015.CreateMultiState(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string TagName);

        /// <summary>
        /// Reached only through an IDualComposite_v3_015 reference; calling Flip on the class
        /// itself goes to the public Flip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v3_015.Flip([In()] pbFlipType FlipType);

        /// <summary>
        /// Free-form BSTR property; what values mean is decided on the native side.
        /// </summary>
        extern string IDualComposite_v3_015.TypeModifier
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern PBNamedValues IDualComposite_v3_015.NamedValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Layers IDualComposite_v3_015.Layers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern ConnectionPoints IDualComposite_v3_015.ConnectionPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// These attachment flags are read-only and reflect native state at the time they are read;
        /// they may change between calls.
        /// </summary>
        extern bool IDualComposite_v3_015.IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualComposite_v3_015.IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Explicit twin of the public GetConnectors; both return the typed Connectors interface,
        /// so results from either need no cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Connectors IDualComposite_v3_015.GetConnectors();

        /// <summary>
        /// Returns a live collection object, not a snapshot.
        /// </summary>
        extern SymbolAttachments IDualComposite_v3_015.SymbolAttachments
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern bool IDualComposite_v3_015.IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern Symbol IDualComposite_v3_015.AttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Symbol IDualComposite_v3_015.AttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The object is marshalled from IUnknown. Calling Marshal.ReleaseComObject on it drops the
        /// native reference before the garbage collector would.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        extern object IDualComposite_v3_015.GetPIValue();

        /// <summary>
        /// This older interface repeats the members of IDualComposite_v3_015 up to Flip but lacks
        /// TypeModifier, NamedValues, Layers, connection and attachment members, and GetPIValue;
        /// code bound only to it cannot reach those.
        /// </summary>
        extern int IDualComposite_v2_3.BackgroundColor
        {
            // Casting the wrapper to IDualComposite_v2_3 asks the native object for that
            // interface. If the registered object does not support it, the cast throws
            // InvalidCastException before any member here runs.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern int IDualComposite_v2_3.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern int IDualComposite_v2_3.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern LineStyle IDualComposite_v2_3.LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Application IDualComposite_v2_3.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern object IDualComposite_v2_3.Container
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern string IDualComposite_v2_3.EndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern IDualFont IDualComposite_v2_3.Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern string IDualComposite_v2_3.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualComposite_v2_3.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern int IDualComposite_v2_3.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualComposite_v2_3.StartTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IDualComposite_v2_3.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualComposite_v2_3.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The capability id is a plain int with no enum, so callers pass numbers that the native
        /// library defines, and the native side answers for any id it does not support.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v2_3.GetCapability([In()] int lCapabilityID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualComposite_v2_3.GetTagName([In()] int lTagNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern object IDualComposite_v2_3._xGetValue(
            [In(), MarshalAs(UnmanagedType.Struct)]
            object vrDate,
            [In(), MarshalAs(UnmanagedType.Struct)]
            object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v2_3.SetName(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszName);

        /// <summary>
        /// Same two-string contract as the other versions. After the call, StartTime and EndTime on
        /// any of the three interfaces read from the same native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v2_3.SetTimeRange(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszStartTime,
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string lpszEndTime);

        /// <summary>
        /// As with the other interface, these hidden position and size members are limited to the
        /// 16-bit short range.
        /// </summary>
        extern short IDualComposite_v2_3._xTop
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern short IDualComposite_v2_3._xLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern short IDualComposite_v2_3._xHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern short IDualComposite_v2_3._xWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In()]
            set;
        }

        extern bool IDualComposite_v2_3.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Hidden indexer with the same VARIANT argument as the other two versions. It is explicit,
        /// so it can only be reached through an IDualComposite_v2_3 reference.
        /// </summary>
        extern object IDualComposite_v2_3.this[
                [In(), Optional(), MarshalAs(UnmanagedType.Struct)]
            object vArg]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualComposite_v2_3.GetMultiState();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualComposite_v2_3.SetMultiState(
            [MarshalAs(UnmanagedType.IDispatch)]
            [In()] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v2_3.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v2_3.DefineMSProperties();

        /// <summary>
        /// C# requires the caller to declare both out variables, for example GetValue(out object
        /// date, out object status). Each comes back as a boxed value whose runtime type the native
        /// side chose.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualComposite_v2_3.GetValue(
            [MarshalAs(UnmanagedType.Struct)]
            out object vrDate,
            [MarshalAs(UnmanagedType.Struct)]
            out object vrStatus);

        extern GroupedSymbols IDualComposite_v2_3.GroupedSymbols
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern short IDualComposite_v2_3.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern bool IDualComposite_v2_3.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern bool IDualComposite_v2_3.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        extern bool IDualComposite_v2_3.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Same single-BSTR signature as the other versions, so a caller bound only to
        /// IDualComposite_v2_3 can create multi-state objects without casting to a newer interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualComposite_v2_3.CreateMultiState(
            [MarshalAs(UnmanagedType.BStr)]
            [In()] string TagName);

        /// <summary>
        /// Last member of this interface; members must keep this order to stay aligned with the
        /// native vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualComposite_v2_3.Flip([In()] pbFlipType FlipType);
    }
}
