/*
 * Declares the COM dual interface through which .NET code reads and changes a display window: its
 * position and size, visible viewport, time range in text and UTC-number form, scroll bars, zoom,
 * clipboard edits, saving, printing and its child collections. Each member has an InternalCall
 * body, so the runtime forwards every call to the underlying COM object, either through the vtable
 * or through IDispatch with the given DispId. Members inherited from IDualDisplay_v3_2 are
 * redeclared with new and sit in one ordered list with the added members, because that declaration
 * order fixes the vtable slots the COM object expects.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using stdole;

namespace PBObjLib
{
	#region Interface Declarations
	
    /// <summary>
	/// Clients of the Display object should use this interface.  It is defined dual.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("3C0C812B-4762-4002-9D4F-CA9764331FF5")]
	public interface IDualDisplay_v3_5 : IDualDisplay_v3_2
	{
		/// <summary>
		/// Redeclared with new because a ComImport interface gets no vtable slots from its base
		/// interface; removing or reordering any member here shifts every later slot and sends
		/// calls to the wrong COM method.
		/// </summary>
		[DispId(1)]
		new Application Application
		{
			// Interface marshaling hands back a COM interface pointer wrapped as an Application
			// object rather than a late-bound IDispatch.
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		new Int32 BackgroundColor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			set;
		}

		/// <summary>
		/// Read-only here and marshaled from a COM BSTR into a .NET string.
		/// </summary>
		[DispId(3)]
		new String EndTime
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[DispId(4)]
		new String StartTime
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
		}

		[DispId(5)]
		new Entry Entry
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
		}

		[DispId(6)]
		new Int32 Height
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			set;
		}

		[DispId(7)]
		new Int32 Left
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			set;
		}

		[DispId(8)]
		new Int32 Top
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			set;
		}

		[DispId(9)]
		new Int32 Width
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			set;
		}

		/// <summary>
		/// Returned as a raw IDispatch held in an object, so callers must cast it or bind late to
		/// use it.
		/// </summary>
		[DispId(12)]
		new object Parent
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			get;
		}

		/// <summary>
		/// Read-only, unlike Top, Left, Height and Width above, which also have setters.
		/// </summary>
		[DispId(13)]
		new Int32 ViewTop
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(13)]
			get;
		}

		[DispId(14)]
		new Int32 ViewLeft
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			get;
		}

		[DispId(15)]
		new Int32 ViewHeight
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(15)]
			get;
		}

		[DispId(16)]
		new Int32 ViewWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(16)]
			get;
		}

		/// <summary>
		/// Both bounds travel as BSTR text; a false return raises no exception, so callers have to
		/// check the Boolean result themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		new Boolean SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] String bsStart, [In] [MarshalAs(UnmanagedType.BStr)]  String bsEnd);

		/// <summary>
		/// Hidden from type-library browsers and keeps 16-bit arguments; Scroll, declared further
		/// down with DispId 18, takes the same pair as 32-bit values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1610809358)]
		new Boolean _xScroll([In] Int16 nAmountToScroll, [In] Int16 fyAmountToScroll);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		new Boolean Minimize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		new Boolean Maximize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		new Boolean Restore();

		/// <summary>
		/// vArg is marshaled as a VARIANT, so any boxed value or null can be passed and the COM
		/// side decides what it means.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		new void Close([In] [MarshalAs(UnmanagedType.Struct)] object vArg);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		new void Refresh();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		new Boolean Copy();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		new Boolean Cut();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		new Boolean Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		new void Paste();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		new Boolean Revert();

		/// <summary>
		/// Hidden, and its optional VARIANT argument may be left out; PrintOut, declared later with
		/// no arguments, is the visible print call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1610809352)]
		new void _xPrintOut([In] [MarshalAs(UnmanagedType.Struct)] [Optional] object varArg);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		new void PrintPreview();

		/// <summary>
		/// The order is top, left, height, width; swapping arguments still compiles because all
		/// four are Int32.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		new Boolean SetViewPort([In] Int32 nTop, [In] Int32 nLeft, [In] Int32 nHeight, [In] Int32 nWidth);

		/// <summary>
		/// C# exposes this hidden DispId as an indexer named _xSymbols; the optional VARIANT
		/// selector is passed through as is and the result comes back as IDispatch.
		/// </summary>
		[IndexerName("_xSymbols")]
		[DispId(1610809348)]
		new object this[[In] [MarshalAs(UnmanagedType.Struct)] [Optional] object vArg]
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(1610809348)]
			get;
		}

		/// <summary>
		/// Declared as a plain SpecialName method rather than as a second indexer, because an
		/// interface can hold only one indexer with this parameter list.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[SpecialName]
		[DispId(1610809349)]
		new object get__xSelectedSymbols([In] [MarshalAs(UnmanagedType.Struct)] [Optional] object vArg);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		new Boolean Save();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		new Boolean SaveAs([In] [MarshalAs(UnmanagedType.BStr)] String szFileName, [In] [Optional] pbpdFILEFORMAT vFileFormat);

		/// <summary>
		/// First member without new, so it is added in this interface and its slot follows directly
		/// after SaveAs.
		/// </summary>
		[DispId(36)]
		OLEObjects OLEObjects
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(36)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void Activate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		void SetScrollBars([In] pbScrollBarStatus RunMode, [In] pbScrollBarStatus BuildMode);

		/// <summary>
		/// Reports both modes as Int32 through out parameters while SetScrollBars takes
		/// pbScrollBarStatus, so callers cast to compare the results with that enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		void GetScrollBars(out Int32 RunMode, out Int32 BuildMode);

		/// <summary>
		/// Carried as a VARIANT, so the getter returns a boxed value whose type the COM object
		/// chooses and the setter accepts any boxed value.
		/// </summary>
		[DispId(40)]
		 Object Zoom
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(40)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(40)]
			set;
		}

		[DispId(41)]
		String Path
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(41)]
			get;
		}

		[DispId(42)]
		Boolean ReadOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(42)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(42)]
			set;
		}

		[DispId(43)]
		Boolean Modified
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(43)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(43)]
			set;
		}

		[DispId(44)]
		Boolean IsPDI
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(44)]
			get;
		}

		/// <summary>
		/// DispIds 32 and 33 sit after 44 because slot order, not DispId order, decides position;
		/// moving these to match their numbers would break vtable calls.
		/// </summary>
		[DispId(32)]
		Symbols Symbols
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(32)]
			get;
		}

		[DispId(33)]
		SelectedSymbols SelectedSymbols
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(33)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		void PrintOut();

		/// <summary>
		/// A SpecialName let_ method sharing DispId 45 with MouseIcon, giving a separate put entry
		/// with its own vtable slot ahead of the property's accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(45)]
		[TypeLibFunc(TypeLibFuncFlags.FBindable)]
		void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp retval);

		/// <summary>
		/// The property itself carries no DispId; each accessor names 45, the same number used by
		/// let_MouseIcon.
		/// </summary>
		IPictureDisp MouseIcon
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[return: ComAliasName("stdole.IPictureDisp")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FBindable)]
			[DispId(45)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FBindable)]
			[DispId(45)]
			[param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
			set;
		}

		[DispId(46)]
		pbMousePointer MousePointer
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(46)]
			[TypeLibFunc(TypeLibFuncFlags.FBindable)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(46)]
			set;
		}

		[DispId(47)]
		Datasets Datasets
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(47)]
			get;
		}

		[DispId(48)]
		PBNamedValues NamedValues
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(48)]
			get;
		}

		[DispId(49)]
		Layers Layers
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(49)]
			get;
		}

		[DispId(50)]
		ContextHandlers ContextHandlers
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(50)]
			get;
		}

		[DispId(51)]
		bool DisplayServerTimeZone
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(51)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(51)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(52)]
		void RerouteSelectedConnectors();

		[DispId(53)]
		pbWindowState WindowState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(53)]
			get;
		}

		[DispId(54)]
		bool EnableConnectorAttachments
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(54)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(54)]
			set;
		}

		[DispId(55)]
		bool AutoEnableScripting
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(55)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(55)]
			set;
		}

		/// <summary>
		/// Redeclared with new among the added members, so its vtable slot lies here, not next to
		/// DispId 17 where its number would place it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		new bool Scroll([In] Int32 nAmountToScroll, [In] Int32 fyAmountToScroll);

		[DispId(56)]
		double UTCStartTime
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(56)]
			get;
		}

		[DispId(57)]
		double UTCEndTime
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(57)]
			get;
		}

		/// <summary>
		/// Counterpart of SetTimeRange taking both ends as doubles, the same type UTCStartTime and
		/// UTCEndTime return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(58)]
		new Boolean SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(59)]
		void PrintTo([In] [MarshalAs(UnmanagedType.BStr)] String szPrinterName);

		/// <summary>
		/// Fills five out values in one call, three BSTR strings and two doubles, and returns a
		/// Boolean status alongside them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(60)]
		bool DisplayTimeZoneInfo([MarshalAs(UnmanagedType.BStr)] out String ServerName, 
			out double UTCStartTime, out double UTCEndTime, 
			[MarshalAs(UnmanagedType.BStr)] out String StartTime, [MarshalAs(UnmanagedType.BStr)] out String EndTime);
	
		/// <summary>
		/// Last slot of the interface; members added later go after it so existing slots stay in
		/// place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61)]
		void ScrollByTime([In] double dSeconds);
    }
    #endregion
}
