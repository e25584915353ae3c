/*
 * Declares the managed view of a dual COM interface for a drawing symbol. Each property and method
 * has no managed body: InternalCall hands every call to the runtime's COM wrapper, which either
 * calls the interface slot in declaration order or, for late-bound callers, looks the member up by
 * its DispId. Members marked new hide a same-named member inherited through IDualSymbol_v3_2, so
 * code holding an IDualSymbol reference binds to the declaration here. The 65537-based DispIds,
 * written in decimal for properties and in hex for methods, form one sequence from 65537 (0x10001)
 * to 65579 (0x1002b), and each number in it is used once. Time, value and multi-state members come
 * in related groups, for example StartTime and EndTime with SetTimeRange, or IsMultiState with
 * GetMultiState and CreateMultiState.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// The members here repeat ones already in the v2 interfaces, because COM interop builds each
    /// interface's slots only from its own declarations. Their order and DISPIDs must stay as they
    /// are to match the server.
    /// </summary>
    [ComImport, Guid("64F2E871-99CE-4A52-9648-42C9DCA7856B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualSymbol : IDualSymbol_v3_2
    {
        #region Properties

        /// <summary>
        /// Цвет фона объекта.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65537)]
        int BackgroundColor
        {
            // The getter and the setter each repeat the property's DispId because late-bound
            // callers reach each accessor by that number, so all three must stay equal when the
            // property is edited.
            [System.Runtime.InteropServices.DispId(65537)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute on the setter's value marks it as flowing only from caller to host.
            // The int is passed by value, so the caller's variable is never written back.
            [System.Runtime.InteropServices.DispId(65537)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Цвет заливки объекта.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65538)]
        int FillColor
        {
            // FillColor follows the same pattern as BackgroundColor: one DispId on the property
            // and both accessors, with the value passed as a plain int.
            [System.Runtime.InteropServices.DispId(65538)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(65538)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Each DispId here must match the number the host type library gives the member. A call by
        /// name through IDispatch resolves to this number, so a changed value reaches a different
        /// member or fails at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65539)]
        int LineColor
        {
            [System.Runtime.InteropServices.DispId(65539)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(65539)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// LineStyle is read-only here, so line settings are changed through the returned object
        /// rather than by assigning a new one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65540)]
        LineStyle LineStyle
        {
            // MarshalAs Interface makes the getter return a COM interface pointer, which the
            // runtime wraps so it can be used as LineStyle. No setter is declared, so there is no
            // way to replace the object through this interface.
            [System.Runtime.InteropServices.DispId(65540)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The new modifier hides the Application inherited from the base interfaces. A call
        /// through IDualSymbol uses this slot and DispId 65541, while a call through a base
        /// interface reference uses that interface's own declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65541)]
        new Application Application
        {
            [System.Runtime.InteropServices.DispId(65541)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Container, like Parent, comes back as an IDispatch pointer typed object. Callers either
        /// use it late-bound or cast it to a concrete interface after checking what it is.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65542)]
        new object Container
        {
            [System.Runtime.InteropServices.DispId(65542)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// EndTime is read-only and returned as a BSTR. To change it, call SetTimeRange with
        /// strings or SetUTCTimeRange with doubles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65543)]
        new string EndTime
        {
            [System.Runtime.InteropServices.DispId(65543)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Font has only a getter as well, so font changes go through the returned IDualFont.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65544)]
        IDualFont Font
        {
            [System.Runtime.InteropServices.DispId(65544)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Name crosses as a BSTR in both directions, and the setter marks its value In-only, so
        /// the host does not hand a changed string back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65545)]
        string Name
        {
            [System.Runtime.InteropServices.DispId(65545)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(65545)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Parent is marshalled as IDispatch and typed object because the container can be a
        /// display or a group symbol. Callers need to test its runtime type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65546)]
        object Parent
        {
            [System.Runtime.InteropServices.DispId(65546)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// PtCount is a read-only int with no setter here. The interface shows no way to change the
        /// count directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65547)]
        new int PtCount
        {
            [System.Runtime.InteropServices.DispId(65547)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// StartTime pairs with EndTime at 65543. Both are read-only strings, and SetTimeRange
        /// takes them in the same start-then-end order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65548)]
        new string StartTime
        {
            [System.Runtime.InteropServices.DispId(65548)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Type returns a plain int rather than pbSYMBOLTYPE, so it is compared against the enum
        /// values after a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65549)]
        int Type
        {
            [System.Runtime.InteropServices.DispId(65549)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// IsMultiState is the read-only flag that goes with GetMultiState, CreateMultiState,
        /// SetMultiState and MakeStatic. Checking it first tells a caller whether GetMultiState has
        /// a state object to return.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65550)]
        bool IsMultiState
        {
            [System.Runtime.InteropServices.DispId(65550)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// _xTop is a 16-bit short next to the int Top. Its DispId, -2147397625, is 7 above Top's
        /// -2147397632. The same gap of 7 holds for _xLeft and _xHeight against Left and Height.
        /// Values written through it must fit in a short.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397625)]
        new short _xTop
        {
            [System.Runtime.InteropServices.DispId(-2147397625)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397625)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        [System.Runtime.InteropServices.DispId(-2147397624)]
        new short _xLeft
        {
            [System.Runtime.InteropServices.DispId(-2147397624)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397624)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        [System.Runtime.InteropServices.DispId(-2147397623)]
        new short _xHeight
        {
            [System.Runtime.InteropServices.DispId(-2147397623)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397623)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// _xWidth breaks the pattern. Its DispId is -2147397616, which is 13 above Width's
        /// -2147397629 rather than 7, so it cannot be worked out from its siblings and must be
        /// copied as written.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397616)]
        new short _xWidth
        {
            [System.Runtime.InteropServices.DispId(-2147397616)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397616)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Selected, Visible, Top, Left, Height and Width use large negative DispIds instead of the
        /// 65537-based ones. They must be kept exactly as written, or these properties stop
        /// resolving.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397628)]
        bool Selected
        {
            [System.Runtime.InteropServices.DispId(-2147397628)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397628)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Rotation is a 16-bit short, so the value written must fit in that range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65561)]
        short Rotation
        {
            // Rotation's 65561 equals 0x10019. It follows GetValue's 0x10018 (65560), so
            // properties and methods draw numbers from one shared sequence. A new member must not
            // reuse any number already taken by either kind.
            [System.Runtime.InteropServices.DispId(65561)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(65561)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        [System.Runtime.InteropServices.DispId(-2147397626)]
        bool Visible
        {
            [System.Runtime.InteropServices.DispId(-2147397626)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397626)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Enabled hides an inherited member of the same name through new. Its DispId, -2147397627,
        /// sits between Selected (-2147397628) and Visible (-2147397626) in the negative range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397627)]
        new bool Enabled
        {
            [System.Runtime.InteropServices.DispId(-2147397627)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397627)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// EnableScript's 65562 equals 0x1001a. The next two numbers, 0x1001b and 0x1001c, belong
        /// to the methods CreateMultiState and Flip, and TypeModifier takes up the sequence again
        /// at 65565.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65562)]
        bool EnableScript
        {
            [System.Runtime.InteropServices.DispId(65562)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(65562)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// TypeModifier is read-write, and both directions cross as BSTR. The setter marks its
        /// string In and BStr, the same way as Name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65565)]
        new string TypeModifier
        {
            [System.Runtime.InteropServices.DispId(65565)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(65565)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// NamedValues, Layers, ConnectionPoints and SymbolAttachments are read-only collections
        /// returned as interface pointers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65566)]
        PBNamedValues NamedValues
        {
            [System.Runtime.InteropServices.DispId(65566)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Layers returns an interface pointer through a getter only, so layer changes are made on
        /// the returned collection object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65567)]
        Layers Layers
        {
            [System.Runtime.InteropServices.DispId(65567)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [System.Runtime.InteropServices.DispId(65568)]
        ConnectionPoints ConnectionPoints
        {
            [System.Runtime.InteropServices.DispId(65568)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// IsAttachedToConnector is a flag. AttachedToConnector, at 65575, returns the Symbol
        /// itself, so a caller can test this flag before reading that property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65569)]
        new bool IsAttachedToConnector
        {
            [System.Runtime.InteropServices.DispId(65569)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(65570)]
        new bool IsConnected
        {
            [System.Runtime.InteropServices.DispId(65570)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// SymbolAttachments' 65572 comes right after GetConnectors' 0x10023 (65571). That is
        /// another point where the property and method numbers interleave.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65572)]
        SymbolAttachments SymbolAttachments
        {
            [System.Runtime.InteropServices.DispId(65572)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [System.Runtime.InteropServices.DispId(65573)]
        new bool IsAttachedToSymbol
        {
            [System.Runtime.InteropServices.DispId(65573)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// AttachedToSymbol returns a Symbol interface pointer and pairs with the
        /// IsAttachedToSymbol flag at 65573. AttachedToConnector also returns the Symbol type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65574)]
        new Symbol AttachedToSymbol
        {
            [System.Runtime.InteropServices.DispId(65574)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [System.Runtime.InteropServices.DispId(65575)]
        new Symbol AttachedToConnector
        {
            [System.Runtime.InteropServices.DispId(65575)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Top, Left, Height and Width are int-sized, while _xTop, _xLeft, _xHeight and _xWidth are
        /// short-sized. Each has its own DispId and slot, so the two sets are separate members as
        /// far as COM dispatch is concerned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397632)]
        int Top
        {
            [System.Runtime.InteropServices.DispId(-2147397632)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397632)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        [System.Runtime.InteropServices.DispId(-2147397631)]
        int Left
        {
            [System.Runtime.InteropServices.DispId(-2147397631)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397631)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        [System.Runtime.InteropServices.DispId(-2147397630)]
        int Height
        {
            [System.Runtime.InteropServices.DispId(-2147397630)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397630)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        [System.Runtime.InteropServices.DispId(-2147397629)]
        int Width
        {
            [System.Runtime.InteropServices.DispId(-2147397629)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(-2147397629)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Results declared bool travel as VARIANT_BOOL under default COM interop marshalling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1000f)]
        bool GetCapability([In] int lCapabilityID);

        /// <summary>
        /// GetTagName takes an int tag number and returns the name as a BSTR, which the runtime
        /// turns into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTagName([In] int lTagNumber);

        /// <summary>
        /// The FHidden TypeLibFunc flag marks this method hidden in type information. It stays
        /// callable and keeps its slot. Both arguments and the result cross as VARIANTs because of
        /// MarshalAs Struct on object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10011), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// SetName takes the new name as an In BSTR and returns a bool. The Name property setter,
        /// at 65545, uses a different DispId and slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10012)]
        bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);

        /// <summary>
        /// SetTimeRange passes start and end as separate In BSTRs. The StartTime and EndTime
        /// properties read back the same two strings.
        /// </summary>
        [DispId(0x10013), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// GetMultiState returns the MultiState interface pointer wrapped by the runtime.
        /// IsMultiState at 65550 is the flag to check alongside it.
        /// </summary>
        [DispId(0x10014), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState GetMultiState();

        /// <summary>
        /// SetMultiState takes and returns plain IDispatch pointers typed object, not MultiState. A
        /// caller can pass any dispatch object, and has to cast the result.
        /// </summary>
        [DispId(0x10015), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// MakeStatic and DefineMSProperties take no arguments and report only a bool. Any further
        /// effect on the symbol is visible only through other members such as IsMultiState.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10016)]
        bool MakeStatic();

        /// <summary>
        /// DefineMSProperties sits at 0x10017 (65559), between MakeStatic and GetValue in both slot
        /// order and DispId order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10017)]
        bool DefineMSProperties();

        /// <summary>
        /// Date and status come back through out VARIANTs. By contrast, _xGetValue only passes them
        /// in and gets nothing back in them.
        /// </summary>
        [DispId(0x10018), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// CreateMultiState takes a tag name as an In BSTR and returns a MultiState interface
        /// pointer, the same type that GetMultiState returns.
        /// </summary>
        [DispId(0x1001b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// Flip passes a pbFlipType enum by value. Under default interop marshalling the enum
        /// crosses as its underlying integer.
        /// </summary>
        [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Flip([In] pbFlipType FlipType);

        /// <summary>
        /// GetConnectors returns a Connectors interface pointer and takes no arguments. It pairs
        /// with the IsAttachedToConnector and IsConnected flags.
        /// </summary>
        [DispId(0x10023), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Connectors GetConnectors();

        /// <summary>
        /// Raw IUnknown; cast it to the needed interface before use.
        /// </summary>
        [DispId(0x10028), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPIValue();

        /// <summary>
        /// SetUTCTimeRange takes the start and end as doubles, while SetTimeRange takes strings.
        /// UTCStartTime and UTCEndTime read the double form back.
        /// </summary>
        [DispId(0x1002b), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);

        #endregion

        /// <summary>
        /// The time range as UTC seconds, the form SetUTCTimeRange takes.
        /// </summary>
        [DispId(0x10029)] double UTCStartTime { get; }
        /// <summary>
        /// UTCStartTime and UTCEndTime are declared after the methods, so their slots come after
        /// SetUTCTimeRange, even though their DispIds 0x10029 and 0x1002a come before its 0x1002b.
        /// Slot order and DispId order are independent, and each must be kept as written.
        /// </summary>
        [DispId(0x1002a)] double UTCEndTime { get; }
    }
}
