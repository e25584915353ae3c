/*
 * Declares the COM interop contracts through which managed code talks to batch trend and batch
 * Gantt components and handles their events. IBatchTrendEvents and the dispatch-only EBatchTrend
 * list the same eleven events. EBatchTrend binds each one by a fixed DispId, while
 * IBatchTrendEvents depends on the order its methods are declared in. The ComVisible(false)
 * delegates copy the parameter lists of events on those interfaces so managed handlers receive the
 * same marshaled arguments. ElementsClass wraps a creatable coclass whose members are implemented
 * by the COM runtime. IDualBatchGantt describes a dual interface whose members are reached either
 * through the vtable or by DispId.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace OSIsoft.ProcessBook.BatchView
{
	// Guids for each scriptable object
	[ComImport, Guid("D889B2B2-A95A-11D1-95C2-00A0C931BFC8"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	public interface IBatchTrendEvents
	{
		// Object Methods --------------------------------

		void Click([In] int lvarX, [In] int lvarY);
		/// <summary>
		/// Because bCancelDefault is marshaled [In, Out] by reference, whatever value the handler
		/// leaves in it is copied back to the component that raised the event. This lets the
		/// handler's answer reach the caller after the call returns.
		/// </summary>
		void BeforeRightClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
		void BeforeDoubleClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
		void Move();
		void BeforeDelete([In, Out] ref bool bCancelDefault);
		/// <summary>
		/// UpdatedBatch arrives as a COM interface pointer rather than a copied value, so reading
		/// its members makes calls back into the component. The ntrace argument is a plain 32-bit
		/// integer.
		/// </summary>
		void DataUpdate([MarshalAs(UnmanagedType.Interface), In] LiveBatch UpdatedBatch, [In] int ntrace );
		void DataRefresh();
		/// <summary>
		/// Time is passed as a BSTR, so it reaches the handler as a string. The string is not
		/// parsed into a DateTime.
		/// </summary>
		void DropCursor([MarshalAs(UnmanagedType.Interface), In] Cursor DroppedCursor, [MarshalAs(UnmanagedType.BStr), In] string Time);
		void TimeRangeChange([MarshalAs(UnmanagedType.BStr), In] string StartTime, [MarshalAs(UnmanagedType.BStr), In] string EndTime);
		void Zoom();
		void BatchComplete([MarshalAs(UnmanagedType.Interface), In] LiveBatch CompletedBatch);
		/// <summary>
		/// This interface has no DispId attributes, so its vtable slots follow declaration order.
		/// Inserting or reordering methods here shifts every slot after the change.
		/// </summary>
		void BatchAlign([MarshalAs(UnmanagedType.Interface), In] LiveBatch SourceBatch, [MarshalAs(UnmanagedType.BStr), In] string SourcePhase, [MarshalAs(UnmanagedType.BStr), In] string SourceStep, [MarshalAs(UnmanagedType.Interface), In] LiveBatch TargetBatch, [MarshalAs(UnmanagedType.BStr), In] string TargetPhase, [MarshalAs(UnmanagedType.BStr), In] string TargetStep);
	}

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_ClickEventHandler([In] int lvarX, [In] int lvarY);

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_BeforeRightClickEventHandler([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_BeforeDoubleClickEventHandler([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_MoveEventHandler();

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_BeforeDeleteEventHandler([In, Out] ref bool bCancelDefault);

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_DataUpdateEventHandler([MarshalAs(UnmanagedType.Interface), In] LiveBatch UpdatedBatch, [In] int ntrace );

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_DataRefreshEventHandler();

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_ZoomEventHandler();

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchTrend_BatchCompleteEventHandler([MarshalAs(UnmanagedType.Interface), In] LiveBatch CompletedBatch);

	// Guids for each scriptable object
	[ComImport, Guid("D889B2B3-A95A-11D1-95C2-00A0C931BFC8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface EBatchTrend{
		// Object Methods --------------------------------

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
		void Click([In] int lvarX, [In] int lvarY);
		/// <summary>
		/// The DispIds do not follow declaration order; for example, Click is 6 and
		/// BeforeRightClick is 1. A dispatch call is matched by DispId alone, so each number must
		/// stay as written even if the methods are reordered.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
		void BeforeRightClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
		void BeforeDoubleClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
		void Move();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
		void BeforeDelete([In, Out] ref bool bCancelDefault);
		/// <summary>
		/// The data-related events use DispIds from 202 to 208. Renaming a method here does not
		/// change which event it receives, because binding uses the number.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(206)]
		void DataUpdate([MarshalAs(UnmanagedType.Interface), In] LiveBatch UpdatedBatch, [In] int ntrace );
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(202)]
		void DataRefresh();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(203)]
		void DropCursor([MarshalAs(UnmanagedType.Interface), In] Cursor DroppedCursor, [MarshalAs(UnmanagedType.BStr), In] string Time);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(204)]
		void TimeRangeChange([MarshalAs(UnmanagedType.BStr), In] string StartTime, [MarshalAs(UnmanagedType.BStr), In] string EndTime);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(205)]
		void Zoom();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(207)]
		void BatchComplete([MarshalAs(UnmanagedType.Interface), In] LiveBatch CompletedBatch);
		/// <summary>
		/// BatchAlign carries a source batch, phase and step and a target batch, phase and step.
		/// Each batch is an interface pointer and each phase or step is a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(208)]
		void BatchAlign([MarshalAs(UnmanagedType.Interface), In] LiveBatch SourceBatch, [MarshalAs(UnmanagedType.BStr), In] string SourcePhase, [MarshalAs(UnmanagedType.BStr), In] string SourceStep, [MarshalAs(UnmanagedType.Interface), In] LiveBatch TargetBatch, [MarshalAs(UnmanagedType.BStr), In] string TargetPhase, [MarshalAs(UnmanagedType.BStr), In] string TargetStep);
	}

	/// <summary>
	/// DefaultMember("Item") together with DispId(0) makes Item the default member, so late-bound
	/// callers can index the collection directly. The extern methods have no managed bodies and are
	/// dispatched to the COM object.
	/// </summary>
	[ComImport, Guid("0AEF76B7-E6E8-11D2-BF11-00104B2E26BA"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class ElementsClass : IDualElements, Elements, IEnumerable
	{
		// methods
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return:MarshalAs(UnmanagedType.Interface)]
		public virtual extern Element Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object vSelector);
		/// <summary>
		/// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, which is what lets foreach iterate over the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		public virtual extern IEnumerator GetEnumerator();
	}

	// Guids for each scriptable object
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("F65097C7-5B8C-4F9E-89C3-E9E37C2D4141")]
	public interface IDualBatchGantt : IDualBatchGantt_v3_015
	{
		/// <summary>
		/// These DispIds start at 65537 and must match the component's type library exactly.
		/// Properties that declare only a getter are read-only to callers.
		/// </summary>
		[DispId(65537)]
		int BackgroundColor { get; [param:In] set; }
		[DispId(65538)]
		int FillColor { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param:In] set; }
		[DispId(65539)]
		int LineColor { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param:In] set; }
		/// <summary>
		/// LineStyle has only a hidden getter. It returns an interface that callers change through
		/// its own members instead of assigning a new one.
		/// </summary>
		[DispId(65540)]
		PBObjLib.LineStyle LineStyle { [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return:MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(65541)]
		PBObjLib.Application Application { [return:MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Container and Parent are returned as raw IDispatch objects. Callers must use late
		/// binding or cast them to a known interface.
		/// </summary>
		[DispId(65542)]
		object Container { [return:MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(65543)]
		string EndTime { [return:MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(65544)]
		PBObjLib.IDualFont Font { [return:MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(65545)]
		string Name { [return:MarshalAs(UnmanagedType.BStr)] get; [param:In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(65546)]
		object Parent { [return:MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(65547)]
		int PtCount { get; }
		[DispId(65548)]
		string StartTime { [return:MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(65549)]
		int Type { get; }
		[DispId(65550)]
		bool IsMultiState { get; }
		/// <summary>
		/// GetCapability takes a numeric capability id and returns true or false. The meaning of
		/// each id is defined by the component.
		/// </summary>
		[DispId(65551)]
		bool GetCapability([In] int lCapabilityID);
		[DispId(65552)]
		[return:MarshalAs(UnmanagedType.BStr)]
		string GetTagName([In] int lTagNumber);
		[DispId(65554)]
		bool SetName([MarshalAs(UnmanagedType.BStr), In] string lpszName);
		[DispId(65555)]
		bool SetTimeRange([MarshalAs(UnmanagedType.BStr), In] string lpszStartTime, [MarshalAs(UnmanagedType.BStr), In] string lpszEndTime);
		/// <summary>
		/// The hidden _x properties use 16-bit short values and negative DispIds. Both must be kept
		/// as written, or the vtable or dispatch binding will no longer match the component.
		/// </summary>
		[DispId(-2147397625)]
		short _xTop { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param:In] set; }
		[DispId(-2147397624)]
		short _xLeft { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param:In] set; }
		[DispId(-2147397623)]
		short _xHeight { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param:In] set; }
		[DispId(-2147397616)]
		short _xWidth { [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param:In] set; }
		/// <summary>
		/// Selected, Visible and Enabled also use negative DispIds, unlike most other members of
		/// this interface.
		/// </summary>
		[DispId(-2147397628)]
		bool Selected { get; [param:In] set; }
		[DispId(65556)]
		[return:MarshalAs(UnmanagedType.Interface)]
		PBObjLib.MultiState GetMultiState();
		/// <summary>
		/// SetMultiState takes an IDispatch object and returns another IDispatch object. Both are
		/// untyped on the managed side.
		/// </summary>
		[DispId(65557)]
		[return:MarshalAs(UnmanagedType.IDispatch)]
		object SetMultiState([MarshalAs(UnmanagedType.IDispatch), In] object idisp);
		[DispId(65558)]
		bool MakeStatic();
		[DispId(65559)]
		bool DefineMSProperties();
		[DispId(65561)]
		short Rotation { get; [param:In] set; }
		[DispId(-2147397626)]
		bool Visible { get; [param:In] set; }
		[DispId(-2147397627)]
		bool Enabled { get; [param:In] set; }
		[DispId(65562)]
		bool EnableScript { get; [param:In] set; }
		/// <summary>
		/// CreateMultiState takes a tag name as a BSTR and returns a MultiState interface pointer.
		/// </summary>
		[DispId(65563)]
		[return:MarshalAs(UnmanagedType.Interface)]
		PBObjLib.MultiState CreateMultiState([MarshalAs(UnmanagedType.BStr), In] string TagName);
		/// <summary>
		/// Flip takes a pbFlipType value from PBObjLib and reports its outcome as a bool.
		/// </summary>
		[DispId(65564)]
		bool Flip([In] PBObjLib.pbFlipType FlipType);
	}

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchSymGroup_DataRefreshEventHandler();

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchSymGroup_DataUpdateEventHandler([MarshalAs(UnmanagedType.Interface), In] LiveBatch UpdatedBatch, [In] int ntrace );

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchSymGroup_MoveEventHandler();

	// Delegate declaration.
	[ComVisible(false)]
	public delegate void EBatchSymGroup_ZoomEventHandler();
}
