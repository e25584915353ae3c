/*
 * Declares the dispatch-only COM event interface that a display object calls, plus delegate types
 * that copy the signatures of individual members so managed code can hold handlers for them. The
 * event source reaches EDisplay members through IDispatch by DispId, so each DispId and parameter
 * list must match what the source sends, while declaration order has no effect on dispatch.
 * Parameters marked [In, Out] ref carry the handler's value back to the source after the call,
 * which is how cancel flags, credentials, actions and replacement objects are returned.
 */
using System.Runtime.InteropServices;

namespace PBObjLib
{
	/// <summary>
	/// ComImport with this Guid binds the interface to an existing COM IID, and a connection point
	/// matches sinks by that IID, so the Guid must stay as it is. InterfaceIsIDispatch routes every
	/// call through IDispatch::Invoke, and FHidden keeps the interface out of type-library
	/// browsing.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[Guid("0BAE9851-91B3-11D0-83D1-00AA003A6DC8")]
	public interface EDisplay
	{
		/// <summary>
		/// Most members carry PreserveSig. BeforeConnection, ConnectionFailed,
		/// ConnectionPointToolTipText, TimeRangeChange and TimeRangeChangeUTC do not, so adding or
		/// removing the attribute on any member changes how its signature maps to COM.
		/// </summary>
		[PreserveSig]
		[DispId(1)]
		void Open();

		/// <summary>
		/// lvarX and lvarY arrive as plain ints. Because bCancelDefault is [In, Out], whatever the
		/// handler sets is marshaled back to the source when the call returns.
		/// </summary>
		[PreserveSig]
		[DispId(2)]
		void BeforeRightClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

		[PreserveSig]
		[DispId(3)]
		void BeforeDoubleClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

		[PreserveSig]
		[DispId(4)]
		void BeforeClose([In, Out] ref bool bCancelDefault);

		[PreserveSig]
		[DispId(5)]
		void Activate();

		[PreserveSig]
		[DispId(6)]
		void BeforePrint([In, Out] ref bool bCancel);

		/// <summary>
		/// bSaveAsUi is input only; only bCancel travels back to the caller.
		/// </summary>
		[PreserveSig]
		[DispId(7)]
		void BeforeSave([In] bool bSaveAsUi, [In, Out] ref bool bCancel);

		[PreserveSig]
		[DispId(8)]
		void Deactivate();

		[PreserveSig]
		[DispId(9)]
		void SelectionChange();

		[PreserveSig]
		[DispId(10)]
		void Click([In] int lvarX, [In] int lvarY);

		[PreserveSig]
		[DispId(11)]
		void DataUpdate();

		[PreserveSig]
		[DispId(12)]
		void Terminate();

		/// <summary>
		/// IDispatch matches arguments by position, so reordering these six ints would silently
		/// swap them. The order is left, top, width, height, then the two deltas.
		/// </summary>
		[PreserveSig]
		[DispId(13)]
		void Scroll([In] int lLeft, [In] int lTop, [In] int lWidth, [In] int lHeight, [In] int lDeltaX, [In] int lDeltaY);

		/// <summary>
		/// UserName, Password and ConnectionString are BSTRs the handler may replace in place.
		/// MyDataset is marshaled as a VARIANT (UnmanagedType.Struct on object), and Optional marks
		/// it as one the source may leave out.
		/// </summary>
		[DispId(14)]
		void BeforeConnection([In, MarshalAs(UnmanagedType.BStr)] string Server, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string UserName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Password, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ConnectionString, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object MyDataset);

		/// <summary>
		/// Same argument shape as BeforeConnection, plus Retry, a pbConnectEnum the handler sets to
		/// hand a choice back to the source after the failure.
		/// </summary>
		[DispId(15)]
		void ConnectionFailed([In, MarshalAs(UnmanagedType.BStr)] string Server, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string UserName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Password, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ConnectionString, [In, Out] ref pbConnectEnum Retry, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object MyDataset);

		/// <summary>
		/// No member here carries DispId 16 or 17, so Size jumps from 15 to 18.
		/// </summary>
		[PreserveSig]
		[DispId(18)]
		void Size([In] int lWidth, [In] int lHeight, [In] int lDeltaX, [In] int lDeltaY);

		/// <summary>
		/// ttsym has no [In] attribute, but as a ref parameter it is still marshaled in both
		/// directions, like ToolTip.
		/// </summary>
		[PreserveSig]
		[DispId(19)]
		void ToolTipText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ToolTip, [MarshalAs(UnmanagedType.Interface)] ref Symbol ttsym);

		/// <summary>
		/// AfterSave is declared here but carries DispId 44, out of numeric order. Dispatch uses
		/// the number, not the position.
		/// </summary>
		[PreserveSig]
		[DispId(44)]
		void AfterSave();

		[PreserveSig]
		[DispId(20)]
		void AfterSymbolAdded([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol);

		[PreserveSig]
		[DispId(21)]
		void BeforeSymbolDelete([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, Out] ref bool CancelDefault);

		[PreserveSig]
		[DispId(22)]
		void OnOleDrop([In, MarshalAs(UnmanagedType.Interface)] PBDataObject pData, [In] int DropEffect, [In] int lvarX, [In] int lvarY, [In, Out] ref bool CancelDefault);

		[PreserveSig]
		[DispId(23)]
		void BeforeConnectionMade([In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] bool bIsFrom, [In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint, [In, Out] ref bool Cancel);

		[PreserveSig]
		[DispId(24)]
		void AfterConnectionMade([In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] bool bIsFrom, [In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint);

		[PreserveSig]
		[DispId(25)]
		void BeforeConnectionBroken([In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] bool bIsFrom, [In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint, [In, Out] ref bool Cancel);

		[PreserveSig]
		[DispId(26)]
		void AfterConnectionBroken([In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] bool bIsFrom, [In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint);

		[PreserveSig]
		[DispId(27)]
		void BeforeAttachmentAdded([In, MarshalAs(UnmanagedType.Interface)] Attachments pAttachments, [In, MarshalAs(UnmanagedType.Interface)] Attachment pAttachment, [In, Out] ref bool Cancel);

		[PreserveSig]
		[DispId(28)]
		void AfterAttachmentAdded([In, MarshalAs(UnmanagedType.Interface)] Attachments pAttachments, [In, MarshalAs(UnmanagedType.Interface)] Attachment pAttachment);

		[PreserveSig]
		[DispId(29)]
		void BeforeAttachmentDeleted([In, MarshalAs(UnmanagedType.Interface)] Attachments pAttachments, [In, MarshalAs(UnmanagedType.Interface)] Attachment pAttachment, [In, Out] ref bool Cancel);

		[PreserveSig]
		[DispId(30)]
		void AfterAttachmentDeleted([In, MarshalAs(UnmanagedType.Interface)] Attachments pAttachments, [In, MarshalAs(UnmanagedType.Interface)] Attachment pAttachment);

		[DispId(31)]
		void ConnectionPointToolTipText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ToolTip, [In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint);

		[PreserveSig]
		[DispId(32)]
		void BeforeDirectionChange([In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] pbFlowDirection ConnectionDirection, [In, Out] ref bool Cancel);

		[PreserveSig]
		[DispId(33)]
		void AfterDirectionChange([In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] pbFlowDirection OldConnectionDirection);

		/// <summary>
		/// Action and pOverrideConnectionPoint are both in/out. This lets the handler return an
		/// action value and a different ConnectionPoint reference for the connector end given by
		/// pConnector and bIsFrom.
		/// </summary>
		[PreserveSig]
		[DispId(34)]
		void BeforeConnectionPointAdded([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In] double WidthRatio, [In] double HeightRatio, [In, Out] ref pbConnPtAddAction Action, [In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] bool bIsFrom, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ConnectionPoint pOverrideConnectionPoint);

		[PreserveSig]
		[DispId(35)]
		void AfterConnectionPointAdded([In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint);

		[PreserveSig]
		[DispId(36)]
		void BeforeConnectionPointDeleted([In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint, [In, Out] ref pbConnPtDeleteAction Action);

		[PreserveSig]
		[DispId(37)]
		void AfterConnectionPointDeleted([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// DispIds 45 and 46 sit between 37 and 38 in declaration order; only the numbers have to
		/// match the source.
		/// </summary>
		[PreserveSig]
		[DispId(45)]
		void BeforeConnectionPointNameChanged([In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnPt, [In, MarshalAs(UnmanagedType.BStr)] string NewName, [In, Out] ref pbConnPtRenameAction Action);

		[PreserveSig]
		[DispId(46)]
		void AfterConnectionPointNameChanged([In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnPt, [In, MarshalAs(UnmanagedType.BStr)] string NewName);

		/// <summary>
		/// hCursor is an in/out int, so the handler can replace the value the source proposes for
		/// this connection point.
		/// </summary>
		[PreserveSig]
		[DispId(38)]
		void ConnectionPointCursor([In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint, [In] bool bIsFrom, [In, Out] ref int hCursor);

		[PreserveSig]
		[DispId(39)]
		void BeforeSymbolAttached([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbolToAttach, [In, Out] ref bool bCancel);

		[PreserveSig]
		[DispId(40)]
		void AfterSymbolAttached([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbolAttached);

		[PreserveSig]
		[DispId(41)]
		void BeforeSymbolDetached([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbolToDetach, [In, Out] ref bool bCancel);

		[PreserveSig]
		[DispId(42)]
		void AfterSymbolDetached([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbolDetached);

		[PreserveSig]
		[DispId(43)]
		void BeforeSymbolAdded([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, Out] ref bool CancelDefault);

		/// <summary>
		/// The range arrives as two BSTR strings under DispId 52. TimeRangeChangeUTC, at 53,
		/// carries the same pair as doubles.
		/// </summary>
		[DispId(52)]
		void TimeRangeChange([In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);

		[DispId(53)]
		void TimeRangeChangeUTC([In] double StartTime, [In] double EndTime);
	}

	/// <summary>
	/// ComVisible(false) keeps the delegates out of any exported type library. Each delegate
	/// mirrors the EDisplay member of the same name, so a handler of that type receives the
	/// member's arguments unchanged.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDisplay_ActivateEventHandler();

	/// <summary>
	/// The MarshalAs and In attributes are repeated from the AfterAttachmentAdded member so both
	/// signatures stay identical.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDisplay_AfterAttachmentAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Attachments pAttachments, [In, MarshalAs(UnmanagedType.Interface)] Attachment pAttachment);

	[ComVisible(false)]
	public delegate void EDisplay_AfterAttachmentDeletedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Attachments pAttachments, [In, MarshalAs(UnmanagedType.Interface)] Attachment pAttachment);

	/// <summary>
	/// bIsFrom tells the handler which end of pConnector the broken connection involved, the same
	/// as in the interface member.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDisplay_AfterConnectionBrokenEventHandler([In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] bool bIsFrom, [In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint);

	[ComVisible(false)]
	public delegate void EDisplay_AfterConnectionMadeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IDualConnector pConnector, [In] bool bIsFrom, [In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint);

	[ComVisible(false)]
	public delegate void EDisplay_AfterConnectionPointAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnectionPoint);

	/// <summary>
	/// After a deletion the handler gets the owning Symbol and the removed point's Name rather than
	/// a ConnectionPoint object.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDisplay_AfterConnectionPointDeletedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Symbol pSymbol, [In, MarshalAs(UnmanagedType.BStr)] string Name);

	/// <summary>
	/// NewName is input only here, unlike BeforeConnectionPointNameChanged, where the handler can
	/// still return an action.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDisplay_AfterConnectionPointNameChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] ConnectionPoint pConnPt, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
}
