/*
 * Makes a native COM batch-results object usable from .NET. The class has no managed body: every
 * member is an extern InternalCall that the runtime forwards to the COM object created from the
 * class's CLSID. Callers reach that object through public virtual methods on the class, through
 * two dual interfaces whose properties are only implemented explicitly, and through events raised
 * on the native outgoing interface. Arguments and results cross the boundary as VARIANTs, BSTRs or
 * interface pointers, as each MarshalAs states. Nothing is kept on the managed side, so every
 * property read or write and every call goes to the native object.
 */
namespace OSIsoft.ProcessBook.BatchView
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport with this Guid, constructing the class asks COM to create the object
    /// registered under that CLSID instead of running managed code. With ClassInterfaceType.None no
    /// class interface is generated, so COM clients see only the listed interfaces.
    /// ComSourceInterfaces names EBatchResultsSymbol as the outgoing interface whose calls become
    /// the events at the end of the class; the name ends in two null characters because the
    /// attribute takes a null-separated list with a double-null terminator.
    /// </summary>
    [ComImport, Guid("C232C49D-706D-446C-9E09-13B385295E89"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("OSIsoft.ProcessBook.BatchView.EBatchResultsSymbol\0\0")]
    public class BatchResultsSymbolClass : IDualBatchResultsSymbol, BatchResultsSymbol, EBatchResultsSymbol_Event, IDualBatchResultsSymbol_v3_015
    {
        /// <summary>
        /// Item and Column travel as VARIANTs, so the managed side does not check their form; the
        /// native object interprets them. VariantData is passed by reference in both directions, so
        /// after the call the caller's variable holds whatever the native side wrote back, separate
        /// from the returned BSTR text. The DispId is the id that late-bound IDispatch callers use,
        /// so changing it would stop name-free dispatch from reaching this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CellData([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.Struct)] object Column, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object VariantData);
        /// <summary>
        /// None of these signatures uses PreserveSig, so a failing HRESULT from the native object
        /// is thrown as an exception (typically COMException) rather than returned. For that reason
        /// this void method has no status to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        public virtual extern void CollapseItem([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// NumberOfLevels defaults to 1, so ExpandItem(item) sends the same value as
        /// ExpandItem(item, 1). C# compiles the default into each caller's call site, so changing
        /// it here only affects callers that are rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        public virtual extern void ExpandItem([In, MarshalAs(UnmanagedType.Struct)] object Item, [In] int NumberOfLevels = 1);
        /// <summary>
        /// Show defaults to false, so a plain FindItem(item) sends false. The returned interface
        /// pointer is wrapped in a runtime callable wrapper that keeps the native item alive while
        /// the wrapper is reachable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PIBatchResultsCtrls.ResultItem FindItem([In, MarshalAs(UnmanagedType.Struct)] object Item, [In] bool Show = false);
        /// <summary>
        /// FHidden only hides the member from type-library browsers. It stays callable from .NET
        /// and through DispId 0x27.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void RefreshFast();
        /// <summary>
        /// Both parameters are Optional object VARIANTs with no default value. A C# caller may omit
        /// either one, and the compiler then passes Type.Missing, which reaches the native side as
        /// a not-supplied argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        public virtual extern bool EnsureVisible([In, Optional, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Column);
        /// <summary>
        /// X and y are sent by value. Item and Column are in/out interface references, so the
        /// caller must pass variables, and after the call they hold whatever interface pointers the
        /// native side returned, apart from the bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        public virtual extern bool ItemHitTest([In] float X, [In] float y, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PIBatchResultsCtrls.ResultItem Item, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PIBatchResultsCtrls.Column Column);
        /// <summary>
        /// All four floats are in/out, so their starting values are also sent to the native object,
        /// and the caller reads the position and size back from the same variables after the call
        /// returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x21)]
        public virtual extern bool ItemPosition([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.Struct)] object Column, [In, Out] ref float Left, [In, Out] ref float Top, [In, Out] ref float Width, [In, Out] ref float Height);
        /// <summary>
        /// A plain Refresh() sends true, so a caller that wants the other mode must pass false
        /// explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        public virtual extern void Refresh([In] bool RunningBatchItemsOnly = true);
        /// <summary>
        /// Clears the selection on the native object. The managed side caches no selection, so
        /// SelectionCount and SelectedItem read afterwards come straight from the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1e)]
        public virtual extern void SelectionClear();
        /// <summary>
        /// Nothing here checks Index against SelectionCount. An out-of-range index is handled by
        /// the native object, and if it reports a failing HRESULT that becomes an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PIBatchResultsCtrls.ResultItem SelectionList([In] int Index);
        /// <summary>
        /// Returns the native item as an interface pointer wrapped for .NET. Each call asks the
        /// native object again; no result is cached.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PIBatchResultsCtrls.ResultItem SelectedItem();
        /// <summary>
        /// Subset and ListType default to the zero value of their enums, and Sorted defaults to
        /// true. The result is a VARIANT unmarshalled to object, so callers must inspect its
        /// runtime type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ExportResultItems([In] PIBatchCommon.pibvResultItemExportContent Subset = default(PIBatchCommon.pibvResultItemExportContent), [In] bool Sorted = true, [In] PIBatchCommon.pibvResultsExportType ListType = default(PIBatchCommon.pibvResultsExportType));
        /// <summary>
        /// NewItems is passed as a VARIANT, so any value a VARIANT can hold crosses unchecked. Its
        /// shape is validated only by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        public virtual extern void ImportBatchItems([In, MarshalAs(UnmanagedType.Struct)] object NewItems);
        /// <summary>
        /// Maps an item to an int position. ResultItemSorted below takes its Index as a VARIANT, so
        /// the int can be passed to it boxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern int ResultItemSortIndex([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// Index is a VARIANT rather than an int, so callers may pass any value a VARIANT can hold.
        /// How the value is interpreted is left to the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PIBatchResultsCtrls.ResultItem ResultItemSorted([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// FHidden hides this from type-library browsers only. It remains callable here and through
        /// DispId 0x17.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x17)]
        public virtual extern void RefreshSort();
        /// <summary>
        /// This is declared as a method rather than a property setter, and it shares DispId 0x15
        /// with get_PreserveHierarchyExpansion because COM property get and put accessors share one
        /// id. The value is passed by reference, so the caller has to supply a bool variable
        /// instead of a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern void set_PreserveHierarchyExpansion([In, Out] ref bool __MIDL__IDualBatchResultsSymbol_v3_0150025);

        /// <summary>
        /// C# cannot declare named properties that take arguments, so this COM property getter with
        /// an Item argument appears as a plain method named with a get_ prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern bool get_ItemExpanded([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// Another argument-taking property getter exposed as a method. Item is a VARIANT, so its
        /// form is interpreted only by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern bool get_ItemHasChildren([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// DispId 20 is decimal, which equals 0x14. The ids of the item-hierarchy getters run 0x12,
        /// 0x13 and 0x14 in a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PIBatchResultsCtrls.ResultItem get_ParentItem([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// The read side of PreserveHierarchyExpansion, sharing DispId 0x15 with the setter above.
        /// It returns the bool directly, while the setter takes it by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern bool get_PreserveHierarchyExpansion();
        /// <summary>
        /// The get and set accessors of ItemSelected share DispId 40. Both take the item as a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        public virtual extern bool get_ItemSelected([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// The second parameter is the new selection state for the given Item. This setter returns
        /// nothing, so it can only be checked by calling get_ItemSelected afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        public virtual extern void set_ItemSelected([In, MarshalAs(UnmanagedType.Struct)] object Item, [In] bool __MIDL__IDualBatchResultsSymbol_v3_0150038);

        /// <summary>
        /// The properties from here on are explicit interface implementations. They are reachable
        /// only through a reference typed as IDualBatchResultsSymbol_v3_015, not through a
        /// BatchResultsSymbolClass reference.
        /// </summary>
        extern PBObjLib.Application IDualBatchResultsSymbol_v3_015.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern bool IDualBatchResultsSymbol_v3_015.AllowEdits { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern float IDualBatchResultsSymbol_v3_015.HorizontalOffset { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern float IDualBatchResultsSymbol_v3_015.VerticalOffset { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern int IDualBatchResultsSymbol_v3_015.HierarchyLevels { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The window handle arrives as a 32-bit int. Converting it to IntPtr before passing it to
        /// other Win32 calls keeps the types consistent.
        /// </summary>
        extern int IDualBatchResultsSymbol_v3_015.hwnd { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern string IDualBatchResultsSymbol_v3_015.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Parent is marshalled as a bare IDispatch object, so using it needs late binding such as
        /// dynamic or reflection rather than a static interface type.
        /// </summary>
        extern object IDualBatchResultsSymbol_v3_015.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        extern bool IDualBatchResultsSymbol_v3_015.ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool IDualBatchResultsSymbol_v3_015.BulkUpdate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern PIBatchResultsCtrls.Columns IDualBatchResultsSymbol_v3_015.Columns { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The font property uses the stdole.IFontDisp interface through ComAliasName. Setting it
        /// passes an interface pointer, so the native object receives a reference to the caller's
        /// font object.
        /// </summary>
        [ComAliasName("stdole.IFontDisp")]
        extern stdole.IFontDisp IDualBatchResultsSymbol_v3_015.Font { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] set; [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.IFontDisp"), MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualBatchResultsSymbol_v3_015.SelectionCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool IDualBatchResultsSymbol_v3_015.ShowLegend { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool IDualBatchResultsSymbol_v3_015.Selected { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern PIBatchResultsCtrls.pibvResultsSelectionType IDualBatchResultsSymbol_v3_015.SelectionType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// ResultItems can be both read and replaced. The setter passes an interface pointer, so
        /// the native object works with the caller's collection reference.
        /// </summary>
        extern PIBatchResultsCtrls.ResultItems IDualBatchResultsSymbol_v3_015.ResultItems { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// The indexer takes a VARIANT key and returns a VARIANT. Callers must cast the object
        /// result according to what the native object returned.
        /// </summary>
        extern object IDualBatchResultsSymbol_v3_015.this[[In, MarshalAs(UnmanagedType.Struct)] object Item] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        extern bool IDualBatchResultsSymbol_v3_015.Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern double IDualBatchResultsSymbol_v3_015.RefreshInterval { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The four hidden short properties _xTop, _xLeft, _xHeight and _xWidth are hidden only
        /// from type-library browsers and can still be read and written here.
        /// </summary>
        extern short IDualBatchResultsSymbol_v3_015._xTop { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern short IDualBatchResultsSymbol_v3_015._xLeft { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern short IDualBatchResultsSymbol_v3_015._xHeight { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern short IDualBatchResultsSymbol_v3_015._xWidth { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern bool IDualBatchResultsSymbol_v3_015.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The second dual interface declares the same set of properties again, also implemented
        /// explicitly. The static type of the reference decides which declaration a call binds to,
        /// and both reach the same native object.
        /// </summary>
        extern PBObjLib.Application IDualBatchResultsSymbol.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern string IDualBatchResultsSymbol.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        extern object IDualBatchResultsSymbol.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [ComAliasName("stdole.IFontDisp")]
        extern stdole.IFontDisp IDualBatchResultsSymbol.Font { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] set; [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.IFontDisp"), MarshalAs(UnmanagedType.Interface)] get; }
        extern PIBatchResultsCtrls.Columns IDualBatchResultsSymbol.Columns { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern PIBatchResultsCtrls.ResultItems IDualBatchResultsSymbol.ResultItems { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        extern int IDualBatchResultsSymbol.SelectionCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool IDualBatchResultsSymbol.ShowLegend { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool IDualBatchResultsSymbol.BulkUpdate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern PIBatchResultsCtrls.pibvResultsSelectionType IDualBatchResultsSymbol.SelectionType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern double IDualBatchResultsSymbol.RefreshInterval { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern float IDualBatchResultsSymbol.HorizontalOffset { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern float IDualBatchResultsSymbol.VerticalOffset { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern int IDualBatchResultsSymbol.HierarchyLevels { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool IDualBatchResultsSymbol.ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern int IDualBatchResultsSymbol.hwnd { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This indexer matches the one on IDualBatchResultsSymbol_v3_015. Which one is used
        /// depends on the interface type the caller holds.
        /// </summary>
        extern object IDualBatchResultsSymbol.this[[In, MarshalAs(UnmanagedType.Struct)] object Item] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        extern bool IDualBatchResultsSymbol.AllowEdits { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern short IDualBatchResultsSymbol._xTop { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern short IDualBatchResultsSymbol._xLeft { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern short IDualBatchResultsSymbol._xHeight { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern short IDualBatchResultsSymbol._xWidth { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        extern bool IDualBatchResultsSymbol.Selected { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool IDualBatchResultsSymbol.Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool IDualBatchResultsSymbol.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// These explicit implementations repeat the public virtual methods above for calls made
        /// through an IDualBatchResultsSymbol_v3_015 reference. Calls on a class reference bind to
        /// the public members instead, and both forward to the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IDualBatchResultsSymbol_v3_015.RefreshSort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PIBatchResultsCtrls.ResultItem IDualBatchResultsSymbol_v3_015.ResultItemSorted([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IDualBatchResultsSymbol_v3_015.ResultItemSortIndex([In, MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualBatchResultsSymbol_v3_015.ImportBatchItems([In, MarshalAs(UnmanagedType.Struct)] object NewItems);
        /// <summary>
        /// The defaults here apply only when calling through the interface type. They match the
        /// public ExportResultItems, so both call paths send the same values when arguments are
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualBatchResultsSymbol_v3_015.ExportResultItems([In] PIBatchCommon.pibvResultItemExportContent Subset = default(PIBatchCommon.pibvResultItemExportContent), [In] bool Sorted = true, [In] PIBatchCommon.pibvResultsExportType ListType = default(PIBatchCommon.pibvResultsExportType));
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PIBatchResultsCtrls.ResultItem IDualBatchResultsSymbol_v3_015.SelectedItem();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PIBatchResultsCtrls.ResultItem IDualBatchResultsSymbol_v3_015.SelectionList([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualBatchResultsSymbol_v3_015.SelectionClear();
        /// <summary>
        /// RunningBatchItemsOnly defaults to true on this interface path as well. A caller holding
        /// the interface type gets the same default as one holding the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualBatchResultsSymbol_v3_015.Refresh([In] bool RunningBatchItemsOnly = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchResultsSymbol_v3_015.EnsureVisible([In, Optional, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Column);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern bool IDualBatchResultsSymbol_v3_015.ItemPosition([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.Struct)] object Column, [In, Out] ref float Left, [In, Out] ref float Top, [In, Out] ref float Width, [In, Out] ref float Height);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchResultsSymbol_v3_015.ItemHitTest([In] float X, [In] float y, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PIBatchResultsCtrls.ResultItem Item, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PIBatchResultsCtrls.Column Column);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualBatchResultsSymbol_v3_015.CollapseItem([In, MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualBatchResultsSymbol_v3_015.ExpandItem([In, MarshalAs(UnmanagedType.Struct)] object Item, [In] int NumberOfLevels = 1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PIBatchResultsCtrls.ResultItem IDualBatchResultsSymbol_v3_015.FindItem([In, MarshalAs(UnmanagedType.Struct)] object Item, [In] bool Show = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualBatchResultsSymbol_v3_015.CellData([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.Struct)] object Column, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object VariantData);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IDualBatchResultsSymbol_v3_015.RefreshFast();

        /// <summary>
        /// Each extern event is the managed side of one method on the EBatchResultsSymbol source
        /// interface. Adding the first handler makes the interop layer connect a sink to the native
        /// object's connection point, and handlers then run whenever the native object calls that
        /// method.
        /// </summary>
        public virtual extern event EBatchResultsSymbol_ItemAddEventHandler ItemAdd;
        public virtual extern event EBatchResultsSymbol_ItemChangeEventHandler ItemChange;
        public virtual extern event EBatchResultsSymbol_ItemRemoveEventHandler ItemRemove;
        public virtual extern event EBatchResultsSymbol_SelectionChangeEventHandler SelectionChange;
        /// <summary>
        /// The column events ColumnAdd, ColumnChange, ColumnRemove, ColumnReorder and ColumnSort
        /// are separate subscriptions, so a handler attached to one is not called for the others.
        /// </summary>
        public virtual extern event EBatchResultsSymbol_ColumnAddEventHandler ColumnAdd;
        public virtual extern event EBatchResultsSymbol_ColumnChangeEventHandler ColumnChange;
        public virtual extern event EBatchResultsSymbol_ColumnRemoveEventHandler ColumnRemove;
        public virtual extern event EBatchResultsSymbol_ColumnReorderEventHandler ColumnReorder;
        public virtual extern event EBatchResultsSymbol_ColumnSortEventHandler ColumnSort;
        public virtual extern event EBatchResultsSymbol_SortRankChangeEventHandler SortRankChange;
        public virtual extern event EBatchResultsSymbol_DoubleClickEventHandler DoubleClick;
        /// <summary>
        /// MouseDown, MouseMove and MouseUp each have their own delegate type from the event
        /// interface. A handler's signature must match that delegate exactly, or it cannot be
        /// attached.
        /// </summary>
        public virtual extern event EBatchResultsSymbol_MouseDownEventHandler MouseDown;
        public virtual extern event EBatchResultsSymbol_MouseMoveEventHandler MouseMove;
        public virtual extern event EBatchResultsSymbol_MouseUpEventHandler MouseUp;
        /// <summary>
        /// The key events follow the same pattern. Removing every handler from an event lets the
        /// interop layer drop its sink for that event source.
        /// </summary>
        public virtual extern event EBatchResultsSymbol_KeyDownEventHandler KeyDown;
        public virtual extern event EBatchResultsSymbol_KeyPressEventHandler KeyPress;
        public virtual extern event EBatchResultsSymbol_KeyUpEventHandler KeyUp;
    }
}
