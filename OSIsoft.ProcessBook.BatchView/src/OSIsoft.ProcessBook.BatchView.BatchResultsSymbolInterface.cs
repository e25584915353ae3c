/*
 * Describes, for .NET callers, the automation surface of a batch-results display object that lives
 * in COM; no managed code implements it. Callers get a runtime callable wrapper from the host and
 * cast it to this interface, and each call is forwarded to the native object. Properties set up
 * the display: font, columns, result items, selection mode, refresh timing, hierarchy depth and
 * editing. Methods query and move through the item tree, select items, sort, import and export
 * items, test positions on screen and refresh the data. Each member is reachable both through its
 * vtable slot and late-bound through its dispatch id.
 */
namespace OSIsoft.ProcessBook.BatchView {

    /// <summary>
    /// ComImport with FDual means the slot order of these members must match the native vtable
    /// exactly, so adding, removing or reordering a member shifts every later call to the wrong
    /// native method. The Guid is the interface id the cast asks for; if the COM object does not
    /// implement it, the cast throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("AC08C61F-89EB-44D4-A46E-6C9734393CEF")]
    public interface IDualBatchResultsSymbol_v3_015 {
        /// <summary>
        /// Read-only interface pointer to the host application object; it has no setter, so the
        /// symbol cannot be moved to another application through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        PBObjLib.Application Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Name is marshaled as a BSTR in both directions, so a .NET string goes in and comes out
        /// with no manual conversion; the native object decides which names are valid or unique.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        string Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// Parent comes back as a plain IDispatch and is typed as object, so callers either use
        /// late binding (dynamic) or cast it to a known interface themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        object Parent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Font uses the standard OLE font dispatch interface from stdole; assigning it passes an
        /// interface pointer, so the native object may keep the caller's font object rather than a
        /// copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp Font { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface), System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] set; }
        /// <summary>
        /// Columns is read-only here: callers change columns through the returned collection
        /// object, not by assigning a new one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        PIBatchResultsCtrls.Columns Columns { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Unlike Columns, ResultItems has a setter, so the whole item collection can be replaced
        /// with another interface pointer of the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        PIBatchResultsCtrls.ResultItems ResultItems { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        /// <summary>
        /// Read-only count that pairs with SelectionList, which fetches one selected item by
        /// integer index; read the count first to know how many indices to ask for.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        int SelectionCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)] get; }
        /// <summary>
        /// This bool and every other bool member here marshal as a COM VARIANT_BOOL by default for
        /// COM interfaces, so true crosses as -1, not 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        bool ShowLegend { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Plain read/write flag with no parameters; the interface gives no order of calls for it,
        /// so its effect on later updates is decided by the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        bool BulkUpdate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// The selection mode is an enum from the batch results controls library; values outside
        /// that enum pass through unchecked on the .NET side and are accepted or rejected by the
        /// native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        PIBatchResultsCtrls.pibvResultsSelectionType SelectionType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(10)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(10)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// RefreshInterval is a double; this declaration sets no unit or valid range, so both come
        /// from the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        double RefreshInterval { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// HorizontalOffset and the VerticalOffset below are single-precision floats marked
        /// FHidden, so object browsers do not list them, but vtable and dispatch calls still reach
        /// them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        float HorizontalOffset { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(12)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(12)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId(13)]
        float VerticalOffset { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(13)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(13)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Read/write integer; ExpandItem takes its own level count per call, so the two are
        /// separate settings on the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        int HierarchyLevels { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(14)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(14)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// ReadOnly and AllowEdits (dispatch id 22) are separate flags; neither setter here updates
        /// the other, so code that changes one should check the other too.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        bool ReadOnly { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(15)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(15)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Read-only 32-bit integer; there is no setter, so it can only be read from the native
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        int hwnd { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(16)] get; }
        /// <summary>
        /// IndexerName makes this indexer appear to COM and dispatch callers as the property
        /// ChildItems, while C# callers write symbol[key]. Both the key and the result are
        /// VARIANTs, so the key can be any value that marshals to a VARIANT, and the result must be
        /// cast by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ChildItems")]
        [System.Runtime.InteropServices.DispId(17)]
        object this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(17)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; }
        /// <summary>
        /// SpecialName get_ methods like this one are parameterized property getters that C# cannot
        /// declare as properties, so they are called as methods: get_ItemExpanded(item) returns
        /// whether the item given as a VARIANT is expanded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(18)]
        bool get_ItemExpanded([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        /// <summary>
        /// Same pattern as get_ItemExpanded: takes the item as a VARIANT and returns a bool from
        /// the native tree, without expanding anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(19)]
        bool get_ItemHasChildren([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        /// <summary>
        /// Returns the parent of the given item as a ResultItem interface; what comes back for a
        /// top-level item is decided by the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PIBatchResultsCtrls.ResultItem get_ParentItem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        /// <summary>
        /// Setter and getter for the same dispatch id 21 form one COM property. The setter takes
        /// its bool by reference with In and Out, so it must be called with a variable (ref flag),
        /// and the native side may write a value back into that variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(21)]
        void set_PreserveHierarchyExpansion([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool __MIDL__IDualBatchResultsSymbol_v3_0150025);
        /// <summary>
        /// Getter half of the property whose setter is declared just above; it takes no arguments,
        /// unlike the item-based getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(21)]
        bool get_PreserveHierarchyExpansion();
        /// <summary>
        /// Read/write flag for dispatch id 22; see ReadOnly for how it relates to that flag.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        bool AllowEdits { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(22)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(22)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Hidden method with no arguments or result; it takes its input from the current items and
        /// columns of the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(23)]
        void RefreshSort();
        /// <summary>
        /// Maps a position in sorted order to an item. ResultItemSortIndex does the reverse, so for
        /// an item i, ResultItemSorted(ResultItemSortIndex(i)) should give back i if both use the
        /// same sort state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PIBatchResultsCtrls.ResultItem ResultItemSorted([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Reverse of ResultItemSorted: takes an item as a VARIANT and returns its integer position
        /// in the current sort order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(25)]
        int ResultItemSortIndex([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        /// <summary>
        /// NewItems is one VARIANT, so a single item, an array or a collection can be passed
        /// without overloads; which forms are accepted is decided by the native import.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(26)]
        void ImportBatchItems([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewItems);
        /// <summary>
        /// All three arguments have defaults: visible subset, sorted, all types. A bare
        /// ExportResultItems() call therefore means (pibrExportSubset_Visible, true,
        /// pibrExportTypeAll). The result is a VARIANT that the caller must cast to the type it
        /// expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(27)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ExportResultItems([System.Runtime.InteropServices.In] PIBatchCommon.pibvResultItemExportContent Subset = PIBatchCommon.pibvResultItemExportContent.pibrExportSubset_Visible, [System.Runtime.InteropServices.In] bool Sorted = true, [System.Runtime.InteropServices.In] PIBatchCommon.pibvResultsExportType ListType = PIBatchCommon.pibvResultsExportType.pibrExportTypeAll);
        /// <summary>
        /// Takes no arguments and returns a single ResultItem; use SelectionCount and SelectionList
        /// to read every selected item when more than one can be selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(28)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PIBatchResultsCtrls.ResultItem SelectedItem();
        /// <summary>
        /// Takes a plain int index, unlike the VARIANT keys used elsewhere. Valid indices are
        /// bounded by SelectionCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(29)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PIBatchResultsCtrls.ResultItem SelectionList([System.Runtime.InteropServices.In] int Index);
        /// <summary>
        /// Clears the selection in one call, without passing each item to set_ItemSelected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(30)]
        void SelectionClear();
        /// <summary>
        /// The default argument is true, so a bare Refresh() call is the same as Refresh(true);
        /// pass false explicitly to choose the other mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(31)]
        void Refresh([System.Runtime.InteropServices.In] bool RunningBatchItemsOnly = true);
        /// <summary>
        /// Both parameters are Optional VARIANTs. When C# callers leave one out, Type.Missing is
        /// passed, so the native object can tell "not given" apart from null, and the call can name
        /// an item, a column, both or neither.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(32)]
        bool EnsureVisible([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Column);
        /// <summary>
        /// Results come back through the four ref floats, so callers pass variables that the native
        /// side overwrites. The bool result says whether those outputs can be used, so read it
        /// before trusting Left, Top, Width and Height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(33)]
        bool ItemPosition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Column, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float Left, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float Top, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float Width, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref float Height);
        /// <summary>
        /// Inverse of ItemPosition: takes a point and returns through the two ref interface
        /// parameters the item and column under it. Callers should check the bool result before
        /// using those outputs, since the ref values may not have been set on a miss.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(34)]
        bool ItemHitTest([System.Runtime.InteropServices.In] float X, [System.Runtime.InteropServices.In] float y, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref PIBatchResultsCtrls.ResultItem Item, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref PIBatchResultsCtrls.Column Column);
        /// <summary>
        /// Takes the item as a VARIANT; pairs with ExpandItem, and get_ItemExpanded reports the
        /// state afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(35)]
        void CollapseItem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        /// <summary>
        /// NumberOfLevels defaults to 1, so ExpandItem(item) opens one level; larger values ask the
        /// native object to open that many levels below the item in one call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(36)]
        void ExpandItem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.In] int NumberOfLevels = 1);
        /// <summary>
        /// Show defaults to false, so FindItem(key) only looks the item up; passing true also asks
        /// the native object to display it, much like EnsureVisible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(37)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PIBatchResultsCtrls.ResultItem FindItem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.In] bool Show = false);
        /// <summary>
        /// Returns the cell as text in the BSTR result and also writes a value into VariantData,
        /// which is In and Out, so the caller gets both a display string and a value for the same
        /// item and column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CellData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Column, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object VariantData);
        /// <summary>
        /// Hidden, with no arguments or result; it sits next to Refresh (dispatch id 31) but takes
        /// none of its options.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(39)]
        void RefreshFast();
        /// <summary>
        /// Getter of a parameterized property for dispatch id 40: get_ItemSelected(item) reads
        /// whether the item is selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(40)]
        bool get_ItemSelected([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        /// <summary>
        /// Setter of the same property: the item comes first and the new bool value second,
        /// matching the COM put order, so swapping them would not compile and dispatch calls must
        /// keep this order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(40)]
        void set_ItemSelected([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.In] bool __MIDL__IDualBatchResultsSymbol_v3_0150038);
        /// <summary>
        /// This member and the next ones use large negative dispatch ids, outside the 1 to 40
        /// series above. Late-bound callers find them by those exact values, so the numbers must
        /// stay as declared. This one is a hidden 16-bit read/write value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397625)]
        short _xTop { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397625), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397625), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Hidden 16-bit read/write value with its own fixed negative dispatch id; it is separate
        /// from the float offsets above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397624)]
        short _xLeft { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397624), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397624), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Hidden 16-bit read/write value; like the others in this group, it is reached by its
        /// exact negative dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397623)]
        short _xHeight { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397623), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397623), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Hidden 16-bit read/write value. Its dispatch id is not next in line after the previous
        /// three, so each id here must be copied exactly rather than counted up.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397616)]
        short _xWidth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(-2147397616)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden), System.Runtime.InteropServices.DispId(-2147397616)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// A symbol-level bool with a negative dispatch id; it takes no item, unlike
        /// get_ItemSelected and set_ItemSelected, which work on one result item each.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397628)]
        bool Selected { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397628)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397628)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Read/write bool with its own negative dispatch id, marshaled as a VARIANT_BOOL like the
        /// other flags.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397627)]
        bool Enabled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397627)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397627)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Last vtable slot of the interface. New members may only be appended after it, because
        /// inserting them anywhere earlier would misalign the native vtable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397626)]
        bool Visible { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397626)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-2147397626)] [param: System.Runtime.InteropServices.In] set; }
    }
}
