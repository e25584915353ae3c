/*
 * Bridges COM connection-point events to .NET delegates. A sink helper implements a source
 * interface, and each of its callbacks forwards to one delegate field only when that field is set.
 * EProcBook_EventProvider holds the connection-point container through a weak reference. On the
 * first handler added, it finds the connection point. For every handler added, it advises a new
 * sink helper and records that helper in a list. Removing a handler unadvises the matching sink,
 * and removing the last one releases the connection point. All add, remove and Dispose steps lock
 * the provider instance, so they never interleave on its shared fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;


namespace PBObjLib
{
	/// <summary>
	/// FHidden hides the type in the type library. ClassInterfaceType.None stops COM from getting a
	/// generated class interface, so COM reaches this object only through the EProcBook interface
	/// it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class EProcBook_SinkHelper : EProcBook
	{
		
		/// <summary>
		/// The provider sets only one of the three delegates on each helper. Callbacks for the
		/// other two events therefore reach a null field and do nothing.
		/// </summary>
		public EProcBook_NewDisplayEventHandler m_NewDisplayDelegate;
		
		public EProcBook_BeforeSaveEventHandler m_BeforeSaveDelegate;
		
		public EProcBook_AfterSaveEventHandler m_AfterSaveDelegate;
		
		/// <summary>
		/// Holds the cookie returned by Advise. The same value must be passed to Unadvise to detach
		/// exactly this sink.
		/// </summary>
		public int m_dwCookie;

		public void NewDisplay(Display A_1)
		{
			if (this.m_NewDisplayDelegate != null)
			{
				this.m_NewDisplayDelegate(A_1);
			}
		}
		
		/// <summary>
		/// A_2 is passed by ref, so a value the handler writes to it flows back to the COM caller
		/// after the delegate returns.
		/// </summary>
		public void BeforeSave(bool A_1, ref bool A_2)
		{
			if (this.m_BeforeSaveDelegate != null)
			{
				this.m_BeforeSaveDelegate(A_1, ref A_2);
			}
		}
		
		public void AfterSave()
		{
			if (this.m_AfterSaveDelegate != null)
			{
				this.m_AfterSaveDelegate();
			}
		}

		/// <summary>
		/// Stays internal so only this assembly creates helpers. The assignments repeat the default
		/// field values.
		/// </summary>
		internal EProcBook_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_NewDisplayDelegate = null;
			this.m_BeforeSaveDelegate = null;
			this.m_AfterSaveDelegate = null;
		}
	}
	
	internal sealed partial class EProcBook_EventProvider : EProcBook_Event, IDisposable
	{
		
		/// <summary>
		/// Weak, so this provider does not keep the container alive by itself. The false argument
		/// makes it a short weak reference that does not track resurrection.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		private IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Runs lazily from the first add accessor, with the lock held. It uses Target directly, so
		/// the container must still be alive when the first handler is added.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid iid;
			byte[] iidBytes = new byte[16];
			iidBytes[0] = 192;
			iidBytes[1] = 24;
			iidBytes[2] = 228;
			iidBytes[3] = 61;
			iidBytes[4] = 54;
			iidBytes[5] = 9;
			iidBytes[6] = 211;
			iidBytes[7] = 17;
			iidBytes[8] = 158;
			iidBytes[9] = 100;
			iidBytes[10] = 0;
			iidBytes[11] = 192;
			iidBytes[12] = 79;
			iidBytes[13] = 83;
			iidBytes[14] = 255;
			iidBytes[15] = 13;
			// The interface id is built from a fixed 16-byte table and passed to
			// FindConnectionPoint, which picks the container's matching connection point.
			iid = new Guid(iidBytes);
			((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out connectionPoint);
			this.m_ConnectionPoint = (IConnectionPoint)connectionPoint;
			// A fresh list is created here, so after the last removal has cleared it, the next add
			// starts with an empty list again.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		public event EProcBook_NewDisplayEventHandler NewDisplay { add
		{
			bool lockTaken = false;
			try
			{
				// The instance itself is the lock object, the same one Dispose locks on. The
				// lockTaken flag ensures Exit runs only if Enter actually succeeded.
				Monitor.Enter(this, ref lockTaken);
				// Null both before the first add and after the last removal. Either way, Init
				// re-acquires the connection point.
				var flag = this.m_ConnectionPoint == null;
				if (flag)
				{
					this.Init();
				}
				var eProcBook_SinkHelper = new EProcBook_SinkHelper();
				var pdwCookie = 0;
				// Each added handler gets its own sink and its own cookie, even when the same
				// delegate is added twice. If Advise throws, the helper is never listed.
				this.m_ConnectionPoint.Advise(eProcBook_SinkHelper, out pdwCookie);
				eProcBook_SinkHelper.m_dwCookie = pdwCookie;
				eProcBook_SinkHelper.m_NewDisplayDelegate = value;
				// The helper is listed only after its cookie and delegate are set, so remove and
				// Dispose always see complete entries.
				this.m_aEventSinkHelpers.Add(eProcBook_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		remove
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Null before any add and after the last removal. In those cases a remove does
				// nothing.
				var flag = this.m_aEventSinkHelpers != null;
				if (flag)
				{
					// The count is taken before RemoveAt. For example, with a single listed
					// helper, count is 1, so the matching branch also releases the connection
					// point.
					var count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var eProcBook_SinkHelper = (EProcBook_SinkHelper)this.m_aEventSinkHelpers[i];
						// Delegate equality compares targets and methods, so an equivalent
						// delegate instance matches. Helpers created for other events have a null
						// field here and are skipped.
						var flag2 = eProcBook_SinkHelper.m_NewDisplayDelegate != null && eProcBook_SinkHelper.m_NewDisplayDelegate.Equals(value);
						if (flag2)
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eProcBook_SinkHelper.m_dwCookie);
							// This checks the list size before the removal. Helpers for any of the
							// three events count toward it, so the connection point stays open
							// while any sink remains.
							bool flag3 = count <= 1;
							if (flag3)
							{
								if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							// Stopping at the first match means a handler added twice needs two
							// removes. It also keeps the loop from indexing past the shrunken
							// list.
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		} }
		
		public event EProcBook_BeforeSaveEventHandler BeforeSave { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Same lazy setup as the NewDisplay add. All three events share one connection
				// point and one helper list.
				var flag = this.m_ConnectionPoint == null;
				if (flag)
				{
					this.Init();
				}
				var eProcBook_SinkHelper = new EProcBook_SinkHelper();
				var pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eProcBook_SinkHelper, out pdwCookie);
				eProcBook_SinkHelper.m_dwCookie = pdwCookie;
				eProcBook_SinkHelper.m_BeforeSaveDelegate = value;
				this.m_aEventSinkHelpers.Add(eProcBook_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		remove
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				var flag = this.m_aEventSinkHelpers != null;
				if (flag)
				{
					var count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var eProcBook_SinkHelper = (EProcBook_SinkHelper)this.m_aEventSinkHelpers[i];
						// Matches only helpers whose BeforeSave field equals the handler being
						// removed.
						var flag2 = eProcBook_SinkHelper.m_BeforeSaveDelegate != null && eProcBook_SinkHelper.m_BeforeSaveDelegate.Equals(value);
						if (flag2)
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eProcBook_SinkHelper.m_dwCookie);
							bool flag3 = count <= 1;
							if (flag3)
							{
								if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		} }
		
		public event EProcBook_AfterSaveEventHandler AfterSave { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// AfterSave follows the same add pattern, with its delegate stored in the third
				// field.
				var flag = this.m_ConnectionPoint == null;
				if (flag)
				{
					this.Init();
				}
				var eProcBook_SinkHelper = new EProcBook_SinkHelper();
				var pdwCookie = 0;
				this.m_ConnectionPoint.Advise(eProcBook_SinkHelper, out pdwCookie);
				eProcBook_SinkHelper.m_dwCookie = pdwCookie;
				eProcBook_SinkHelper.m_AfterSaveDelegate = value;
				this.m_aEventSinkHelpers.Add(eProcBook_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		remove
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				var flag = this.m_aEventSinkHelpers != null;
				if (flag)
				{
					var count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						var eProcBook_SinkHelper = (EProcBook_SinkHelper)this.m_aEventSinkHelpers[i];
						// Matches only helpers created for AfterSave.
						var flag2 = eProcBook_SinkHelper.m_AfterSaveDelegate != null && eProcBook_SinkHelper.m_AfterSaveDelegate.Equals(value);
						if (flag2)
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(eProcBook_SinkHelper.m_dwCookie);
							bool flag3 = count <= 1;
							if (flag3)
							{
								if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		} }
		 
		/// <summary>
		/// The argument must implement IConnectionPointContainer; the cast throws otherwise.
		/// Nothing is looked up until the first handler is added.
		/// </summary>
		public EProcBook_EventProvider(object A_1)
		{
			this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
		}
		
		public void Dispose()
		{
			// Does at once the cleanup a finalizer would do: unadvises every sink still listed and
			// releases the connection point.
			lock (this) if (m_ConnectionPoint != null)
			{
				// Unadvises each remaining sink with its stored cookie before the connection point
				// is released.
				foreach (EProcBook_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
				if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
			// Runs even when nothing was connected, so calling Dispose more than once only repeats
			// this call.
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Mirrors EProcBook_SinkHelper for the EApplication source interface. There is one delegate
	/// field per callback, and each callback forwards to its field only when that field is
	/// non-null.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class EApplication_SinkHelper : EApplication
	{
		
		public EApplication_AfterModeChangeEventHandler m_AfterModeChangeDelegate;
		
		public EApplication_BeforeModeChangeEventHandler m_BeforeModeChangeDelegate;
		
		public EApplication_NewDisplayEventHandler m_NewDisplayDelegate;
		
		public EApplication_NewProcbookEventHandler m_NewProcbookDelegate;
		
		public EApplication_OpenDisplayEventHandler m_OpenDisplayDelegate;
		
		public EApplication_OpenProcbookEventHandler m_OpenProcbookDelegate;
		
		public EApplication_DisplayActivateEventHandler m_DisplayActivateDelegate;
	
		public EApplication_DisplayDeactivateEventHandler m_DisplayDeactivateDelegate;
		
		public EApplication_ProcbookActivateEventHandler m_ProcbookActivateDelegate;
		
		public EApplication_ProcbookDeactivateEventHandler m_ProcbookDeactivateDelegate;
		
		public EApplication_BeforeConvertEventHandler m_BeforeConvertDelegate;
		
		public EApplication_BeforeNodeMapEventHandler m_BeforeNodeMapDelegate;
		
		public EApplication_BeforeConnectionEventHandler m_BeforeConnectionDelegate;
		
		public EApplication_ConnectionFailedEventHandler m_ConnectionFailedDelegate;
		
		public EApplication_TabWindowToolTipTextEventHandler m_TabWindowToolTipTextDelegate;
		
		public EApplication_OnIdleEventHandler m_OnIdleDelegate;
		
		public EApplication_TerminateDisplayEventHandler m_TerminateDisplayDelegate;
		
		/// <summary>
		/// Cookie from the Advise call for this sink, needed later to unadvise it.
		/// </summary>
		public int m_dwCookie;

		public void AfterModeChange(bool A_1)
		{
			if (this.m_AfterModeChangeDelegate != null)
			{
				this.m_AfterModeChangeDelegate(A_1);
			}
		}

		/// <summary>
		/// The flag is passed by ref, so the handler's change to it returns to the COM caller.
		/// </summary>
		public void BeforeModeChange(ref bool A_1)
		{
			if (this.m_BeforeModeChangeDelegate != null)
			{
				this.m_BeforeModeChangeDelegate(ref A_1);
			}
		}

		public void NewDisplay(PBObjLib.Display A_1)
		{
			if (this.m_NewDisplayDelegate != null)
			{
				this.m_NewDisplayDelegate(A_1);
			}
		}

		public void NewProcbook(PBObjLib.ProcBook A_1)
		{
			if (this.m_NewProcbookDelegate != null)
			{
				this.m_NewProcbookDelegate(A_1);
			}
		}

		public void OpenDisplay(PBObjLib.Display A_1)
		{
			if (this.m_OpenDisplayDelegate != null)
			{
				this.m_OpenDisplayDelegate(A_1);
			}
		}
		
		public void OpenProcbook(PBObjLib.ProcBook A_1)
		{
			if (this.m_OpenProcbookDelegate != null)
			{
				this.m_OpenProcbookDelegate(A_1);
			}
		}
		
		public void DisplayActivate(PBObjLib.Display A_1)
		{
			if (this.m_DisplayActivateDelegate != null)
			{
				this.m_DisplayActivateDelegate(A_1);
			}
		}
		
		public void DisplayDeactivate(PBObjLib.Display A_1)
		{
			if (this.m_DisplayDeactivateDelegate != null)
			{
				this.m_DisplayDeactivateDelegate(A_1);
			}
		}
		
		public void ProcbookActivate(PBObjLib.ProcBook A_1)
		{
			if (this.m_ProcbookActivateDelegate != null)
			{
				this.m_ProcbookActivateDelegate(A_1);
			}
		}
		
		public void ProcbookDeactivate(PBObjLib.ProcBook A_1)
		{
			if (this.m_ProcbookDeactivateDelegate != null)
			{
				this.m_ProcbookDeactivateDelegate(A_1);
			}
		}
		
		public void BeforeConvert(PBObjLib.ConvertOption A_1, PBObjLib.Display A_2)
		{
			if (this.m_BeforeConvertDelegate != null)
			{
				this.m_BeforeConvertDelegate(A_1, A_2);
			}
		}
		
		/// <summary>
		/// All three arguments are ref, so the handler can rewrite both strings and the flag before
		/// the caller continues.
		/// </summary>
		public void BeforeNodeMap(ref string A_1, ref string A_2, ref bool A_3)
		{
			if (this.m_BeforeNodeMapDelegate != null)
			{
				this.m_BeforeNodeMapDelegate(ref A_1, ref A_2, ref A_3);
			}
		}
		
		public void BeforeConnection(string A_1, ref string A_2, ref string A_3, ref string A_4, ref object A_5)
		{
			if (this.m_BeforeConnectionDelegate != null)
			{
				this.m_BeforeConnectionDelegate(A_1, ref A_2, ref A_3, ref A_4, ref A_5);
			}
		}
		
		/// <summary>
		/// Every argument except the first is ref, so a handler may change values, including the
		/// enum, before control returns.
		/// </summary>
		public void ConnectionFailed(string A_1, ref string A_2, ref string A_3, ref string A_4, ref PBObjLib.pbConnectEnum A_5, ref object A_6)
		{
			if (this.m_ConnectionFailedDelegate != null)
			{
				this.m_ConnectionFailedDelegate(A_1, ref A_2, ref A_3, ref A_4, ref A_5, ref A_6);
			}
		}

		public void TabWindowToolTipText(ref string A_1, PBObjLib.PBTabWindow A_2, int A_3)
		{
			if (this.m_TabWindowToolTipTextDelegate != null)
			{
				this.m_TabWindowToolTipTextDelegate(ref A_1, A_2, A_3);
			}
		}

		public void OnIdle()
		{
			if (this.m_OnIdleDelegate != null)
			{
				this.m_OnIdleDelegate();
			}
		}

		public void TerminateDisplay(Display A_1)
		{
			if (this.m_TerminateDisplayDelegate != null)
			{
				this.m_TerminateDisplayDelegate(A_1);
			}
		}

		/// <summary>
		/// Internal construction, with every delegate field and the cookie reset to their default
		/// values.
		/// </summary>
		internal EApplication_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_AfterModeChangeDelegate = null;
			this.m_BeforeModeChangeDelegate = null;
			this.m_NewDisplayDelegate = null;
			this.m_NewProcbookDelegate = null;
			this.m_OpenDisplayDelegate = null;
			this.m_OpenProcbookDelegate = null;
			this.m_DisplayActivateDelegate = null;
			this.m_DisplayDeactivateDelegate = null;
			this.m_ProcbookActivateDelegate = null;
			this.m_ProcbookDeactivateDelegate = null;
			this.m_BeforeConvertDelegate = null;
			this.m_BeforeNodeMapDelegate = null;
			this.m_BeforeConnectionDelegate = null;
			this.m_ConnectionFailedDelegate = null;
			this.m_TabWindowToolTipTextDelegate = null;
			this.m_OnIdleDelegate = null;
			this.m_TerminateDisplayDelegate = null;
		}
	}
}
