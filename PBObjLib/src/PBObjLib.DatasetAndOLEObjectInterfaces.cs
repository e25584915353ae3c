/*
 * Declares managed views of COM dual interfaces so .NET code can drive a host application's
 * objects: an ODBC-backed dataset, a summary dataset, single OLE objects and their collection.
 * Each interface is ComImport, so no managed code implements it. Every member is InternalCall, and
 * a call goes through the runtime's COM wrapper, either by vtable slot (early bound) or by its
 * DispId through IDispatch (late bound). Slots follow declaration order, so the order of members
 * in each interface is part of the binary contract with the COM object. Strings cross as BSTRs,
 * loose arguments as VARIANTs, and object references as COM interface pointers.
 */
namespace PBObjLib {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Collections;
    using System;
    
    
    /// <summary>
    /// Dataset interface that adds an ODBC data source name and query text to the dataset members.
    /// With no InterfaceType attribute, the runtime treats a ComImport interface as dual, so its
    /// own slots begin after the seven IUnknown and IDispatch slots. FHidden keeps it out of
    /// type-library browsing.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden))]
    [GuidAttribute("D6FFC6CC-FE4A-4767-88B7-398ED6AE6618")]
    public interface IDualODBCDataset_v2_3 : IDualDataset_v2_3 {
        
        /// <summary>
        /// The same DispIds from 131073 upward appear on the same members of IDualPISummaryDataset.
        /// A late-bound caller reaches each member only through this number, so changing it breaks
        /// IDispatch calls even though early-bound calls still work.
        /// </summary>
        [DispId(131073)]
        Application Application {
            // There is no managed body: the runtime forwards the getter to the COM object, and
            // Interface marshaling wraps the returned interface pointer in a runtime callable
            // wrapper.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(131074)]
        Datasets Parent {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The getter turns the returned BSTR into a managed string. Only the setter carries
        /// FHidden, so it is left out of type-library browsing while the getter stays visible.
        /// Callers can still invoke the setter.
        /// </summary>
        [DispId(131075)]
        string Name {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // In marks the string as input only, so nothing is marshaled back to the caller when
            // the call returns.
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(131076)]
        string Description {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// With no MarshalAs, a bool in a COM interface member crosses as a VARIANT_BOOL, where
        /// true is -1 and false is 0.
        /// </summary>
        [DispId(131077)]
        bool Stepped {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Crosses as a 32-bit signed integer. Its unit and accepted range are decided by the COM
        /// object, not by this declaration.
        /// </summary>
        [DispId(131078)]
        int RefreshInterval {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(131079)]
        bool Visible {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returned as IDispatch and typed object, so callers reach its members only late bound,
        /// through reflection or dynamic. The getter is hidden from type-library browsing.
        /// </summary>
        [DispId(1)]
        object DatasetProvider {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(2)]
        DataPoints DataPoints {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes nothing and returns nothing. Since the signature has no PreserveSig, a failing
        /// HRESULT from the COM object is raised as a COMException rather than returned.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Refresh();
        
        /// <summary>
        /// Both the recordset and the data point go to the COM object as interface pointers marked
        /// In, so no replacement reference comes back. The member is hidden from type-library
        /// browsing.
        /// </summary>
        [DispId(4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UpdateData([In()] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In()] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
        
        /// <summary>
        /// Read-only, with no setter slot, so this property takes a single vtable entry.
        /// </summary>
        [DispId(131080)]
        int Type {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(131081)]
        Placeholders Placeholders {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(131082)]
        Columns Columns {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Declared as a method, not a property, so it has one slot. It returns the validity flag
        /// directly and passes the error text back through the out BSTR. DispId 131084 is listed
        /// before Copy's 131083. Vtable slots follow this declaration order, not DispId order, so
        /// swapping the two declarations would send early-bound calls to the wrong method.
        /// </summary>
        [DispId(131084)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);
        
        /// <summary>
        /// The runtime maps the COM retval to the int return value. The new name goes in as an
        /// input-only BSTR.
        /// </summary>
        [DispId(131083)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Copy([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// DataSourceName and Query use the low DispIds 5 and 6 and sit last in the slot order.
        /// Members added to this interface must come after Query so existing slot offsets do not
        /// move.
        /// </summary>
        [DispId(5)]
        string DataSourceName {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(6)]
        string Query {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
    }
    
    /// <summary>
    /// Extends IDualOLEObject_v3_015 by restating its members in the same order with the same
    /// DispIds. The runtime builds a ComImport interface's vtable only from the members that
    /// interface declares itself, so this restated block is what lines the slots up with the COM
    /// interface. Reordering, dropping or inserting a member here shifts every later slot.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden))]
    [GuidAttribute("CC9D35B4-8B1F-45B4-9F3E-E7425DBAD87E")]
    public interface IDualOLEObject : IDualOLEObject_v3_015 {
        
        /// <summary>
        /// Returns the Application object.
        /// </summary>
        [DispId(1)]
        new Application Application {
            // Returns the host Application as a wrapped interface pointer, identical in slot and
            // DispId to the base interface's Application.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the OLEObjects collection.
        /// </summary>
        [DispId(2)]
        new OLEObjects Parent {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the underlying OLE object.
        /// </summary>
        [DispId(3)]
        new object Object {
            // IDispatch marshaling returns the embedded object's automation interface typed as
            // object, so its members are reached late bound.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only, so it takes one slot. The bool crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(4)]
        new bool AutoUpdate {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// *** This member is supported for reverse compatibility reasons. Use the Top property. ***
        /// </summary>
        [DispId(-2147397625)]
        new short _xTop {
            // The getter and setter are each hidden. A short is 16 bits, so only values from
            // -32768 to 32767 can be read or assigned.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// *** This member is supported for reverse compatibility reasons. Use the Left property. ***
        /// </summary>
        [DispId(-2147397624)]
        new short _xLeft {
            // Same DispId as _xLeft in the base interface, so late-bound callers reach one member
            // through either interface.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// *** This member is supported for reverse compatibility reasons. Use the Height property. ***
        /// </summary>
        [DispId(-2147397623)]
        new short _xHeight {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// *** This member is supported for reverse compatibility reasons. Use the Width property. ***
        /// </summary>
        [DispId(-2147397616)]
        new short _xWidth {
            // _xWidth's DispId is not the next one after _xHeight's. Each restated DispId must
            // match the base interface exactly, not follow a sequence.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// Activates the OLE object.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Activate();
        
        /// <summary>
        /// Removes focus away from a specified OLE object and moves it to the specified OLE object.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Deactivate();
        
        /// <summary>
        /// Carries out the specified verb.
        /// </summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Verb([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Verb);
        
        /// <summary>
        /// Runs the OLE object.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Run();
        
        /// <summary>
        /// Closes the OLE object.
        /// </summary>
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Close();
    }
    
    /// <summary>
    /// Base OLE-object interface with its own GUID. Its declaration order from Application through
    /// Close fixes the vtable slots, and IDualOLEObject relies on that order being mirrored
    /// exactly.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden))]
    [GuidAttribute("00BCECC1-EDEB-11D2-B076-00104B2D6CEE")]
    public interface IDualOLEObject_v3_015 {
        
        /// <summary>
        /// Returns the Application object.
        /// </summary>
        [DispId(1)]
        Application Application {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the OLEObjects collection.
        /// </summary>
        [DispId(2)]
        OLEObjects Parent {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the underlying OLE object.
        /// </summary>
        [DispId(3)]
        object Object {
            // Typed object and marshaled as IDispatch, so the wrapped OLE server's automation
            // members are only reachable late bound.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(4)]
        bool AutoUpdate {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// *** This member is supported for reverse compatibility reasons. Use the Top property. ***
        /// </summary>
        [DispId(-2147397625)]
        short _xTop {
            // Hidden 16-bit position property. A value outside the short range cannot be passed,
            // and the setter copies nothing back since it is In only.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// *** This member is supported for reverse compatibility reasons. Use the Left property. ***
        /// </summary>
        [DispId(-2147397624)]
        short _xLeft {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// *** This member is supported for reverse compatibility reasons. Use the Height property. ***
        /// </summary>
        [DispId(-2147397623)]
        short _xHeight {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// *** This member is supported for reverse compatibility reasons. Use the Width property. ***
        /// </summary>
        [DispId(-2147397616)]
        short _xWidth {
            // Last of the hidden short properties. Activate, Deactivate, Verb, Run and Close
            // follow in that slot order.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            set;
        }
        
        /// <summary>
        /// Activates the OLE object.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Activate();
        
        /// <summary>
        /// Removes focus away from a specified OLE object and moves it to the specified OLE object.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Deactivate();
        
        /// <summary>
        /// Carries out the specified verb.
        /// </summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Verb([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Verb);
        
        /// <summary>
        /// Runs the OLE object.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Run();
        
        /// <summary>
        /// Closes the OLE object.
        /// </summary>
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Close();
    }
    
    /// <summary>
    /// Collection of OLE objects. DefaultMember names Item, whose DispId 0 makes it the default
    /// member, so late-bound callers can index the collection directly. Deriving from IEnumerable,
    /// together with the DispId -4 GetEnumerator, lets foreach walk the COM enumerator. Optional
    /// VARIANT parameters on Add may be omitted by the caller.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden))]
    [DefaultMember("Item")]
    [GuidAttribute("00BCECC0-EDEB-11D2-B076-00104B2D6CEE")]
    public interface IDualOLEObjects : System.Collections.IEnumerable {
        
        /// <summary>
        /// Creates a new OLE object and adds it to the active chart
        /// </summary>
        /// <param name="ClassType">A string that contains the registered class name of the OLE object to create.</param>
        /// <param name="FileName">A string that is the full path and file name of the object to create.</param>
        /// <param name="Link">TRUE to create the object as linked; FALSE to create the object as embedded.</param>
        /// <param name="Left">The initial position, left/x coordinate, of the object.</param>
        /// <param name="Top">The initial position, top/y coordinate, of the object.</param>
        /// <param name="Width">The initial width of the embedded object.</param>
        /// <param name="Height">The initial height of the embedded object.</param>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEObject Add([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object ClassType, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object FileName, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Link, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object DisplayAsIcon, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object IconFileName, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object IconIndex, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object IconLabel, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Left, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Top, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Width, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Height);
        
        /// <summary>
        /// Removes an existing object from the OLEObjects collection of the active chart
        /// </summary>
        /// <param name="vArg">
        /// The name of the object to remove from the OLEObjects object collection.
        /// </param>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object vArg);
        
        /// <summary>
        /// Returns an OLEObject object from the OLEObjects collection, which contains all the OLE objects on the active chart, and is referenced by an index number or name.
        /// </summary>
        /// <param name="vSelector">A variant that is either the index number or name of the OLE object to return.</param>
        [DispId(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OLEObject Item([In()] [MarshalAs(UnmanagedType.Struct)] object vSelector);
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID. The custom marshaler wraps the enumerator
        /// the COM object returns in a managed IEnumerator. FRestricted marks the member restricted
        /// in the type library, while foreach still reaches it through IEnumerable.
        /// </summary>
        [DispId(-4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsha" +
            "ler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Summary dataset interface whose shared members use the same DispIds and slot sequence as the
    /// ODBC dataset above. Members marked new hide same-named inherited ones, and every member is
    /// declared here so each gets a slot in this interface, in this order.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden))]
    [GuidAttribute("9084B6A0-DCD2-4A5F-933B-8FE8874A8261")]
    public interface IDualPISummaryDataset : IDualPISummaryDataset_v2_3 {
        
        [DispId(131073)]
        new Application Application {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(131074)]
        new Datasets Parent {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(131075)]
        new string Name {
            // The getter returns a BSTR as a managed string. As in the ODBC dataset, only the
            // setter is hidden.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(131076)]
        new string Description {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(131077)]
        new bool Stepped {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(131078)]
        new int RefreshInterval {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(131079)]
        new bool Visible {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Hidden IDispatch getter returning an untyped provider object, which callers use only
        /// late bound.
        /// </summary>
        [DispId(1)]
        new object DatasetProvider {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(2)]
        new DataPoints DataPoints {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Declared between DataPoints and UpdateData, the same position as in the ODBC dataset
        /// interface. Both interfaces therefore put Refresh at the same slot index.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Refresh();
        
        [DispId(4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UpdateData([In()] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In()] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
        
        [DispId(131080)]
        new int Type {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(131081)]
        new Placeholders Placeholders {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(131082)]
        new Columns Columns {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the flag directly and the error text through the out BSTR. Like the ODBC
        /// version, it is declared before Copy despite its higher DispId.
        /// </summary>
        [DispId(131084)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new bool get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);
        
        /// <summary>
        /// Returns an int from the COM retval. A failing HRESULT becomes a COMException instead.
        /// </summary>
        [DispId(131083)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Copy([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// ServerName, Interval, SyncTime and TagName use DispIds 5 to 8, the range the ODBC
        /// dataset uses for its own type-specific members. An ID therefore identifies a member only
        /// within one interface.
        /// </summary>
        [DispId(5)]
        new string ServerName {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A string, not a number, so the value reaches the COM object as text, and any parsing or
        /// validation happens there.
        /// </summary>
        [DispId(6)]
        new string Interval {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Also passed as text. Whatever format the COM object accepts is not checked on the
        /// managed side.
        /// </summary>
        [DispId(7)]
        new string SyncTime {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(8)]
        new string TagName {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The Symbols reference is passed by ref with In and Out. The caller's interface pointer
        /// goes to the COM object, and afterwards the variable holds whatever pointer the object
        /// wrote back, which may differ from the one passed in.
        /// </summary>
        [DispId(131085)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UsedBy([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Symbols UsedBy);
    }
}
