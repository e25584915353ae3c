/*
 * Wraps a COM coclass so managed code can create and drive it. Every member is extern with
 * InternalCall, so no managed body runs: the runtime forwards each call to the COM object, passing
 * strings as BSTRs and object arguments as VARIANTs, and wrapping returned interface pointers in
 * runtime-callable wrappers. Most operations appear more than once: as public virtual members
 * tagged with dispatch IDs, and as explicit implementations of IDualSymbol, IDualSymbol_v3_2,
 * IDualSymbol_v3_015 and IDualSymbol_v2_3. A caller's static type therefore decides which COM
 * interface receives a call. Properties such as StartTime, EndTime, Application, PtCount, Enabled
 * and TypeModifier have no public member and are reached only through an interface cast.
 */
namespace PBObjLib {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComImport makes this a wrapper over an existing COM class rather than a managed
    /// implementation. Constructing it with new makes the runtime create the COM object whose class
    /// ID is given by the Guid attribute below. That class ID must be registered on the machine, or
    /// construction throws a COMException.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("3B810F7E-F689-11CF-9E3D-00AA003DE8D7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SymbolClass : IDualSymbol, Symbol, IDualSymbol_v3_2, IDualSymbol_v3_015, IDualSymbol_v2_3 {
        /// <summary>
        /// The runtime supplies the body and forwards the call to the COM object; the DispId is the
        /// member's identity under IDispatch late binding. 65551 is 0x1000F, the same numbering as
        /// the hex IDs on the public properties further down. The capability ID crosses as a 32-bit
        /// int and the answer returns as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65551)]
        public virtual extern bool GetCapability([In] int lCapabilityID);
        /// <summary>
        /// The returned BSTR is copied into a managed string and its native buffer is freed by the
        /// marshaler. The meaning and valid range of the int argument are decided on the COM side,
        /// not checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65552)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTagName([In] int lTagNumber);
        /// <summary>
        /// FHidden hides this from type-library browsers. Both arguments are [In] VARIANTs, so
        /// changes the callee makes to them are not copied back to the caller. GetValue below
        /// returns date and status through out parameters instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65553)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object _xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);
        /// <summary>
        /// The name goes across as a BSTR allocated for the duration of the call. The bool is
        /// whatever the COM side returns; nothing here validates the name first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65554)]
        public virtual extern bool SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);
        /// <summary>
        /// Start and end travel as two separate BSTRs in that order, and their format is not
        /// checked here. Together with SetUTCTimeRange, these are the only members in the class
        /// that write time values; StartTime and EndTime are read-only everywhere they appear.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65555)]
        public virtual extern bool SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// Returns a typed MultiState wrapper. The wrapper holds a COM reference until it is
        /// garbage-collected or passed to Marshal.ReleaseComObject. A null interface pointer from
        /// COM arrives as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65556)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MultiState GetMultiState();
        /// <summary>
        /// Both the argument and the result cross as IDispatch pointers, so whatever is passed in
        /// must be exposable through IDispatch. The result is an untyped object that callers cast
        /// to the interface they need; an unsupported cast throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65557)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);
        /// <summary>
        /// Takes no arguments; the bool result comes straight from the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65558)]
        public virtual extern bool MakeStatic();
        /// <summary>
        /// Same shape as MakeStatic: no arguments, a bool returned from COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65559)]
        public virtual extern bool DefineMSProperties();
        /// <summary>
        /// One round trip yields three results: the value as the returned VARIANT, plus vrDate and
        /// vrStatus through out VARIANTs. Because they are out parameters, nothing the caller puts
        /// in them reaches the call, unlike the [In] arguments of _xGetValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65560)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        /// <summary>
        /// Takes the tag name as a BSTR and returns a typed MultiState wrapper, whereas
        /// SetMultiState works with untyped IDispatch objects. 65563 is 0x1001B.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65563)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MultiState CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// The enum crosses as its underlying integer, so a pbFlipType value outside its defined
        /// members is passed through unchecked. The COM side decides what happens with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65564)]
        public virtual extern bool Flip([In] pbFlipType FlipType);
        /// <summary>
        /// A method rather than a property, returning a Connectors wrapper; 65571 is 0x10023.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65571)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Connectors GetConnectors();
        /// <summary>
        /// Marshalled as IUnknown, so the result is an untyped object. Casting it to an interface
        /// makes the runtime call QueryInterface, and a cast to an interface the object lacks
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65576)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetPIValue();
        /// <summary>
        /// Takes the range as two doubles instead of strings. 65579 is 0x1002B, just after 0x10029
        /// and 0x1002A used by UTCStartTime and UTCEndTime, which read the values back as doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65579)]
        public virtual extern bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);

        /// <summary>
        /// Explicit implementations begin here; each is reached only when the object is held as
        /// that interface type. The runtime obtains that COM interface from the object with
        /// QueryInterface, so a COM object lacking it makes the cast throw. Application has no
        /// public member, so a cast like this is the only way to read it.
        /// </summary>
        extern Application IDualSymbol.Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Marshalled as IDispatch and returned as a plain object; like Parent, it must be cast
        /// before its members can be called without late binding.
        /// </summary>
        extern object IDualSymbol.Container {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only string, converted from a BSTR on each get.
        /// </summary>
        extern string IDualSymbol.EndTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only int with no public counterpart, so it is reachable only through one of the
        /// interface casts.
        /// </summary>
        extern int IDualSymbol.PtCount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only like EndTime; each call fetches a fresh string from the COM side.
        /// </summary>
        extern string IDualSymbol.StartTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A hidden short coordinate with get and set. A short spans -32768 to 32767, so a value
        /// such as 40000 cannot be written through it, while the int Top of IDualSymbol_v3_2 and of
        /// the public class can carry it.
        /// </summary>
        extern short IDualSymbol._xTop {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualSymbol._xLeft {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// Height and width follow the same hidden short pattern as _xTop and _xLeft, with the same
        /// -32768 to 32767 limit.
        /// </summary>
        extern short IDualSymbol._xHeight {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualSymbol._xWidth {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read/write bool with no public Enabled property, so toggling it requires a cast to
        /// IDualSymbol, IDualSymbol_v3_2, IDualSymbol_v3_015 or IDualSymbol_v2_3.
        /// </summary>
        extern bool IDualSymbol.Enabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The setter passes the string as a BSTR, and a null string reaches COM as a null BSTR. No
        /// public TypeModifier exists, so both directions need an interface cast.
        /// </summary>
        extern string IDualSymbol.TypeModifier {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This and the next two flags are read-only bools, paired with AttachedToSymbol and
        /// AttachedToConnector, which return the related Symbol objects.
        /// </summary>
        extern bool IDualSymbol.IsAttachedToConnector {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualSymbol.IsConnected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualSymbol.IsAttachedToSymbol {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns a Symbol wrapper; a null interface pointer from COM arrives as null, so test the
        /// result before calling through it.
        /// </summary>
        extern Symbol IDualSymbol.AttachedToSymbol {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Typed as Symbol rather than a connector type, with the same null and wrapper lifetime
        /// rules as AttachedToSymbol.
        /// </summary>
        extern Symbol IDualSymbol.AttachedToConnector {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IDualSymbol_v3_2 block: the widest of the explicit sets. It repeats the public members
        /// and adds int Top, Left, Height and Width beside the hidden short coordinates. Colors are
        /// plain ints whose encoding is decided on the COM side.
        /// </summary>
        extern int IDualSymbol_v3_2.BackgroundColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern int IDualSymbol_v3_2.FillColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern int IDualSymbol_v3_2.LineColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-only: the LineStyle object can be fetched but not replaced through this member.
        /// </summary>
        extern LineStyle IDualSymbol_v3_2.LineStyle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern Application IDualSymbol_v3_2.Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern object IDualSymbol_v3_2.Container {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        extern string IDualSymbol_v3_2.EndTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Returns the font as an IDualFont wrapper, with the same reference lifetime as other
        /// interface results.
        /// </summary>
        extern IDualFont IDualSymbol_v3_2.Font {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// A Name setter and SetName both exist; they are separate COM entry points, and only
        /// SetName returns a bool.
        /// </summary>
        extern string IDualSymbol_v3_2.Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Returned through IDispatch as an untyped object, like Container.
        /// </summary>
        extern object IDualSymbol_v3_2.Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        extern int IDualSymbol_v3_2.PtCount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern string IDualSymbol_v3_2.StartTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Read-only int; the values it can take are defined on the COM side.
        /// </summary>
        extern int IDualSymbol_v3_2.Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern bool IDualSymbol_v3_2.IsMultiState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// These explicit methods carry no DispId; under late binding the IDs declared by the
        /// interface itself apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_2.GetCapability([In] int lCapabilityID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualSymbol_v3_2.GetTagName([In] int lTagNumber);
        /// <summary>
        /// Hidden [In] form again; nothing written to the arguments comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualSymbol_v3_2._xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_2.SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_2.SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// Here the short _xTop coexists with the int Top further down; they are distinct COM entry
        /// points, so code can use either.
        /// </summary>
        extern short IDualSymbol_v3_2._xTop {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v3_2._xLeft {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v3_2._xHeight {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v3_2._xWidth {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read/write bool; the public Selected uses the negative dispatch ID -2147397628.
        /// </summary>
        extern bool IDualSymbol_v3_2.Selected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Typed MultiState result, as with the public GetMultiState.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualSymbol_v3_2.GetMultiState();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualSymbol_v3_2.SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_2.MakeStatic();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_2.DefineMSProperties();
        /// <summary>
        /// Out form: vrDate and vrStatus are filled by the callee, not read from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualSymbol_v3_2.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        /// <summary>
        /// Short range, -32768 to 32767; the units are not defined in this class.
        /// </summary>
        extern short IDualSymbol_v3_2.Rotation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v3_2.Visible {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Enabled again, this time for callers holding IDualSymbol_v3_2.
        /// </summary>
        extern bool IDualSymbol_v3_2.Enabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v3_2.EnableScript {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualSymbol_v3_2.CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_2.Flip([In] pbFlipType FlipType);
        extern string IDualSymbol_v3_2.TypeModifier {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Read-only collection-style getters: NamedValues, Layers and ConnectionPoints each return
        /// an interface wrapper with the usual COM reference lifetime.
        /// </summary>
        extern PBNamedValues IDualSymbol_v3_2.NamedValues {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern Layers IDualSymbol_v3_2.Layers {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern ConnectionPoints IDualSymbol_v3_2.ConnectionPoints {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern bool IDualSymbol_v3_2.IsAttachedToConnector {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern bool IDualSymbol_v3_2.IsConnected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Connectors IDualSymbol_v3_2.GetConnectors();
        /// <summary>
        /// Returns a SymbolAttachments wrapper, listed beside the connector and attachment flags of
        /// this interface.
        /// </summary>
        extern SymbolAttachments IDualSymbol_v3_2.SymbolAttachments {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern bool IDualSymbol_v3_2.IsAttachedToSymbol {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern Symbol IDualSymbol_v3_2.AttachedToSymbol {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern Symbol IDualSymbol_v3_2.AttachedToConnector {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Untyped IUnknown result, so obtain interfaces from it by casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        extern object IDualSymbol_v3_2.GetPIValue();
        /// <summary>
        /// Among the explicit interfaces only IDualSymbol_v3_2 has int coordinates, so values past
        /// the 32767 short limit need this interface or the public Top.
        /// </summary>
        extern int IDualSymbol_v3_2.Top {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern int IDualSymbol_v3_2.Left {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern int IDualSymbol_v3_2.Height {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Last of the int coordinate quartet; Width pairs with Height as an int.
        /// </summary>
        extern int IDualSymbol_v3_2.Width {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// IDualSymbol_v3_015 block: the same members as IDualSymbol_v3_2 except the int Top, Left,
        /// Height and Width. Through this interface coordinates can be reached only via the short
        /// _x properties.
        /// </summary>
        extern int IDualSymbol_v3_015.BackgroundColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern int IDualSymbol_v3_015.FillColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern int IDualSymbol_v3_015.LineColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern LineStyle IDualSymbol_v3_015.LineStyle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern Application IDualSymbol_v3_015.Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern object IDualSymbol_v3_015.Container {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        extern string IDualSymbol_v3_015.EndTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern IDualFont IDualSymbol_v3_015.Font {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern string IDualSymbol_v3_015.Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        extern object IDualSymbol_v3_015.Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        extern int IDualSymbol_v3_015.PtCount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern string IDualSymbol_v3_015.StartTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern int IDualSymbol_v3_015.Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern bool IDualSymbol_v3_015.IsMultiState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Same capability query as the public GetCapability, reached through this interface's
        /// vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_015.GetCapability([In] int lCapabilityID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualSymbol_v3_015.GetTagName([In] int lTagNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualSymbol_v3_015._xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_015.SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_015.SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// Short hidden coordinates are the only position and size members in this interface.
        /// </summary>
        extern short IDualSymbol_v3_015._xTop {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v3_015._xLeft {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v3_015._xHeight {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v3_015._xWidth {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v3_015.Selected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualSymbol_v3_015.GetMultiState();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualSymbol_v3_015.SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_015.MakeStatic();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_015.DefineMSProperties();
        /// <summary>
        /// Out form, identical in marshaling to the other GetValue declarations.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualSymbol_v3_015.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        extern short IDualSymbol_v3_015.Rotation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v3_015.Visible {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v3_015.Enabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v3_015.EnableScript {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualSymbol_v3_015.CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v3_015.Flip([In] pbFlipType FlipType);
        extern string IDualSymbol_v3_015.TypeModifier {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        extern PBNamedValues IDualSymbol_v3_015.NamedValues {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern Layers IDualSymbol_v3_015.Layers {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern ConnectionPoints IDualSymbol_v3_015.ConnectionPoints {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern bool IDualSymbol_v3_015.IsAttachedToConnector {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern bool IDualSymbol_v3_015.IsConnected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Connectors IDualSymbol_v3_015.GetConnectors();
        extern SymbolAttachments IDualSymbol_v3_015.SymbolAttachments {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern bool IDualSymbol_v3_015.IsAttachedToSymbol {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern Symbol IDualSymbol_v3_015.AttachedToSymbol {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern Symbol IDualSymbol_v3_015.AttachedToConnector {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        extern object IDualSymbol_v3_015.GetPIValue();

        /// <summary>
        /// IDualSymbol_v2_3 block: its explicit members stop at Flip. There are none for
        /// TypeModifier, NamedValues, Layers, ConnectionPoints, the connector and attachment
        /// members, GetConnectors, GetPIValue or the int coordinates.
        /// </summary>
        extern int IDualSymbol_v2_3.BackgroundColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern int IDualSymbol_v2_3.FillColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern int IDualSymbol_v2_3.LineColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern LineStyle IDualSymbol_v2_3.LineStyle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern Application IDualSymbol_v2_3.Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern object IDualSymbol_v2_3.Container {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        extern string IDualSymbol_v2_3.EndTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern IDualFont IDualSymbol_v2_3.Font {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern string IDualSymbol_v2_3.Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        extern object IDualSymbol_v2_3.Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        extern int IDualSymbol_v2_3.PtCount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern string IDualSymbol_v2_3.StartTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern int IDualSymbol_v2_3.Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern bool IDualSymbol_v2_3.IsMultiState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Capability query through the IDualSymbol_v2_3 vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v2_3.GetCapability([In] int lCapabilityID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualSymbol_v2_3.GetTagName([In] int lTagNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualSymbol_v2_3._xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v2_3.SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v2_3.SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// Again only short hidden coordinates, limited to -32768 to 32767.
        /// </summary>
        extern short IDualSymbol_v2_3._xTop {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v2_3._xLeft {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v2_3._xHeight {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern short IDualSymbol_v2_3._xWidth {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v2_3.Selected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualSymbol_v2_3.GetMultiState();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualSymbol_v2_3.SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v2_3.MakeStatic();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v2_3.DefineMSProperties();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualSymbol_v2_3.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
        extern short IDualSymbol_v2_3.Rotation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v2_3.Visible {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v2_3.Enabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        extern bool IDualSymbol_v2_3.EnableScript {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern MultiState IDualSymbol_v2_3.CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);
        /// <summary>
        /// Last explicit implementation; the public properties that follow are also the implicit
        /// targets for matching interface members that lack an explicit one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualSymbol_v2_3.Flip([In] pbFlipType FlipType);

        /// <summary>
        /// Hex dispatch IDs share the numbering of the decimal ones above: 0x10001 is 65537.
        /// BackgroundColor, FillColor and LineColor take 0x10001 to 0x10003 consecutively.
        /// </summary>
        [DispId(0x10001)]
        public virtual extern int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x10002)]
        public virtual extern int FillColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x10003)]
        public virtual extern int LineColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x10004)]
        public virtual extern LineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// The IDs 0x10005 to 0x10007 between LineStyle and Font are not used anywhere in this
        /// class, so the numbering is not contiguous.
        /// </summary>
        [DispId(0x10008)]
        public virtual extern IDualFont Font { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// The setter has no MarshalAs, but a string argument to a COM call is marshaled as a BSTR
        /// by default, matching the getter's explicit BStr.
        /// </summary>
        [DispId(0x10009)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1000a)]
        public virtual extern object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        [DispId(0x1000d)]
        public virtual extern int Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x1000e)]
        public virtual extern bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// A dispatch ID with the high bit set appears as a negative int in C#. -2147397628 is
        /// 0x80015004 unsigned; Top, Left, Height and Width use 0x80015000 to 0x80015003.
        /// </summary>
        [DispId(-2147397628)]
        public virtual extern bool Selected { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x10019)]
        public virtual extern short Rotation { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// -2147397626 is 0x80015006; 0x80015005 is not used here.
        /// </summary>
        [DispId(-2147397626)]
        public virtual extern bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1001a)]
        public virtual extern bool EnableScript { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1001e)]
        public virtual extern PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [DispId(0x1001f)]
        public virtual extern Layers Layers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [DispId(0x10020)]
        public virtual extern ConnectionPoints ConnectionPoints { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [DispId(0x10024)]
        public virtual extern SymbolAttachments SymbolAttachments { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Public int coordinate. Unlike the hidden short _xTop, it is usable without a cast and
        /// can hold values beyond 32767.
        /// </summary>
        [DispId(-2147397632)]
        public virtual extern int Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(-2147397631)]
        public virtual extern int Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(-2147397630)]
        public virtual extern int Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Width completes the negative-ID quartet at 0x80015003.
        /// </summary>
        [DispId(-2147397629)]
        public virtual extern int Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Read-only double with ID 0x10029; no explicit interface implementation exists for it. It
        /// is the read side of the numeric range set by SetUTCTimeRange.
        /// </summary>
        [DispId(0x10029)]
        public virtual extern double UTCStartTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Read-only double with ID 0x1002A, the partner of UTCStartTime.
        /// </summary>
        [DispId(0x1002a)]
        public virtual extern double UTCEndTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
