// The event source interfaces, the _Event interfaces the wrappers and event providers implement,
// and the event delegates, rebuilt from the sink helpers and event providers.
using System.Collections;
using System.Runtime.InteropServices;
using stdole;
using static System.Runtime.InteropServices.TypeLibTypeFlags;

namespace PBObjLib
{
	/// <summary>
	/// Dispatch-only source interface. The source calls these methods by DispId through IDispatch,
	/// so the DispId values, not the method order or names, decide which method a call lands on.
	/// They must not be renumbered. TypeLibType marks the interface hidden and dispatchable.
	/// </summary>
	[ComImport, Guid("B22CD127-D288-4DC1-B73E-A67A67ADC07B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(FHidden | FDispatchable)]
	public interface ELayersEvents
	{
		/// <summary>
		/// Before events pass a ref bool after the layer. Whatever the sink leaves in A_2 is
		/// marshalled back to the caller when Invoke returns. After events carry only the object.
		/// </summary>
		[DispId(1)] void BeforeDelete(Layer A_1, ref bool A_2);
		[DispId(2)] void AfterDelete(Layer A_1);
		[DispId(3)] void BeforeNew(Layer A_1, ref bool A_2);
		[DispId(4)] void AfterNew(Layer A_1);
		[DispId(5)] void BeforeMove(Layer A_1, ref bool A_2);
		[DispId(6)] void AfterMove(Layer A_1);
		/// <summary>
		/// The symbol events take Symbol instead of Layer as the first argument and keep the same
		/// ref bool pattern for the Before half.
		/// </summary>
		[DispId(7)] void BeforeNewSymbol(Symbol A_1, ref bool A_2);
		[DispId(8)] void AfterNewSymbol(Symbol A_1);
		[DispId(9)] void BeforeSymbolDelete(Symbol A_1, ref bool A_2);
		[DispId(10)] void AfterSymbolDelete(Symbol A_1);
		[DispId(11)] void BeforeActiveStateChange(Layer A_1, ref bool A_2);
		[DispId(12)] void AfterActiveStateChange(Layer A_1);
		/// <summary>
		/// Rename is the only member here with string arguments. Both are passed by value, so
		/// nothing a sink does to them reaches the source.
		/// </summary>
		[DispId(13)] void Rename(Layer A_1, string A_2, string A_3);
	}

	/// <summary>
	/// Same layout as ELayersEvents, but limited to adding and deleting symbols, and numbered from
	/// DispId 1 again. DispIds are scoped per dispatch interface, so the overlap with ELayersEvents
	/// does not clash.
	/// </summary>
	[ComImport, Guid("031CE115-AFCF-3937-B61F-BFD88643019B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(FHidden | FDispatchable)]
	public interface ELayerSymbolsEvents
	{
		[DispId(1)] void BeforeAdd(Symbol A_1, ref bool A_2);
		[DispId(2)] void AfterAdd(Symbol A_1);
		[DispId(3)] void BeforeDelete(Symbol A_1, ref bool A_2);
		[DispId(4)] void AfterDelete(Symbol A_1);
	}

	/// <summary>
	/// This is the interface whose methods the scroll event provider's sinks answer. A connection
	/// point container is asked for a connection point by interface GUID, so this GUID must stay as
	/// written.
	/// </summary>
	[ComImport, Guid("875BD550-19E2-11D4-80FC-00C04F556C75"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(FHidden | FDispatchable)]
	public interface ECommandBarScrollEvents
	{
		/// <summary>
		/// A_3 is by ref, so a handler's write goes back to the command bar control. EndScroll, at
		/// DispId 2, has no value to hand back.
		/// </summary>
		[DispId(1)] void Scroll(PBCommandBarScroll A_1, pbScrollType A_2, ref bool A_3);
		[DispId(2)] void EndScroll(PBCommandBarScroll A_1);
	}

	/// <summary>
	/// Declares no methods, so a sink on it has no members for the source to call. The paired
	/// ESymExtender_Event below declares no events either.
	/// </summary>
	[ComImport, Guid("0F2BA591-0758-11D1-AA98-00A0C923693B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(FHidden | FDispatchable)]
	public interface ESymExtender
	{
	}

	[ComImport, Guid("0AF3D4B9-05C6-A032-AFD4-665FDA2A68C2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(FHidden | FDispatchable)]
	public interface ECommandBarButtonEvents
	{
		[DispId(1)] void Click(PBCommandBarButton Ctrl, ref bool CancelDefault);
	}

	/// <summary>
	/// The combo box, command bar and command bars sources are empty here, and so are their _Event
	/// interfaces further down, so there is nothing to subscribe to through them.
	/// </summary>
	[ComImport, Guid("F5A4CD46-DD15-A632-92AA-F95E6C685322"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(FHidden | FDispatchable)]
	public interface ECommandBarComboBoxEvents
	{
	}

	[ComImport, Guid("47B5B400-8FB6-F53A-910A-9F24F51DCA9B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(FHidden | FDispatchable)]
	public interface ECommandBarEvents
	{
	}

	[ComImport, Guid("7CDBFD65-12E1-8839-A6D9-2B579B202246"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(FHidden | FDispatchable)]
	public interface ECommandBarsEvents
	{
	}

	/// <summary>
	/// ComEventInterface names the source interface and the provider class. The runtime uses that
	/// pair to create the provider when a handler is attached through this interface, and the
	/// provider then does the Advise and Unadvise work. ComVisible(false) hides the interface from
	/// COM.
	/// </summary>
	[ComEventInterface(typeof(EApplication), typeof(EApplication_EventProvider)), ComVisible(false), TypeLibType(FHidden)]
	public interface EApplication_Event
	{
		/// <summary>
		/// Each of the 17 event types here is declared as a delegate further down, under the same
		/// EApplication_ prefix.
		/// </summary>
		event EApplication_AfterModeChangeEventHandler AfterModeChange;
		event EApplication_BeforeModeChangeEventHandler BeforeModeChange;
		event EApplication_NewDisplayEventHandler NewDisplay;
		event EApplication_NewProcbookEventHandler NewProcbook;
		event EApplication_OpenDisplayEventHandler OpenDisplay;
		event EApplication_OpenProcbookEventHandler OpenProcbook;
		event EApplication_DisplayActivateEventHandler DisplayActivate;
		event EApplication_DisplayDeactivateEventHandler DisplayDeactivate;
		event EApplication_ProcbookActivateEventHandler ProcbookActivate;
		event EApplication_ProcbookDeactivateEventHandler ProcbookDeactivate;
		event EApplication_BeforeConvertEventHandler BeforeConvert;
		event EApplication_BeforeNodeMapEventHandler BeforeNodeMap;
		event EApplication_BeforeConnectionEventHandler BeforeConnection;
		event EApplication_ConnectionFailedEventHandler ConnectionFailed;
		event EApplication_TabWindowToolTipTextEventHandler TabWindowToolTipText;
		event EApplication_OnIdleEventHandler OnIdle;
		event EApplication_TerminateDisplayEventHandler TerminateDisplay;
	}

	/// <summary>
	/// The largest event set. Every Before delegate declared below for it has at least one ref
	/// parameter, either a flag or an action value, which the handler can set before returning.
	/// </summary>
	[ComEventInterface(typeof(EDisplay), typeof(EDisplay_EventProvider)), ComVisible(false), TypeLibType(FHidden)]
	public interface EDisplay_Event
	{
		event EDisplay_OpenEventHandler Open;
		event EDisplay_BeforeRightClickEventHandler BeforeRightClick;
		event EDisplay_BeforeDoubleClickEventHandler BeforeDoubleClick;
		event EDisplay_BeforeCloseEventHandler BeforeClose;
		event EDisplay_ActivateEventHandler Activate;
		event EDisplay_BeforePrintEventHandler BeforePrint;
		event EDisplay_BeforeSaveEventHandler BeforeSave;
		event EDisplay_DeactivateEventHandler Deactivate;
		event EDisplay_SelectionChangeEventHandler SelectionChange;
		event EDisplay_ClickEventHandler Click;
		event EDisplay_DataUpdateEventHandler DataUpdate;
		event EDisplay_TerminateEventHandler Terminate;
		event EDisplay_ScrollEventHandler Scroll;
		event EDisplay_BeforeConnectionEventHandler BeforeConnection;
		event EDisplay_ConnectionFailedEventHandler ConnectionFailed;
		event EDisplay_SizeEventHandler Size;
		event EDisplay_ToolTipTextEventHandler ToolTipText;
		event EDisplay_AfterSaveEventHandler AfterSave;
		event EDisplay_AfterSymbolAddedEventHandler AfterSymbolAdded;
		event EDisplay_BeforeSymbolDeleteEventHandler BeforeSymbolDelete;
		event EDisplay_OnOleDropEventHandler OnOleDrop;
		event EDisplay_BeforeConnectionMadeEventHandler BeforeConnectionMade;
		event EDisplay_AfterConnectionMadeEventHandler AfterConnectionMade;
		event EDisplay_BeforeConnectionBrokenEventHandler BeforeConnectionBroken;
		event EDisplay_AfterConnectionBrokenEventHandler AfterConnectionBroken;
		event EDisplay_BeforeAttachmentAddedEventHandler BeforeAttachmentAdded;
		event EDisplay_AfterAttachmentAddedEventHandler AfterAttachmentAdded;
		event EDisplay_BeforeAttachmentDeletedEventHandler BeforeAttachmentDeleted;
		event EDisplay_AfterAttachmentDeletedEventHandler AfterAttachmentDeleted;
		event EDisplay_ConnectionPointToolTipTextEventHandler ConnectionPointToolTipText;
		event EDisplay_BeforeDirectionChangeEventHandler BeforeDirectionChange;
		event EDisplay_AfterDirectionChangeEventHandler AfterDirectionChange;
		event EDisplay_BeforeConnectionPointAddedEventHandler BeforeConnectionPointAdded;
		event EDisplay_AfterConnectionPointAddedEventHandler AfterConnectionPointAdded;
		event EDisplay_BeforeConnectionPointDeletedEventHandler BeforeConnectionPointDeleted;
		event EDisplay_AfterConnectionPointDeletedEventHandler AfterConnectionPointDeleted;
		event EDisplay_BeforeConnectionPointNameChangedEventHandler BeforeConnectionPointNameChanged;
		event EDisplay_AfterConnectionPointNameChangedEventHandler AfterConnectionPointNameChanged;
		event EDisplay_ConnectionPointCursorEventHandler ConnectionPointCursor;
		event EDisplay_BeforeSymbolAttachedEventHandler BeforeSymbolAttached;
		event EDisplay_AfterSymbolAttachedEventHandler AfterSymbolAttached;
		event EDisplay_BeforeSymbolDetachedEventHandler BeforeSymbolDetached;
		event EDisplay_AfterSymbolDetachedEventHandler AfterSymbolDetached;
		event EDisplay_BeforeSymbolAddedEventHandler BeforeSymbolAdded;
		event EDisplay_TimeRangeChangeEventHandler TimeRangeChange;
		event EDisplay_TimeRangeChangeUTCEventHandler TimeRangeChangeUTC;
	}

	/// <summary>
	/// Links ELayersEvents to its provider. The events keep the names and order of the source
	/// methods above.
	/// </summary>
	[ComEventInterface(typeof(ELayersEvents), typeof(ELayersEvents_EventProvider)), ComVisible(false), TypeLibType(FHidden)]
	public interface ELayersEvents_Event
	{
		event ELayersEvents_BeforeDeleteEventHandler BeforeDelete;
		event ELayersEvents_AfterDeleteEventHandler AfterDelete;
		event ELayersEvents_BeforeNewEventHandler BeforeNew;
		event ELayersEvents_AfterNewEventHandler AfterNew;
		event ELayersEvents_BeforeMoveEventHandler BeforeMove;
		event ELayersEvents_AfterMoveEventHandler AfterMove;
		event ELayersEvents_BeforeNewSymbolEventHandler BeforeNewSymbol;
		event ELayersEvents_AfterNewSymbolEventHandler AfterNewSymbol;
		event ELayersEvents_BeforeSymbolDeleteEventHandler BeforeSymbolDelete;
		event ELayersEvents_AfterSymbolDeleteEventHandler AfterSymbolDelete;
		event ELayersEvents_BeforeActiveStateChangeEventHandler BeforeActiveStateChange;
		event ELayersEvents_AfterActiveStateChangeEventHandler AfterActiveStateChange;
		event ELayersEvents_RenameEventHandler Rename;
	}

	/// <summary>
	/// Unlike the interfaces with ComEventInterface, this one carries no such attribute, so nothing
	/// here ties its events to ELayerSymbolsEvents or to a provider type.
	/// </summary>
	[ComVisible(false), TypeLibType(FHidden)]
	public interface ELayerSymbolsEvents_Event
	{
		event ELayerSymbolsEvents_BeforeAddEventHandler BeforeAdd;
		event ELayerSymbolsEvents_AfterAddEventHandler AfterAdd;
		event ELayerSymbolsEvents_BeforeDeleteEventHandler BeforeDelete;
		event ELayerSymbolsEvents_AfterDeleteEventHandler AfterDelete;
	}

	[ComEventInterface(typeof(EProcBook), typeof(EProcBook_EventProvider)), ComVisible(false), TypeLibType(FHidden)]
	public interface EProcBook_Event
	{
		event EProcBook_NewDisplayEventHandler NewDisplay;
		event EProcBook_BeforeSaveEventHandler BeforeSave;
		event EProcBook_AfterSaveEventHandler AfterSave;
	}

	/// <summary>
	/// Adding to Scroll or EndScroll goes through ECommandBarScrollEvents_EventProvider. It creates
	/// one sink and one Advise per add, and unadvises on remove or Dispose.
	/// </summary>
	[ComEventInterface(typeof(ECommandBarScrollEvents), typeof(ECommandBarScrollEvents_EventProvider)), ComVisible(false), TypeLibType(FHidden)]
	public interface ECommandBarScrollEvents_Event
	{
		event ECommandBarScrollEvents_ScrollEventHandler Scroll;
		event ECommandBarScrollEvents_EndScrollEventHandler EndScroll;
	}

	/// <summary>
	/// Backed by EPBDockWindow_EventProvider, which looks up its connection point lazily on the
	/// first add of Show.
	/// </summary>
	[ComEventInterface(typeof(EPBDockWindow), typeof(EPBDockWindow_EventProvider)), ComVisible(false), TypeLibType(FHidden)]
	public interface EPBDockWindow_Event
	{
		event EPBDockWindow_ShowEventHandler Show;
	}

	[ComEventInterface(typeof(EMultiState), typeof(EMultiState_EventProvider)), ComVisible(false), TypeLibType(FHidden)]
	public interface EMultiState_Event
	{
		event EMultiState_DataUpdateEventHandler DataUpdate;
	}

	/// <summary>
	/// Event-less partner of ESymExtender. The attribute still names a provider, although there is
	/// nothing to add or remove.
	/// </summary>
	[ComEventInterface(typeof(ESymExtender), typeof(ESymExtender_EventProvider)), ComVisible(false), TypeLibType(FHidden)]
	public interface ESymExtender_Event
	{
	}

	/// <summary>
	/// Declares Click but has no ComEventInterface, so, like ELayerSymbolsEvents_Event, it names no
	/// provider.
	/// </summary>
	[ComVisible(false), TypeLibType(FHidden)]
	public interface ECommandBarButtonEvents_Event
	{
		event ECommandBarButtonEvents_ClickEventHandler Click;
	}

	[ComVisible(false), TypeLibType(FHidden)]
	public interface ECommandBarComboBoxEvents_Event
	{
	}

	[ComVisible(false), TypeLibType(FHidden)]
	public interface ECommandBarEvents_Event
	{
	}

	[ComVisible(false), TypeLibType(FHidden)]
	public interface ECommandBarsEvents_Event
	{
	}

	/// <summary>
	/// Parameters passed by value are inputs only. Ref parameters are how a handler hands a value
	/// back to the COM caller once it returns.
	/// </summary>
	public delegate void EApplication_AfterModeChangeEventHandler(bool bRunMode);
	/// <summary>
	/// bCancel is the only argument, and its value on return is what the source sees.
	/// </summary>
	public delegate void EApplication_BeforeModeChangeEventHandler(ref bool bCancel);
	public delegate void EApplication_NewDisplayEventHandler(Display aNewDisplay);
	public delegate void EApplication_NewProcbookEventHandler(ProcBook aNewProcbook);
	public delegate void EApplication_OpenDisplayEventHandler(Display aDisplay);
	public delegate void EApplication_OpenProcbookEventHandler(ProcBook aProcbook);
	public delegate void EApplication_DisplayActivateEventHandler(Display aDisplay);
	public delegate void EApplication_DisplayDeactivateEventHandler(Display aDisplay);
	public delegate void EApplication_ProcbookActivateEventHandler(ProcBook aProcbook);
	public delegate void EApplication_ProcbookDeactivateEventHandler(ProcBook aProcbook);
	public delegate void EApplication_BeforeConvertEventHandler(ConvertOption pOption, Display aDisplay);
	/// <summary>
	/// All three parameters are ref, so a handler can rewrite node and Tag as well as set bDefault.
	/// </summary>
	public delegate void EApplication_BeforeNodeMapEventHandler(ref string node, ref string Tag, ref bool bDefault);
	/// <summary>
	/// UserName, Password and ConnectionString are ref and can be filled in by the handler.
	/// MyDataset carries OptionalAttribute, which marks it optional in the interop metadata.
	/// </summary>
	public delegate void EApplication_BeforeConnectionEventHandler(string Server, ref string UserName, ref string Password, ref string ConnectionString, [Optional] ref object MyDataset);
	/// <summary>
	/// Same parameters as BeforeConnection, plus a ref Retry. The pbConnectEnum value left there on
	/// return goes back to the source.
	/// </summary>
	public delegate void EApplication_ConnectionFailedEventHandler(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, [Optional] ref object MyDataset);
	public delegate void EApplication_TabWindowToolTipTextEventHandler(ref string ToolTip, PBTabWindow TabWindow, int TabIndex);
	public delegate void EApplication_OnIdleEventHandler();
	public delegate void EApplication_TerminateDisplayEventHandler(Display aDisplay);
	public delegate void EDisplay_OpenEventHandler();
	/// <summary>
	/// The ref bool comes first, before the coordinates. The Click handler below takes only the two
	/// coordinates.
	/// </summary>
	public delegate void EDisplay_BeforeRightClickEventHandler(ref bool bCancelDefault, int lvarX, int lvarY);
	public delegate void EDisplay_BeforeDoubleClickEventHandler(ref bool bCancelDefault, int lvarX, int lvarY);
	public delegate void EDisplay_BeforeCloseEventHandler(ref bool bCancelDefault);
	public delegate void EDisplay_BeforePrintEventHandler(ref bool bCancel);
	public delegate void EDisplay_BeforeSaveEventHandler(bool bSaveAsUi, ref bool bCancel);
	public delegate void EDisplay_DeactivateEventHandler();
	public delegate void EDisplay_SelectionChangeEventHandler();
	public delegate void EDisplay_ClickEventHandler(int lvarX, int lvarY);
	public delegate void EDisplay_DataUpdateEventHandler();
	public delegate void EDisplay_TerminateEventHandler();
	/// <summary>
	/// Takes six ints. Size, further down, takes only the last four names of this list.
	/// </summary>
	public delegate void EDisplay_ScrollEventHandler(int lLeft, int lTop, int lWidth, int lHeight, int lDeltaX, int lDeltaY);
	public delegate void EDisplay_BeforeConnectionEventHandler(string Server, ref string UserName, ref string Password, ref string ConnectionString, [Optional] ref object MyDataset);
	public delegate void EDisplay_ConnectionFailedEventHandler(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, [Optional] ref object MyDataset);
	public delegate void EDisplay_SizeEventHandler(int lWidth, int lHeight, int lDeltaX, int lDeltaY);
	/// <summary>
	/// Both arguments are ref, so a handler can change the tool tip string and also replace the
	/// Symbol reference itself.
	/// </summary>
	public delegate void EDisplay_ToolTipTextEventHandler(ref string ToolTip, ref Symbol ttsym);
	public delegate void EDisplay_AfterSaveEventHandler();
	public delegate void EDisplay_AfterSymbolAddedEventHandler(Symbol pSymbol);
	public delegate void EDisplay_BeforeSymbolDeleteEventHandler(Symbol pSymbol, ref bool CancelDefault);
	public delegate void EDisplay_OnOleDropEventHandler(PBDataObject pData, int DropEffect, int lvarX, int lvarY, ref bool CancelDefault);
	/// <summary>
	/// BeforeConnectionMade and BeforeConnectionBroken share one signature: a connector, a bool
	/// bIsFrom, a connection point and a ref Cancel.
	/// </summary>
	public delegate void EDisplay_BeforeConnectionMadeEventHandler(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint, ref bool Cancel);
	public delegate void EDisplay_BeforeConnectionBrokenEventHandler(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint, ref bool Cancel);
	public delegate void EDisplay_BeforeAttachmentAddedEventHandler(Attachments pAttachments, Attachment pAttachment, ref bool Cancel);
	public delegate void EDisplay_BeforeAttachmentDeletedEventHandler(Attachments pAttachments, Attachment pAttachment, ref bool Cancel);
	public delegate void EDisplay_ConnectionPointToolTipTextEventHandler(ref string ToolTip, ConnectionPoint pConnectionPoint);
	public delegate void EDisplay_BeforeDirectionChangeEventHandler(IDualConnector pConnector, pbFlowDirection ConnectionDirection, ref bool Cancel);
	public delegate void EDisplay_AfterDirectionChangeEventHandler(IDualConnector pConnector, pbFlowDirection OldConnectionDirection);
	/// <summary>
	/// Action and pOverrideConnectionPoint are both ref. A handler can pick a pbConnPtAddAction and
	/// also hand back a different ConnectionPoint to the source.
	/// </summary>
	public delegate void EDisplay_BeforeConnectionPointAddedEventHandler(Symbol pSymbol, string Name, double WidthRatio, double HeightRatio, ref pbConnPtAddAction Action, IDualConnector pConnector, bool bIsFrom, ref ConnectionPoint pOverrideConnectionPoint);
	public delegate void EDisplay_BeforeConnectionPointDeletedEventHandler(ConnectionPoint pConnectionPoint, ref pbConnPtDeleteAction Action);
	public delegate void EDisplay_BeforeConnectionPointNameChangedEventHandler(ConnectionPoint pConnPt, string NewName, ref pbConnPtRenameAction Action);
	/// <summary>
	/// hCursor is a ref int, so a handler may overwrite it with its own value.
	/// </summary>
	public delegate void EDisplay_ConnectionPointCursorEventHandler(ConnectionPoint pConnectionPoint, bool bIsFrom, ref int hCursor);
	public delegate void EDisplay_BeforeSymbolAttachedEventHandler(Symbol pSymbol, Symbol pSymbolToAttach, ref bool bCancel);
	public delegate void EDisplay_AfterSymbolAttachedEventHandler(Symbol pSymbol, Symbol pSymbolAttached);
	public delegate void EDisplay_BeforeSymbolDetachedEventHandler(Symbol pSymbol, Symbol pSymbolToDetach, ref bool bCancel);
	public delegate void EDisplay_AfterSymbolDetachedEventHandler(Symbol pSymbol, Symbol pSymbolDetached);
	public delegate void EDisplay_BeforeSymbolAddedEventHandler(Symbol pSymbol, ref bool CancelDefault);
	/// <summary>
	/// The time range comes in two forms: as strings here, and as doubles in the UTC variant on the
	/// next line. Both pass start first, then end.
	/// </summary>
	public delegate void EDisplay_TimeRangeChangeEventHandler(string StartTime, string EndTime);
	public delegate void EDisplay_TimeRangeChangeUTCEventHandler(double StartTime, double EndTime);
	/// <summary>
	/// The layer delegates mirror the ELayersEvents methods, down to the A_1 and A_2 names. The
	/// Before forms declared here take ref bool A_2.
	/// </summary>
	public delegate void ELayersEvents_BeforeDeleteEventHandler(Layer A_1, ref bool A_2);
	public delegate void ELayersEvents_AfterDeleteEventHandler(Layer A_1);
	public delegate void ELayersEvents_AfterNewEventHandler(Layer A_1);
	public delegate void ELayersEvents_BeforeMoveEventHandler(Layer A_1, ref bool A_2);
	public delegate void ELayersEvents_AfterMoveEventHandler(Layer A_1);
	public delegate void ELayersEvents_AfterNewSymbolEventHandler(Symbol A_1);
	public delegate void ELayersEvents_AfterSymbolDeleteEventHandler(Symbol A_1);
	public delegate void ELayersEvents_BeforeActiveStateChangeEventHandler(Layer A_1, ref bool A_2);
	public delegate void ELayersEvents_AfterActiveStateChangeEventHandler(Layer A_1);
	public delegate void ELayerSymbolsEvents_BeforeAddEventHandler(Symbol A_1, ref bool A_2);
	public delegate void ELayerSymbolsEvents_AfterAddEventHandler(Symbol A_1);
	public delegate void ELayerSymbolsEvents_BeforeDeleteEventHandler(Symbol A_1, ref bool A_2);
	public delegate void ELayerSymbolsEvents_AfterDeleteEventHandler(Symbol A_1);
	/// <summary>
	/// Must match ECommandBarScrollEvents.Scroll. The provider stores the delegate in the sink's
	/// m_ScrollDelegate, and its remove accessor finds it again with Equals. So removing needs a
	/// delegate equal to the one added.
	/// </summary>
	public delegate void ECommandBarScrollEvents_ScrollEventHandler(PBCommandBarScroll A_1, pbScrollType A_2, ref bool A_3);
	public delegate void ECommandBarScrollEvents_EndScrollEventHandler(PBCommandBarScroll A_1);
	/// <summary>
	/// Ctrl is the button passed by value. CancelDefault is ref, so the handler's setting returns
	/// to the source.
	/// </summary>
	public delegate void ECommandBarButtonEvents_ClickEventHandler(PBCommandBarButton Ctrl, ref bool CancelDefault);
}
