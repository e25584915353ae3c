/*
 * Declares a dispatch-only COM event interface for a batch results display, plus delegate types
 * for most of its events. The events cover items being added, changed or removed, column add,
 * change, remove, reorder and sort, selection and sort-rank changes, and mouse and keyboard input.
 * The runtime implements the members through COM interop and binds each call by DispId. Every
 * parameter is passed by reference, so any value a handler assigns is marshaled back to the
 * raising side.
 */
using OSIsoft.PIBatchResultsCtrls;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OSIsoft.ProcessBook.BatchView
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("90F9BF37-40B5-44D3-9724-3EDC85EB0788")]
	public interface EBatchResultsSymbol
	{
		/// <summary>
		/// ResultItems and Count both pass by reference, so a handler may replace either and the
		/// new values travel back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ItemAdd([In] [Out] ref ResultItem[] ResultItems, [In] [Out] ref int Count);

		/// <summary>
		/// ResultItems and Elements are separate arrays that share the single Count parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void ItemChange([In] [Out] ref ResultItem[] ResultItems, [In] [Out] ref pibvChangedResultItemElement[] Elements, [In] [Out] ref int Count);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ItemRemove([In] [Out] ref ResultItem[] ResultItems, [In] [Out] ref int Count);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void SelectionChange();

		/// <summary>
		/// Column is marshaled as a COM interface pointer by reference, so a handler could hand
		/// back a different object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void ColumnAdd([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void ColumnChange([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column, [In] [Out] ref pibvChangedColumnElement Element);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void ColumnRemove([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column);

		/// <summary>
		/// FromPosition and ToPosition are plain by-reference ints; nothing here states whether
		/// they count from zero or from one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void ColumnReorder([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column, [In] [Out] ref int FromPosition, [In] [Out] ref int ToPosition);

		/// <summary>
		/// Direction is an int rather than an enum, so this declaration puts no limit on its
		/// values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void ColumnSort([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column, [In] [Out] ref int Direction);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void SortRankChange();

		/// <summary>
		/// DoubleClick uses the control-specific DispId 11, while the mouse and key events below
		/// use negative DispIds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void DoubleClick([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref float X, [In] [Out] ref float y);

		/// <summary>
		/// DispIds -605, -606 and -607 are the standard OLE stock-event DISPIDs for MouseDown,
		/// MouseMove and MouseUp, with short Button and Shift and float coordinates as in the stock
		/// mouse event shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-605)]
		void MouseDown([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref float X, [In] [Out] ref float y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-606)]
		void MouseMove([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref float X, [In] [Out] ref float y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-607)]
		void MouseUp([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref float X, [In] [Out] ref float y);

		/// <summary>
		/// DispIds -602, -603 and -604 are the standard OLE stock-event DISPIDs for KeyDown,
		/// KeyPress and KeyUp.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-602)]
		void KeyDown([In] [Out] ref short KeyCode, [In] [Out] ref short Shift);

		/// <summary>
		/// KeyAscii is by reference, so the value the handler leaves in it is returned to the
		/// raising side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-603)]
		void KeyPress([In] [Out] ref short KeyAscii);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-604)]
		void KeyUp([In] [Out] ref short KeyCode, [In] [Out] ref short Shift);
	}

	/// <summary>
	/// Each delegate below is hidden from COM and mirrors its same-named interface method,
	/// including by-reference parameters and marshaling attributes, so the two must change
	/// together.
	/// </summary>
	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_ColumnReorderEventHandler([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref Column Column, [In] [Out] ref int FromPosition, [In] [Out] ref int ToPosition);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_DoubleClickEventHandler([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref float X, [In] [Out] ref float y);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_ItemAddEventHandler([In] [Out] ref ResultItem[] ResultItems, [In] [Out] ref int Count);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_ItemChangeEventHandler([In] [Out] ref ResultItem[] ResultItems, [In] [Out] ref pibvChangedResultItemElement[] Elements, [In] [Out] ref int Count);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_ItemRemoveEventHandler([In] [Out] ref ResultItem[] ResultItems, [In] [Out] ref int Count);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_KeyDownEventHandler([In] [Out] ref short KeyCode, [In] [Out] ref short Shift);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_KeyPressEventHandler([In] [Out] ref short KeyAscii);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_KeyUpEventHandler([In] [Out] ref short KeyCode, [In] [Out] ref short Shift);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_MouseDownEventHandler([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref float X, [In] [Out] ref float y);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_MouseMoveEventHandler([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref float X, [In] [Out] ref float y);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_MouseUpEventHandler([In] [Out] ref short Button, [In] [Out] ref short Shift, [In] [Out] ref float X, [In] [Out] ref float y);

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_SelectionChangeEventHandler();

	[ComVisible(false)]
	public delegate void EBatchResultsSymbol_SortRankChangeEventHandler();
}
