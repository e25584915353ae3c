using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace PBObjLib
{
	/// <summary>
	/// Bridges the application's COM event source to .NET delegates. Each subscribed handler gets
	/// its own sink helper and its own Advise cookie, so handlers are added and removed one by one.
	/// All add and remove methods lock on this instance, so list and connection-point changes never
	/// interleave.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	internal sealed class EApplication_EventProvider : EApplication_Event, IDisposable
	{
		/// <summary>
		/// The container is held weakly, so this provider does not keep the application object
		/// alive. Init reads Target, so the container must still be reachable when the first
		/// handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per live subscription. It is null before the first add and again
		/// after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Set only by Init and cleared when the last subscription is removed. A null value here
		/// means the next add calls Init again.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface and starts a fresh helper list. It
		/// runs only under the lock, from an add method, when no connection point is held. If
		/// Target has been collected, the cast yields null and FindConnectionPoint throws before
		/// any field changes.
		/// </summary>
		private void Init()
		{
			IConnectionPoint point = null;
			// Interface id of the outgoing event interface that FindConnectionPoint searches for.
			// It must match the id the application's container exposes, or no connection point is
			// found.
			Guid riid = new Guid(new byte[16]
			{
				82,
				164,
				176,
				86,
				39,
				187,
				208,
				17,
				132,
				1,
				0,
				170,
				0,
				58,
				109,
				200
			});
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out point);
			// The fields are assigned only after the lookup returns, so a throwing lookup leaves
			// both of them null.
			m_ConnectionPoint = point;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes A_1 through a new sink helper. Every other add method follows these same
		/// steps and differs only in which delegate field it fills.
		/// </summary>
		public void add_AfterModeChange(EApplication_AfterModeChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				// Advise runs before the helper is listed. If it throws, nothing was added, so no
				// later remove can try to Unadvise a cookie that was never issued.
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				// The cookie is the only handle Unadvise accepts, so it must stay with the helper
				// for the whole subscription.
				eApplication_SinkHelper.m_dwCookie = Cookie;
				// A helper carries exactly one non-null delegate. Remove methods use that to skip
				// helpers for other events. A null A_1 is still advised and listed, but no remove
				// call matches it.
				eApplication_SinkHelper.m_AfterModeChangeDelegate = A_1;
				// The list keeps the helper alive on the managed side while the COM source holds
				// it.
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Unsubscribes one subscription of A_1. Every other remove method follows these same steps
		/// for its own delegate field.
		/// </summary>
		public void remove_AfterModeChange(EApplication_AfterModeChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Null means nothing is subscribed: either no add has run or the last subscription
				// was already removed. The call then does nothing.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// The count is taken before RemoveAt. The loop breaks right after a removal, so
				// later indexes never shift under it.
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					// Delegate Equals compares target and method, so the same handler added twice
					// matches its first helper, and each remove call drops only one of them. An
					// unmatched or null A_1 leaves everything unchanged.
					if (eApplication_SinkHelper.m_AfterModeChangeDelegate != null && eApplication_SinkHelper.m_AfterModeChangeDelegate.Equals(A_1))
					{
						// The helper leaves the list before Unadvise. If Unadvise throws, the
						// helper is already gone from the list.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						// When count is at most 1, the list held only this helper and is now
						// empty. For example, with two subscriptions count is 2 and the connection
						// point stays. With one, count is 1 and it is released.
						if (count <= 1)
						{
							// The connection point is released and both fields are nulled
							// together. This keeps the "null connection point means call Init"
							// rule that the add methods depend on.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for BeforeModeChange, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_BeforeModeChange(EApplication_BeforeModeChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_BeforeModeChangeDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one BeforeModeChange subscription that matches A_1, as in
		/// remove_AfterModeChange.
		/// </summary>
		public void remove_BeforeModeChange(EApplication_BeforeModeChangeEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_BeforeModeChangeDelegate != null && eApplication_SinkHelper.m_BeforeModeChangeDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for NewDisplay, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_NewDisplay(EApplication_NewDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_NewDisplayDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one NewDisplay subscription that matches A_1, as in remove_AfterModeChange.
		/// </summary>
		public void remove_NewDisplay(EApplication_NewDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_NewDisplayDelegate != null && eApplication_SinkHelper.m_NewDisplayDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for NewProcbook, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_NewProcbook(EApplication_NewProcbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_NewProcbookDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one NewProcbook subscription that matches A_1, as in remove_AfterModeChange.
		/// </summary>
		public void remove_NewProcbook(EApplication_NewProcbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_NewProcbookDelegate != null && eApplication_SinkHelper.m_NewProcbookDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for OpenDisplay, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_OpenDisplay(EApplication_OpenDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_OpenDisplayDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one OpenDisplay subscription that matches A_1, as in remove_AfterModeChange.
		/// </summary>
		public void remove_OpenDisplay(EApplication_OpenDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_OpenDisplayDelegate != null && eApplication_SinkHelper.m_OpenDisplayDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for OpenProcbook, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_OpenProcbook(EApplication_OpenProcbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_OpenProcbookDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one OpenProcbook subscription that matches A_1, as in remove_AfterModeChange.
		/// </summary>
		public void remove_OpenProcbook(EApplication_OpenProcbookEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_OpenProcbookDelegate != null && eApplication_SinkHelper.m_OpenProcbookDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for DisplayActivate, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_DisplayActivate(EApplication_DisplayActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_DisplayActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one DisplayActivate subscription that matches A_1, as in remove_AfterModeChange.
		/// </summary>
		public void remove_DisplayActivate(EApplication_DisplayActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_DisplayActivateDelegate != null && eApplication_SinkHelper.m_DisplayActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for DisplayDeactivate, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_DisplayDeactivate(EApplication_DisplayDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_DisplayDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one DisplayDeactivate subscription that matches A_1, as in
		/// remove_AfterModeChange.
		/// </summary>
		public void remove_DisplayDeactivate(EApplication_DisplayDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_DisplayDeactivateDelegate != null && eApplication_SinkHelper.m_DisplayDeactivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for ProcbookActivate, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_ProcbookActivate(EApplication_ProcbookActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_ProcbookActivateDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one ProcbookActivate subscription that matches A_1, as in
		/// remove_AfterModeChange.
		/// </summary>
		public void remove_ProcbookActivate(EApplication_ProcbookActivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_ProcbookActivateDelegate != null && eApplication_SinkHelper.m_ProcbookActivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for ProcbookDeactivate, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_ProcbookDeactivate(EApplication_ProcbookDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_ProcbookDeactivateDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one ProcbookDeactivate subscription that matches A_1, as in
		/// remove_AfterModeChange.
		/// </summary>
		public void remove_ProcbookDeactivate(EApplication_ProcbookDeactivateEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_ProcbookDeactivateDelegate != null && eApplication_SinkHelper.m_ProcbookDeactivateDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for BeforeConvert, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_BeforeConvert(EApplication_BeforeConvertEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_BeforeConvertDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one BeforeConvert subscription that matches A_1, as in remove_AfterModeChange.
		/// </summary>
		public void remove_BeforeConvert(EApplication_BeforeConvertEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_BeforeConvertDelegate != null && eApplication_SinkHelper.m_BeforeConvertDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for BeforeNodeMap, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_BeforeNodeMap(EApplication_BeforeNodeMapEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_BeforeNodeMapDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one BeforeNodeMap subscription that matches A_1, as in remove_AfterModeChange.
		/// </summary>
		public void remove_BeforeNodeMap(EApplication_BeforeNodeMapEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_BeforeNodeMapDelegate != null && eApplication_SinkHelper.m_BeforeNodeMapDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for BeforeConnection, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_BeforeConnection(EApplication_BeforeConnectionEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_BeforeConnectionDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one BeforeConnection subscription that matches A_1, as in
		/// remove_AfterModeChange.
		/// </summary>
		public void remove_BeforeConnection(EApplication_BeforeConnectionEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_BeforeConnectionDelegate != null && eApplication_SinkHelper.m_BeforeConnectionDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for ConnectionFailed, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_ConnectionFailed(EApplication_ConnectionFailedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_ConnectionFailedDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one ConnectionFailed subscription that matches A_1, as in
		/// remove_AfterModeChange.
		/// </summary>
		public void remove_ConnectionFailed(EApplication_ConnectionFailedEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_ConnectionFailedDelegate != null && eApplication_SinkHelper.m_ConnectionFailedDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for TabWindowToolTipText, following the same steps as
		/// add_AfterModeChange.
		/// </summary>
		public void add_TabWindowToolTipText(EApplication_TabWindowToolTipTextEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_TabWindowToolTipTextDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one TabWindowToolTipText subscription that matches A_1, as in
		/// remove_AfterModeChange.
		/// </summary>
		public void remove_TabWindowToolTipText(EApplication_TabWindowToolTipTextEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_TabWindowToolTipTextDelegate != null && eApplication_SinkHelper.m_TabWindowToolTipTextDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for OnIdle, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_OnIdle(EApplication_OnIdleEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_OnIdleDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one OnIdle subscription that matches A_1, as in remove_AfterModeChange.
		/// </summary>
		public void remove_OnIdle(EApplication_OnIdleEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_OnIdleDelegate != null && eApplication_SinkHelper.m_OnIdleDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// Subscribes A_1 for TerminateDisplay, following the same steps as add_AfterModeChange.
		/// </summary>
		public void add_TerminateDisplay(EApplication_TerminateDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_TerminateDisplayDelegate = A_1;
				m_aEventSinkHelpers.Add(eApplication_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one TerminateDisplay subscription that matches A_1, as in
		/// remove_AfterModeChange.
		/// </summary>
		public void remove_TerminateDisplay(EApplication_TerminateDisplayEventHandler A_1)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_TerminateDisplayDelegate != null && eApplication_SinkHelper.m_TerminateDisplayDelegate.Equals(A_1))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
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
		}

		/// <summary>
		/// A_1 must implement IConnectionPointContainer, or the cast throws here. No connection
		/// point is looked up until the first handler is added.
		/// </summary>
		public EApplication_EventProvider(object A_1)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1);
		}

		/// <summary>
		/// Runs the finalizer's cleanup at once, then stops the runtime from running it a second
		/// time.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
