/*
 * Receives display events through the EDisplay interface and hands each one to a matching public
 * delegate field, with one field per event method. Every method checks its field for null and, if
 * it is set, invokes it with the same arguments in the same order; otherwise it returns without
 * doing anything. Ref parameters are passed on by reference, so whatever a handler writes to them
 * is what the caller sees afterwards. With no handler attached, they keep the caller's value. The
 * constructor sets every field to null and m_dwCookie to 0, so events are dropped until code
 * assigns a delegate.
 */
using System.Runtime.InteropServices;

namespace PBObjLib
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so COM callers
	/// reach this object only through EDisplay. FHidden marks the type as hidden in the type
	/// library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class EDisplay_SinkHelper : EDisplay
	{
		/// <summary>
		/// Public, so code outside the class can set, replace or clear it; assigning null makes
		/// Open do nothing again. The same holds for each delegate field below.
		/// </summary>
		public EDisplay_OpenEventHandler m_OpenDelegate;
		public void Open()
		{
			// An exception thrown by the handler is not caught here and goes back to whoever
			// called Open; the same is true for every event method in this class.
			if (m_OpenDelegate != null)
			{
				m_OpenDelegate();
				return;
			}
		}
		public EDisplay_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
		/// <summary>
		/// A_1 is passed by reference: if the caller passes false and the handler sets it to true,
		/// the caller reads true after this returns. A_2 and A_3 are copies, so changes to them
		/// stay inside the handler.
		/// </summary>
		public void BeforeRightClick(ref bool A_1, int A_2, int A_3)
		{
			if (m_BeforeRightClickDelegate != null)
			{
				// If several handlers are combined into this delegate, they run in order on the
				// same A_1. Each sees what the previous one wrote, and the caller gets the value
				// the last one left.
				m_BeforeRightClickDelegate(ref A_1, A_2, A_3);
				return;
			}
		}
		public EDisplay_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
		public void BeforeDoubleClick(ref bool A_1, int A_2, int A_3)
		{
			if (m_BeforeDoubleClickDelegate != null)
			{
				m_BeforeDoubleClickDelegate(ref A_1, A_2, A_3);
				return;
			}
		}
		public EDisplay_BeforeCloseEventHandler m_BeforeCloseDelegate;
		/// <summary>
		/// The only argument is by reference; with no handler the caller's value comes back
		/// unchanged, for example false in, false out.
		/// </summary>
		public void BeforeClose(ref bool A_1)
		{
			if (m_BeforeCloseDelegate != null)
			{
				m_BeforeCloseDelegate(ref A_1);
				return;
			}
		}
		public EDisplay_ActivateEventHandler m_ActivateDelegate;
		public void Activate()
		{
			if (m_ActivateDelegate != null)
			{
				m_ActivateDelegate();
				return;
			}
		}
		public EDisplay_BeforePrintEventHandler m_BeforePrintDelegate;
		public void BeforePrint(ref bool A_1)
		{
			if (m_BeforePrintDelegate != null)
			{
				m_BeforePrintDelegate(ref A_1);
				return;
			}
		}
		public EDisplay_BeforeSaveEventHandler m_BeforeSaveDelegate;
		/// <summary>
		/// Mixes a by-value and a by-reference flag. A handler may change A_1 without effect on the
		/// caller, while its write to A_2 is returned: A_2 false in and set to true gives true
		/// back.
		/// </summary>
		public void BeforeSave(bool A_1, ref bool A_2)
		{
			if (m_BeforeSaveDelegate != null)
			{
				m_BeforeSaveDelegate(A_1, ref A_2);
				return;
			}
		}
		public EDisplay_DeactivateEventHandler m_DeactivateDelegate;
		public void Deactivate()
		{
			if (m_DeactivateDelegate != null)
			{
				m_DeactivateDelegate();
				return;
			}
		}
		public EDisplay_SelectionChangeEventHandler m_SelectionChangeDelegate;
		public void SelectionChange()
		{
			if (m_SelectionChangeDelegate != null)
			{
				m_SelectionChangeDelegate();
				return;
			}
		}
		public EDisplay_ClickEventHandler m_ClickDelegate;
		public void Click(int A_1, int A_2)
		{
			if (m_ClickDelegate != null)
			{
				m_ClickDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_DataUpdateEventHandler m_DataUpdateDelegate;
		public void DataUpdate()
		{
			if (m_DataUpdateDelegate != null)
			{
				m_DataUpdateDelegate();
				return;
			}
		}
		public EDisplay_TerminateEventHandler m_TerminateDelegate;
		public void Terminate()
		{
			if (m_TerminateDelegate != null)
			{
				m_TerminateDelegate();
				return;
			}
		}
		public EDisplay_ScrollEventHandler m_ScrollDelegate;
		/// <summary>
		/// A_1 through A_6 reach the handler in the same positions they arrived in. All are copies,
		/// so none can be changed for the caller.
		/// </summary>
		public void Scroll(int A_1, int A_2, int A_3, int A_4, int A_5, int A_6)
		{
			if (m_ScrollDelegate != null)
			{
				m_ScrollDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
				return;
			}
		}
		public EDisplay_BeforeConnectionEventHandler m_BeforeConnectionDelegate;
		/// <summary>
		/// A_1 goes in by value, while A_2, A_3, A_4 and A_5 are by reference. A handler can
		/// replace any of those four strings or the object, and the caller gets the new values.
		/// </summary>
		public void BeforeConnection(string A_1, ref string A_2, ref string A_3, ref string A_4, ref object A_5)
		{
			if (m_BeforeConnectionDelegate != null)
			{
				m_BeforeConnectionDelegate(A_1, ref A_2, ref A_3, ref A_4, ref A_5);
				return;
			}
		}
		public EDisplay_ConnectionFailedEventHandler m_ConnectionFailedDelegate;
		/// <summary>
		/// Same shape as BeforeConnection, but with a pbConnectEnum by reference between the
		/// strings and the object. A value the handler stores there reaches the caller.
		/// </summary>
		public void ConnectionFailed(string A_1, ref string A_2, ref string A_3, ref string A_4, ref pbConnectEnum A_5, ref object A_6)
		{
			if (m_ConnectionFailedDelegate != null)
			{
				m_ConnectionFailedDelegate(A_1, ref A_2, ref A_3, ref A_4, ref A_5, ref A_6);
				return;
			}
		}
		public EDisplay_SizeEventHandler m_SizeDelegate;
		public void Size(int A_1, int A_2, int A_3, int A_4)
		{
			if (m_SizeDelegate != null)
			{
				m_SizeDelegate(A_1, A_2, A_3, A_4);
				return;
			}
		}
		public EDisplay_ToolTipTextEventHandler m_ToolTipTextDelegate;
		/// <summary>
		/// Both the string and the Symbol are by reference, so a handler may put in a different
		/// string or a different Symbol object and the caller receives it.
		/// </summary>
		public void ToolTipText(ref string A_1, ref Symbol A_2)
		{
			if (m_ToolTipTextDelegate != null)
			{
				m_ToolTipTextDelegate(ref A_1, ref A_2);
				return;
			}
		}
		public EDisplay_AfterSaveEventHandler m_AfterSaveDelegate;
		public void AfterSave()
		{
			if (m_AfterSaveDelegate != null)
			{
				m_AfterSaveDelegate();
				return;
			}
		}
		public EDisplay_AfterSymbolAddedEventHandler m_AfterSymbolAddedDelegate;
		public void AfterSymbolAdded(Symbol A_1)
		{
			if (m_AfterSymbolAddedDelegate != null)
			{
				m_AfterSymbolAddedDelegate(A_1);
				return;
			}
		}
		public EDisplay_BeforeSymbolDeleteEventHandler m_BeforeSymbolDeleteDelegate;
		public void BeforeSymbolDelete(Symbol A_1, ref bool A_2)
		{
			if (m_BeforeSymbolDeleteDelegate != null)
			{
				m_BeforeSymbolDeleteDelegate(A_1, ref A_2);
				return;
			}
		}
		public EDisplay_OnOleDropEventHandler m_OnOleDropDelegate;
		/// <summary>
		/// Only the final bool A_5 is by reference; the PBDataObject and the three ints are
		/// forwarded as received.
		/// </summary>
		public void OnOleDrop(PBDataObject A_1, int A_2, int A_3, int A_4, ref bool A_5)
		{
			if (m_OnOleDropDelegate != null)
			{
				m_OnOleDropDelegate(A_1, A_2, A_3, A_4, ref A_5);
				return;
			}
		}
		public EDisplay_BeforeConnectionMadeEventHandler m_BeforeConnectionMadeDelegate;
		/// <summary>
		/// Shares its argument list with BeforeConnectionBroken, and only A_4 comes back to the
		/// caller. The After counterparts take the same first three arguments without the bool.
		/// </summary>
		public void BeforeConnectionMade(IDualConnector A_1, bool A_2, ConnectionPoint A_3, ref bool A_4)
		{
			if (m_BeforeConnectionMadeDelegate != null)
			{
				m_BeforeConnectionMadeDelegate(A_1, A_2, A_3, ref A_4);
				return;
			}
		}
		public EDisplay_AfterConnectionMadeEventHandler m_AfterConnectionMadeDelegate;
		/// <summary>
		/// Nothing here returns a value to the caller; the handler can only read A_1 to A_3.
		/// </summary>
		public void AfterConnectionMade(IDualConnector A_1, bool A_2, ConnectionPoint A_3)
		{
			if (m_AfterConnectionMadeDelegate != null)
			{
				m_AfterConnectionMadeDelegate(A_1, A_2, A_3);
				return;
			}
		}
		public EDisplay_BeforeConnectionBrokenEventHandler m_BeforeConnectionBrokenDelegate;
		public void BeforeConnectionBroken(IDualConnector A_1, bool A_2, ConnectionPoint A_3, ref bool A_4)
		{
			if (m_BeforeConnectionBrokenDelegate != null)
			{
				m_BeforeConnectionBrokenDelegate(A_1, A_2, A_3, ref A_4);
				return;
			}
		}
		public EDisplay_AfterConnectionBrokenEventHandler m_AfterConnectionBrokenDelegate;
		public void AfterConnectionBroken(IDualConnector A_1, bool A_2, ConnectionPoint A_3)
		{
			if (m_AfterConnectionBrokenDelegate != null)
			{
				m_AfterConnectionBrokenDelegate(A_1, A_2, A_3);
				return;
			}
		}
		public EDisplay_BeforeAttachmentAddedEventHandler m_BeforeAttachmentAddedDelegate;
		/// <summary>
		/// A_3 is the only argument whose change the caller sees; the Attachments and Attachment
		/// references are passed as they came.
		/// </summary>
		public void BeforeAttachmentAdded(Attachments A_1, Attachment A_2, ref bool A_3)
		{
			if (m_BeforeAttachmentAddedDelegate != null)
			{
				m_BeforeAttachmentAddedDelegate(A_1, A_2, ref A_3);
				return;
			}
		}
		public EDisplay_AfterAttachmentAddedEventHandler m_AfterAttachmentAddedDelegate;
		public void AfterAttachmentAdded(Attachments A_1, Attachment A_2)
		{
			if (m_AfterAttachmentAddedDelegate != null)
			{
				m_AfterAttachmentAddedDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_BeforeAttachmentDeletedEventHandler m_BeforeAttachmentDeletedDelegate;
		public void BeforeAttachmentDeleted(Attachments A_1, Attachment A_2, ref bool A_3)
		{
			if (m_BeforeAttachmentDeletedDelegate != null)
			{
				m_BeforeAttachmentDeletedDelegate(A_1, A_2, ref A_3);
				return;
			}
		}
		public EDisplay_AfterAttachmentDeletedEventHandler m_AfterAttachmentDeletedDelegate;
		public void AfterAttachmentDeleted(Attachments A_1, Attachment A_2)
		{
			if (m_AfterAttachmentDeletedDelegate != null)
			{
				m_AfterAttachmentDeletedDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_ConnectionPointToolTipTextEventHandler m_ConnectionPointToolTipTextDelegate;
		public void ConnectionPointToolTipText(ref string A_1, ConnectionPoint A_2)
		{
			if (m_ConnectionPointToolTipTextDelegate != null)
			{
				m_ConnectionPointToolTipTextDelegate(ref A_1, A_2);
				return;
			}
		}
		public EDisplay_BeforeDirectionChangeEventHandler m_BeforeDirectionChangeDelegate;
		public void BeforeDirectionChange(IDualConnector A_1, pbFlowDirection A_2, ref bool A_3)
		{
			if (m_BeforeDirectionChangeDelegate != null)
			{
				m_BeforeDirectionChangeDelegate(A_1, A_2, ref A_3);
				return;
			}
		}
		public EDisplay_AfterDirectionChangeEventHandler m_AfterDirectionChangeDelegate;
		public void AfterDirectionChange(IDualConnector A_1, pbFlowDirection A_2)
		{
			if (m_AfterDirectionChangeDelegate != null)
			{
				m_AfterDirectionChangeDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_BeforeConnectionPointAddedEventHandler m_BeforeConnectionPointAddedDelegate;
		/// <summary>
		/// Eight arguments are forwarded in the order received. Only A_5, a pbConnPtAddAction, and
		/// A_8, a ConnectionPoint, are by reference, so a handler can change the action value or
		/// supply a different ConnectionPoint, and both reach the caller.
		/// </summary>
		public void BeforeConnectionPointAdded(Symbol A_1, string A_2, double A_3, double A_4, ref pbConnPtAddAction A_5, IDualConnector A_6, bool A_7, ref ConnectionPoint A_8)
		{
			if (m_BeforeConnectionPointAddedDelegate != null)
			{
				m_BeforeConnectionPointAddedDelegate(A_1, A_2, A_3, A_4, ref A_5, A_6, A_7, ref A_8);
				return;
			}
		}
		public EDisplay_AfterConnectionPointAddedEventHandler m_AfterConnectionPointAddedDelegate;
		public void AfterConnectionPointAdded(ConnectionPoint A_1)
		{
			if (m_AfterConnectionPointAddedDelegate != null)
			{
				m_AfterConnectionPointAddedDelegate(A_1);
				return;
			}
		}
		public EDisplay_BeforeConnectionPointDeletedEventHandler m_BeforeConnectionPointDeletedDelegate;
		/// <summary>
		/// The pbConnPtDeleteAction in A_2 is by reference; without a handler it returns exactly as
		/// the caller passed it.
		/// </summary>
		public void BeforeConnectionPointDeleted(ConnectionPoint A_1, ref pbConnPtDeleteAction A_2)
		{
			if (m_BeforeConnectionPointDeletedDelegate != null)
			{
				m_BeforeConnectionPointDeletedDelegate(A_1, ref A_2);
				return;
			}
		}
		public EDisplay_AfterConnectionPointDeletedEventHandler m_AfterConnectionPointDeletedDelegate;
		public void AfterConnectionPointDeleted(Symbol A_1, string A_2)
		{
			if (m_AfterConnectionPointDeletedDelegate != null)
			{
				m_AfterConnectionPointDeletedDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_BeforeConnectionPointNameChangedEventHandler m_BeforeConnectionPointNameChangedDelegate;
		/// <summary>
		/// A_2 is a by-value string; only the pbConnPtRenameAction in A_3 comes back to the caller.
		/// </summary>
		public void BeforeConnectionPointNameChanged(ConnectionPoint A_1, string A_2, ref pbConnPtRenameAction A_3)
		{
			if (m_BeforeConnectionPointNameChangedDelegate != null)
			{
				m_BeforeConnectionPointNameChangedDelegate(A_1, A_2, ref A_3);
				return;
			}
		}
		public EDisplay_AfterConnectionPointNameChangedEventHandler m_AfterConnectionPointNameChangedDelegate;
		public void AfterConnectionPointNameChanged(ConnectionPoint A_1, string A_2)
		{
			if (m_AfterConnectionPointNameChangedDelegate != null)
			{
				m_AfterConnectionPointNameChangedDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_ConnectionPointCursorEventHandler m_ConnectionPointCursorDelegate;
		/// <summary>
		/// A_3 is an int by reference: if the caller passes 0 and the handler stores 5, the caller
		/// reads 5. With no handler it stays 0.
		/// </summary>
		public void ConnectionPointCursor(ConnectionPoint A_1, bool A_2, ref int A_3)
		{
			if (m_ConnectionPointCursorDelegate != null)
			{
				m_ConnectionPointCursorDelegate(A_1, A_2, ref A_3);
				return;
			}
		}
		public EDisplay_BeforeSymbolAttachedEventHandler m_BeforeSymbolAttachedDelegate;
		/// <summary>
		/// A_1 and A_2 are both Symbols, so reordering them would still compile but would hand the
		/// handler the pair reversed.
		/// </summary>
		public void BeforeSymbolAttached(Symbol A_1, Symbol A_2, ref bool A_3)
		{
			if (m_BeforeSymbolAttachedDelegate != null)
			{
				m_BeforeSymbolAttachedDelegate(A_1, A_2, ref A_3);
				return;
			}
		}
		public EDisplay_AfterSymbolAttachedEventHandler m_AfterSymbolAttachedDelegate;
		public void AfterSymbolAttached(Symbol A_1, Symbol A_2)
		{
			if (m_AfterSymbolAttachedDelegate != null)
			{
				m_AfterSymbolAttachedDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_BeforeSymbolDetachedEventHandler m_BeforeSymbolDetachedDelegate;
		public void BeforeSymbolDetached(Symbol A_1, Symbol A_2, ref bool A_3)
		{
			if (m_BeforeSymbolDetachedDelegate != null)
			{
				m_BeforeSymbolDetachedDelegate(A_1, A_2, ref A_3);
				return;
			}
		}
		public EDisplay_AfterSymbolDetachedEventHandler m_AfterSymbolDetachedDelegate;
		public void AfterSymbolDetached(Symbol A_1, Symbol A_2)
		{
			if (m_AfterSymbolDetachedDelegate != null)
			{
				m_AfterSymbolDetachedDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_BeforeSymbolAddedEventHandler m_BeforeSymbolAddedDelegate;
		public void BeforeSymbolAdded(Symbol A_1, ref bool A_2)
		{
			if (m_BeforeSymbolAddedDelegate != null)
			{
				m_BeforeSymbolAddedDelegate(A_1, ref A_2);
				return;
			}
		}
		public EDisplay_TimeRangeChangeEventHandler m_TimeRangeChangeDelegate;
		/// <summary>
		/// TimeRangeChange passes two strings and TimeRangeChangeUTC passes two doubles. Each has
		/// its own field, so a handler on one does not receive calls to the other.
		/// </summary>
		public void TimeRangeChange(string A_1, string A_2)
		{
			if (m_TimeRangeChangeDelegate != null)
			{
				m_TimeRangeChangeDelegate(A_1, A_2);
				return;
			}
		}
		public EDisplay_TimeRangeChangeUTCEventHandler m_TimeRangeChangeUTCDelegate;
		public void TimeRangeChangeUTC(double A_1, double A_2)
		{
			if (m_TimeRangeChangeUTCDelegate != null)
			{
				m_TimeRangeChangeUTCDelegate(A_1, A_2);
				return;
			}
		}
		/// <summary>
		/// Internal, so only code in this assembly can create a sink. The null and 0 assignments
		/// match the values these fields get by default, so a new instance reacts to no event until
		/// a delegate is assigned.
		/// </summary>
		internal EDisplay_SinkHelper()
		{
			m_dwCookie = 0;
			m_OpenDelegate = null;
			m_BeforeRightClickDelegate = null;
			m_BeforeDoubleClickDelegate = null;
			m_BeforeCloseDelegate = null;
			m_ActivateDelegate = null;
			m_BeforePrintDelegate = null;
			m_BeforeSaveDelegate = null;
			m_DeactivateDelegate = null;
			m_SelectionChangeDelegate = null;
			m_ClickDelegate = null;
			m_DataUpdateDelegate = null;
			m_TerminateDelegate = null;
			m_ScrollDelegate = null;
			m_BeforeConnectionDelegate = null;
			m_ConnectionFailedDelegate = null;
			m_SizeDelegate = null;
			m_ToolTipTextDelegate = null;
			m_AfterSaveDelegate = null;
			m_AfterSymbolAddedDelegate = null;
			m_BeforeSymbolDeleteDelegate = null;
			m_OnOleDropDelegate = null;
			m_BeforeConnectionMadeDelegate = null;
			m_AfterConnectionMadeDelegate = null;
			m_BeforeConnectionBrokenDelegate = null;
			m_AfterConnectionBrokenDelegate = null;
			m_BeforeAttachmentAddedDelegate = null;
			m_AfterAttachmentAddedDelegate = null;
			m_BeforeAttachmentDeletedDelegate = null;
			m_AfterAttachmentDeletedDelegate = null;
			m_ConnectionPointToolTipTextDelegate = null;
			m_BeforeDirectionChangeDelegate = null;
			m_AfterDirectionChangeDelegate = null;
			m_BeforeConnectionPointAddedDelegate = null;
			m_AfterConnectionPointAddedDelegate = null;
			m_BeforeConnectionPointDeletedDelegate = null;
			m_AfterConnectionPointDeletedDelegate = null;
			m_BeforeConnectionPointNameChangedDelegate = null;
			m_AfterConnectionPointNameChangedDelegate = null;
			m_ConnectionPointCursorDelegate = null;
			m_BeforeSymbolAttachedDelegate = null;
			m_AfterSymbolAttachedDelegate = null;
			m_BeforeSymbolDetachedDelegate = null;
			m_AfterSymbolDetachedDelegate = null;
			m_BeforeSymbolAddedDelegate = null;
			m_TimeRangeChangeDelegate = null;
			m_TimeRangeChangeUTCDelegate = null;
		}
		/// <summary>
		/// Set to 0 by the constructor; nothing in this class reads or writes it afterwards, so its
		/// value is left to the code that holds the sink.
		/// </summary>
		public int m_dwCookie;
	}
}
