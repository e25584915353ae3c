/*
 * Declares managed COM interop bindings: interfaces, creatable coclasses and delegates through
 * which .NET code calls objects of an unmanaged type library. No method or property here has a
 * managed body. The runtime sends each call to the COM object under the type's Guid: interfaces
 * marked IUnknown or left dual bind by vtable slot in declaration order, and dispatch-only ones go
 * through IDispatch by DispId. EntriesClass and GroupedSymbolsClass are collections with default
 * Item members and foreach support. EntryClass implements two overlapping entry interfaces. The
 * delegates at the end mostly repeat the signatures of the interface methods they are named after,
 * and no state is kept on the managed side.
 */
namespace PBObjLib {
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using PISDK;
 
/// <summary>
/// Bound by vtable slot, so the two methods must stay in this order; inserting or reordering
/// members would send calls to the wrong native function. Each takes a DataPoint as an interface
/// pointer and returns a BSTR, which the marshaler turns into a managed string.
/// </summary>
[ComImport, Guid("BF81D9A8-0A28-4A60-B16F-5743BE0455BB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface IAFDataSetInfo {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDataRefName([In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetServerTag([In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
}
 
/// <summary>
/// One vtable call returns two PIValues collections through out parameters. The callee produces
/// both, and each reaches managed code as a runtime wrapper.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("9F3DBBA7-94E0-42D8-A307-558883640444"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAFPipeData {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void GetAFPipeData([MarshalAs(UnmanagedType.Interface)] out PIValues values, [MarshalAs(UnmanagedType.Interface)] out PIValues actions);
}
 
/// <summary>
/// Dispatch-only, so calls go through IDispatch.Invoke by DispIds 1 to 3. Declaration order does
/// not matter here, but changing a DispId breaks the binding.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("3DE418C0-0936-11D3-9E64-00C04F53FF0D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface EProcBook {
    [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void NewDisplay([In, MarshalAs(UnmanagedType.Interface)] Display aNewDisplay);
    /// <summary>
    /// PreserveSig keeps the runtime from turning a failing HRESULT into an exception, and with a
    /// void return the status is dropped. bCancel is in/out, so the value the callee leaves in it
    /// is copied back to the caller.
    /// </summary>
    [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeforeSave([In] bool bSaveAsUi, [In, Out] ref bool bCancel);
    [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AfterSave();
}
 
/// <summary>
/// new EntriesClass() asks COM to create the object registered under this Guid.
/// ClassInterfaceType.None generates no class interface, so COM sees the object only through the
/// interfaces it implements. DefaultMember("Item") lets late-bound callers index the collection
/// directly, matching DispId 0 on Item.
/// </summary>
[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("3B810F6B-F689-11CF-9E3D-00AA003DE8D7"), DefaultMember("Item")]
public class EntriesClass : IDualEntries, Entries, System.Collections.IEnumerable
{
	/// <summary>
	/// The label goes out as a BSTR, and the created item comes back as a plain IDispatch object
	/// that callers must cast to the interface they need.
	/// </summary>
	[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	public virtual extern object Add([In, MarshalAs(UnmanagedType.BStr)] string szLabel);
	/// <summary>
	/// vArg is marshaled as a VARIANT, so any boxed value can be passed. The COM object decides
	/// which kinds of selector it accepts.
	/// </summary>
	[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);
	/// <summary>
	/// DispId 0 is DISPID_VALUE, the default member. Unlike Add, the result comes back typed as
	/// Entry.
	/// </summary>
	[DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern Entry Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);
	/// <summary>
	/// DispId -4 is DISPID_NEWENUM. The COM side hands back an IEnumVARIANT, and the custom
	/// marshaler wraps it as an IEnumerator, which is what lets foreach walk the collection.
	/// </summary>
	[DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
	public virtual extern System.Collections.IEnumerator GetEnumerator();
	/// <summary>
	/// The anchor entry goes out as an interface pointer and the label as a BSTR. Like Add, the new
	/// object is returned as IDispatch.
	/// </summary>
	[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	public virtual extern object InsertBefore([In, MarshalAs(UnmanagedType.Interface)] Entry pItemBefore, [In, MarshalAs(UnmanagedType.BStr)] string szLabel);
	[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	public virtual extern object InsertAfter([In, MarshalAs(UnmanagedType.Interface)] Entry pItemAfter, [In, MarshalAs(UnmanagedType.BStr)] string szLabel);

	/// <summary>
	/// Read-only. The getter is forwarded to DispId 5.
	/// </summary>
	[DispId(5)]
	public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
}
 
/// <summary>
/// IDualEntry and IDualEntry_v2_3 share member names. Each explicit member below gets its own slot
/// per interface, and the public methods satisfy whatever members are not implemented explicitly.
/// Code holding an EntryClass reference can reach Label, Level and the other properties only after
/// casting to one of the interfaces.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("3B810F85-F689-11CF-9E3D-00AA003DE8D7")]
public class EntryClass : IDualEntry, Entry, IDualEntry_v2_3
{
	/// <summary>
	/// varIsNew travels as a VARIANT, so a boxed bool or any other value can be supplied.
	/// </summary>
	[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern bool Execute([In, MarshalAs(UnmanagedType.Struct)] object varIsNew);
	[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern bool SetLabel([In, MarshalAs(UnmanagedType.BStr)] string lpszLabel);
	/// <summary>
	/// newLevel is a 16-bit short, like the Level getter, so wider integers need an explicit cast
	/// before the call.
	/// </summary>
	[DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern void SetLevel([In] short newLevel);
	/// <summary>
	/// lType goes out as a 32-bit integer with no managed range check. The action and directory
	/// strings are marshaled as BSTRs.
	/// </summary>
	[DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern bool DefineAction([In] int lType, [In, MarshalAs(UnmanagedType.BStr)] string lpszAction, [In, MarshalAs(UnmanagedType.BStr)] string lpszDirectory);
    /// <summary>
    /// Read-only explicit IDualEntry properties, each forwarded to its COM getter. Application and
    /// Parent return interface pointers that the runtime wraps.
    /// </summary>
    extern Application IDualEntry.Application {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    extern ProcBook IDualEntry.Parent {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    extern int IDualEntry.Type {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get;
    }

    extern string IDualEntry.Label {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }

    extern short IDualEntry.Level {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get;
    }

    extern string IDualEntry.Action {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }

    extern string IDualEntry.Directory {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }

    /// <summary>
    /// The IDualEntry_v2_3 set repeats the IDualEntry members and adds the methods. A caller
    /// holding an IDualEntry_v2_3 reference goes through these declarations, not the public methods
    /// above.
    /// </summary>
    extern Application IDualEntry_v2_3.Application {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
    extern ProcBook IDualEntry_v2_3.Parent {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
    extern int IDualEntry_v2_3.Type {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get;
    }
    extern string IDualEntry_v2_3.Label {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }
    /// <summary>
    /// Made explicit so it does not clash with the public Execute, which serves the other
    /// interfaces.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern bool IDualEntry_v2_3.Execute([In, MarshalAs(UnmanagedType.Struct)] object varIsNew);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern bool IDualEntry_v2_3.SetLabel([In, MarshalAs(UnmanagedType.BStr)] string lpszLabel);
    extern short IDualEntry_v2_3.Level {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get;
    }
    extern string IDualEntry_v2_3.Action {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }
    extern string IDualEntry_v2_3.Directory {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDualEntry_v2_3.SetLevel([In] short newLevel);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern bool IDualEntry_v2_3.DefineAction([In] int lType, [In, MarshalAs(UnmanagedType.BStr)] string lpszAction, [In, MarshalAs(UnmanagedType.BStr)] string lpszDirectory);
}
 
/// <summary>
/// Same collection pattern as EntriesClass. Here Add takes a VARIANT rather than a label, Item
/// returns Symbol, and there are no insert methods.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("EE1EBDE1-4019-11D1-8EFF-00AA00B74348"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
public class GroupedSymbolsClass : IDualGroupedSymbols, GroupedSymbols, System.Collections.IEnumerable
{
	[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	public virtual extern object Add([In, MarshalAs(UnmanagedType.Struct)] object vArg);
	[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);
	[DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern Symbol Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);
	[DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
	public virtual extern System.Collections.IEnumerator GetEnumerator();

	[DispId(3)]
	public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
}
 
/// <summary>
/// With no InterfaceType attribute the runtime treats this interface as dual, so member order fixes
/// the vtable layout. It has no DispIds and no PreserveSig, so a failing HRESULT surfaces as a
/// COMException, unlike ESymbol with the same members.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("6275A901-4566-11D1-AAB1-00A0C923693B")]
public interface ESymbolEvents {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Click([In] int lvarX, [In] int lvarY);
    /// <summary>
    /// bCancelDefault is in/out, so the callee's value flows back to the caller. The coordinates
    /// are plain 32-bit integers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeforeRightClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeforeDoubleClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Move();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeforeDelete([In, Out] ref bool bCancelDefault);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void StateChanged([In, Out] ref bool bCancelDefault);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void MouseOver();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void MouseOut();
    /// <summary>
    /// ToolTip is an in/out BSTR, so a string the callee assigns is marshaled back to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void ToolTipText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ToolTip);
    /// <summary>
    /// Start and end times arrive as strings, and nothing here parses them.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void TimeRangeChange([In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);
}
 
/// <summary>
/// Dispatch-only, with Show at DispId 1. Without PreserveSig, a failing HRESULT from the call is
/// raised as an exception.
/// </summary>
[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("089DCEDA-D983-462F-8D8D-55BB150A7DB1")]
public interface EPBDockWindow {
    [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Show(bool Show, bool Pinned);
}
 
/// <summary>
/// Dispatch version of the ESymbolEvents calls, bound by DispId. Declaration order does not match
/// DispId order (Click is 6, BeforeRightClick is 1), and only the DispIds matter.
/// </summary>
[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("6275A904-4566-11D1-AAB1-00A0C923693B")]
public interface ESymbol {
    [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Click([In] int lvarX, [In] int lvarY);
    [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeforeRightClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
    [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeforeDoubleClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
    [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Move();
    [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeforeDelete([In, Out] ref bool bCancelDefault);
    [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void StateChanged([In, Out] ref bool bCancelDefault);
    [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void MouseOver();
    [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void MouseOut();
    [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void ToolTipText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ToolTip);
    [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void TimeRangeChange([In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);
}
 
/// <summary>
/// Dual by default, with one vtable method. A failing HRESULT raises an exception.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("8FC76285-F3D0-4592-85A4-0ED8B2E4107F")]
public interface EMultiStateEvents {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void DataUpdate();
}
 
/// <summary>
/// Dispatch counterpart of EMultiStateEvents, with DataUpdate at DispId 3 and PreserveSig.
/// </summary>
[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("E1F6BB1F-BF29-4F55-8812-1AA174810281")]
public interface EMultiState {
    [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void DataUpdate();
}
 
/// <summary>
/// ComVisible(false) keeps these delegates out of any exported type library. This one matches
/// EMultiState.DataUpdate.
/// </summary>
[ComVisible(false)]
public delegate void EMultiState_DataUpdateEventHandler();

/// <summary>
/// Cancel is passed by reference, so a handler's assignment is visible to whoever invoked the
/// delegate. AddedSymbol keeps its interface marshaling.
/// </summary>
[ComVisible(false)]
public delegate void ELayersEvents_BeforeNewSymbolEventHandler([In, MarshalAs(UnmanagedType.Interface)]Symbol AddedSymbol, [In, Out]ref bool Cancel);
 
[ComVisible(false)]
public delegate void ELayersEvents_RenameEventHandler([In, MarshalAs(UnmanagedType.Interface)]Layer RenamedLayer, [MarshalAs(UnmanagedType.BStr)]string OldName, [MarshalAs(UnmanagedType.BStr)]string NewName);
 
[ComVisible(false)]
public delegate void ELayersEvents_BeforeNewEventHandler([In, MarshalAs(UnmanagedType.Interface)]Layer AddedLayer, [In, Out]ref bool Cancel);
 
[ComVisible(false)]
public delegate void ELayersEvents_BeforeSymbolDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)]Symbol DeletededSymbol, [In, Out]ref bool Cancel);
 
/// <summary>
/// Same two bools as EPBDockWindow.Show, with no by-ref parameter.
/// </summary>
[ComVisible(false)]
public delegate void EPBDockWindow_ShowEventHandler(bool Show, bool Pinned);
 
[ComVisible(false)]
public delegate void EProcBook_AfterSaveEventHandler();
 
/// <summary>
/// Matches EProcBook.NewDisplay, passing the display as an interface pointer.
/// </summary>
[ComVisible(false)]
public delegate void EProcBook_NewDisplayEventHandler([In, MarshalAs(UnmanagedType.Interface)]Display aNewDisplay);
 
/// <summary>
/// Matches EProcBook.BeforeSave. The ref bCancel lets a handler's assignment reach the caller.
/// </summary>
[ComVisible(false)]
public delegate void EProcBook_BeforeSaveEventHandler([In]bool bSaveAsUi, [In, Out] ref bool bCancel);
 
}
