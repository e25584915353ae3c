/*
 * Bridges the event source of a COM connection-point container to .NET events. Each event's add
 * accessor creates an EApplication_SinkHelper, advises it on one shared connection point, and
 * lists it with its cookie and delegate. The matching remove accessor unadvises the first helper
 * whose delegate for that event equals the handler. Init looks up the connection point lazily on
 * the first add, from a container held only through a weak reference, and it is released once the
 * last listed helper of any event is removed. Every accessor and Dispose lock this same object, so
 * the helper list and connection point change under one lock. Dispose unadvises whatever is still
 * listed, and a later add starts over with Init.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace PBObjLib
{
	/// <summary>
	/// Kept out of COM with no generated class interface, so COM clients see none of its members.
	/// .NET code uses it through the EApplication_Event events and Dispose.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	internal sealed class EApplication_EventProvider : EApplication_Event, IDisposable
	{
		/// <summary>
		/// Held weakly, so this provider does not keep the container alive. It is read only in
		/// Init, which requires the target to still be alive: once the container has been
		/// collected, Target is null and the FindConnectionPoint call cannot be made.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One EApplication_SinkHelper per successful add, for all events together, in subscription
		/// order. It is null until the first add and is reset to null when the last helper is
		/// removed or when Dispose runs. Its count before a removal decides whether the connection
		/// point is released.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// The connection point for the event interface, looked up lazily by Init. Null means no
		/// connection is held. It and m_aEventSinkHelpers are set together in Init and cleared
		/// together by the last remove or by Dispose, so they are null or non-null as a pair,
		/// except while Init itself runs.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point on the container and starts an empty helper list. It is
		/// called only from add accessors, with the lock held and m_ConnectionPoint null. So it
		/// runs on the first subscription of any event, and again after the last helper was removed
		/// or after Dispose.
		/// </summary>
		private void Init()
		{
			IConnectionPoint point = null;
			// The interface ID that FindConnectionPoint is asked for, built from a fixed 16-byte
			// table. Every helper is advised on the point found for this ID.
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
			// Stored only after FindConnectionPoint returns. If the lookup throws (the ComTypes
			// signature turns a failing HRESULT into an exception), both fields stay null and the
			// next add tries Init again.
			m_ConnectionPoint = point;
			// Created here rather than in the constructor, so the list stays null while no
			// connection is held. Remove accessors test that null to return early.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes value through a new sink helper. Every other add method follows these same
		/// steps and differs only in which delegate field it fills.
		/// </summary>
		public event EApplication_AfterModeChangeEventHandler AfterModeChange { add
		{
			// lockTaken tells finally whether Monitor.Enter actually acquired the lock, so Exit is
			// called only when this thread holds it, even if Enter itself is interrupted.
			bool lockTaken = false;
			try
			{
				// Init, Dispose and every add and remove accessor serialize on this same object.
				// So the helper list and the connection point are never changed by two threads at
				// once, and Init cannot run twice concurrently.
				Monitor.Enter(this, ref lockTaken);
				// True on the first subscription of any event, or on the first add after the last
				// helper was removed or after Dispose ran.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A new helper for every subscription, even one repeating an earlier handler. Each
				// helper gets its own cookie and can be unadvised alone.
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				// Advise registers the helper as a sink and hands back a cookie. If it throws, the
				// helper is never listed and finally still releases the lock. If Init has just
				// run, the connection point and an empty list stay in place.
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				// The cookie is what remove and Dispose later pass to Unadvise for exactly this
				// helper. It is kept nowhere else, so dropping the helper from the list without
				// Unadvise would leave that sink registered with no way to reach its cookie.
				eApplication_SinkHelper.m_dwCookie = Cookie;
				// A helper carries exactly one non-null delegate. Remove methods use that to skip
				// helpers for other events. A null value is still advised and listed, but no remove
				// call matches it.
				eApplication_SinkHelper.m_AfterModeChangeDelegate = value;
				// Listed only after Advise succeeded and the delegate was set, so every helper in
				// the list holds a live cookie.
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

		// Unsubscribes one subscription of value. Every other remove method follows these same steps
		// for its own delegate field.
		remove
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Null when nothing has been added since construction, since the last removal, or
				// since Dispose. There is then no helper and no connection point, so the accessor
				// returns at once, and finally still releases the lock.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// count is read once, before any removal. The loop breaks right after its only
				// RemoveAt, so the shifted list is never indexed again with the stale count.
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					// Helpers for all events share this list. The cast holds because only
					// EApplication_SinkHelper objects are ever added to it.
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					// Delegate Equals compares target and method, so the same handler added twice
					// matches its first helper, and each remove call drops only one of them. An
					// unmatched or null value leaves everything unchanged.
					if (eApplication_SinkHelper.m_AfterModeChangeDelegate != null && eApplication_SinkHelper.m_AfterModeChangeDelegate.Equals(value))
					{
						// Taken off the list before Unadvise. If Unadvise throws, the helper is
						// already gone from the list, the cleanup below is skipped, and finally
						// releases the lock.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						// count is the size before this removal, so count <= 1 means the list is
						// now empty. Example: with an OpenDisplay helper and an OnIdle helper
						// listed, removing the OpenDisplay one sees count 2 and keeps the
						// connection point for the other. Removing the OnIdle one then sees count
						// 1 and releases it.
						if (count <= 1)
						{
							// ReleaseComObject applies only to a runtime callable wrapper, so the
							// IsComObject check skips it when the connection point is a managed
							// object.
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							// Clearing both fields together makes the next add run Init and look
							// up the connection point afresh instead of using the released
							// wrapper.
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stops at the first match, so one remove call undoes at most one add.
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
		} }

		/// <summary>
		/// Subscribes value for BeforeModeChange, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_BeforeModeChangeEventHandler BeforeModeChange { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// The connection point is shared by all events, so this is true only when no
				// subscription of any kind is active. An earlier AfterModeChange add, for example,
				// makes it false here.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_BeforeModeChangeDelegate = value;
				// This helper sits in the same list as helpers of the other events, and its later
				// removal counts toward releasing the shared connection point.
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

		// Removes one BeforeModeChange subscription that matches value, as in
		// remove_AfterModeChange.
		remove
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Checking the list rather than m_ConnectionPoint is equivalent, since the two are
				// set and cleared together.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					// Only this event's field is tested. A helper made by another event's add has
					// this field null and is passed over, so a handler for one event cannot remove
					// another event's subscription.
					if (eApplication_SinkHelper.m_BeforeModeChangeDelegate != null && eApplication_SinkHelper.m_BeforeModeChangeDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for NewDisplay, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_NewDisplayEventHandler NewDisplay { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Testing m_ConnectionPoint here and the list in remove is equivalent, because
				// Init sets both and every cleanup clears both.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				// The helper stores the handler itself. No copy or wrapper is made here, so remove
				// can compare later against the handler passed to this add.
				eApplication_SinkHelper.m_NewDisplayDelegate = value;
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

		// Removes one NewDisplay subscription that matches value, as in remove_AfterModeChange.
		remove
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// The list can be empty only when Advise threw on the first add after Init. count
				// is then 0, the loop body never runs, and the connection point stays held until a
				// later remove or Dispose.
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_NewDisplayDelegate != null && eApplication_SinkHelper.m_NewDisplayDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// Passing a cookie that Advise returned for this helper keeps Unadvise
						// aimed at exactly one sink, even when several helpers hold equal
						// delegates.
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for NewProcbook, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_NewProcbookEventHandler NewProcbook { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Init is reached only inside the lock, so two threads adding their first handlers
				// at once still produce a single connection point and a single list.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				// Setting this field and no other is what makes the helper answer only to
				// remove_NewProcbook.
				eApplication_SinkHelper.m_NewProcbookDelegate = value;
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

		// Removes one NewProcbook subscription that matches value, as in remove_AfterModeChange.
		remove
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
					// Index i refers to the list as it was when count was read. Nothing else can
					// change the list meanwhile, because the lock is held.
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_NewProcbookDelegate != null && eApplication_SinkHelper.m_NewProcbookDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for OpenDisplay, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_OpenDisplayEventHandler OpenDisplay { add
		{
			bool lockTaken = false;
			try
			{
				// If Init or Advise throws, the exception leaves this accessor after finally has
				// released the lock, and no partial helper is listed.
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_OpenDisplayDelegate = value;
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

		// Removes one OpenDisplay subscription that matches value, as in remove_AfterModeChange.
		remove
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
					// A null value never matches, because the stored delegate is tested for null
					// and null.Equals is never called. A null handler passed to remove is simply
					// ignored.
					if (eApplication_SinkHelper.m_OpenDisplayDelegate != null && eApplication_SinkHelper.m_OpenDisplayDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							// Reached only when the removed helper was the last of any event, so
							// no listed helper is left holding a cookie on this connection point.
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for OpenProcbook, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_OpenProcbookEventHandler OpenProcbook { add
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
				// Cookie starts at 0 only so the local is assigned before the out call. Advise
				// overwrites it.
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_OpenProcbookDelegate = value;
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

		// Removes one OpenProcbook subscription that matches value, as in remove_AfterModeChange.
		remove
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// A remove before any add, or after the last removal, returns here without
				// touching the connection point and without throwing.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					EApplication_SinkHelper eApplication_SinkHelper = (EApplication_SinkHelper)m_aEventSinkHelpers[i];
					if (eApplication_SinkHelper.m_OpenProcbookDelegate != null && eApplication_SinkHelper.m_OpenProcbookDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						// Helpers of other events still listed keep the connection point alive,
						// and this branch is skipped for them.
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for DisplayActivate, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_DisplayActivateEventHandler DisplayActivate { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					// After Dispose has cleared both fields, this call runs Init again, so a
					// disposed provider can accept new subscriptions.
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_DisplayActivateDelegate = value;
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

		// Removes one DisplayActivate subscription that matches value, as in remove_AfterModeChange.
		remove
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
					// Handlers are compared with Delegate.Equals, so a new delegate built from the
					// same target and method still matches the one stored at add time.
					if (eApplication_SinkHelper.m_DisplayActivateDelegate != null && eApplication_SinkHelper.m_DisplayActivateDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for DisplayDeactivate, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_DisplayDeactivateEventHandler DisplayDeactivate { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Subscriptions of all events share one connection point, so adding many handlers
				// makes one FindConnectionPoint call and one Advise per handler.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_DisplayDeactivateDelegate = value;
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

		// Removes one DisplayDeactivate subscription that matches value, as in
		// remove_AfterModeChange.
		remove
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
					// The first matching helper in list order is removed. With a handler added
					// twice, the earlier subscription goes first and the later one stays advised.
					if (eApplication_SinkHelper.m_DisplayDeactivateDelegate != null && eApplication_SinkHelper.m_DisplayDeactivateDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for ProcbookActivate, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_ProcbookActivateEventHandler ProcbookActivate { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					// The lock is held across Init and Advise, so other subscribers wait for these
					// calls to the container and the connection point to finish.
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_ProcbookActivateDelegate = value;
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

		// Removes one ProcbookActivate subscription that matches value, as in
		// remove_AfterModeChange.
		remove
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
					if (eApplication_SinkHelper.m_ProcbookActivateDelegate != null && eApplication_SinkHelper.m_ProcbookActivateDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// Unadvise is called while the connection point is still held. The release
						// below happens afterwards, and only if the list is now empty.
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for ProcbookDeactivate, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_ProcbookDeactivateEventHandler ProcbookDeactivate { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					// The lazy lookup keeps a provider with no subscribers from holding any
					// connection point. Only the container's weak reference is kept until then.
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_ProcbookDeactivateDelegate = value;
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

		// Removes one ProcbookDeactivate subscription that matches value, as in
		// remove_AfterModeChange.
		remove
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
					// Each remove scans the whole list in the worst case, so its cost grows with
					// the number of subscriptions across all events.
					if (eApplication_SinkHelper.m_ProcbookDeactivateDelegate != null && eApplication_SinkHelper.m_ProcbookDeactivateDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for BeforeConvert, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_BeforeConvertEventHandler BeforeConvert { add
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
				// The delegate type fixes which helper field is filled. Everything else in this
				// accessor matches add_AfterModeChange.
				eApplication_SinkHelper.m_BeforeConvertDelegate = value;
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

		// Removes one BeforeConvert subscription that matches value, as in remove_AfterModeChange.
		remove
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
					if (eApplication_SinkHelper.m_BeforeConvertDelegate != null && eApplication_SinkHelper.m_BeforeConvertDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							// Release is called once here. After it, this field is not used again
							// until Init replaces it.
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for BeforeNodeMap, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_BeforeNodeMapEventHandler BeforeNodeMap { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					// Init reads the container through the weak reference, so the container must
					// still be alive when the first subscription of any event is added.
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_BeforeNodeMapDelegate = value;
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

		// Removes one BeforeNodeMap subscription that matches value, as in remove_AfterModeChange.
		remove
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
					if (eApplication_SinkHelper.m_BeforeNodeMapDelegate != null && eApplication_SinkHelper.m_BeforeNodeMapDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							// Setting the list to null, rather than leaving it empty, is what
							// makes later remove calls return early and later add calls reach
							// Init.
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
		} }

		/// <summary>
		/// Subscribes value for BeforeConnection, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_BeforeConnectionEventHandler BeforeConnection { add
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					// A throw from Init leaves both fields null, so nothing here needs undoing
					// before the lock is released.
					Init();
				}
				EApplication_SinkHelper eApplication_SinkHelper = new EApplication_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_BeforeConnectionDelegate = value;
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

		// Removes one BeforeConnection subscription that matches value, as in
		// remove_AfterModeChange.
		remove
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
					if (eApplication_SinkHelper.m_BeforeConnectionDelegate != null && eApplication_SinkHelper.m_BeforeConnectionDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// Once Unadvise returns for this cookie, the source stops calling this
						// helper, and the helper is referenced from nowhere in this class.
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for ConnectionFailed, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_ConnectionFailedEventHandler ConnectionFailed { add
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
				// Each Advise registers one more sink on the source, so a handler added N times is
				// reached through N separate helpers.
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_ConnectionFailedDelegate = value;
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

		// Removes one ConnectionFailed subscription that matches value, as in
		// remove_AfterModeChange.
		remove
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
					// A remove for this event leaves helpers holding other event delegates in
					// place, even when they wrap the same target object.
					if (eApplication_SinkHelper.m_ConnectionFailedDelegate != null && eApplication_SinkHelper.m_ConnectionFailedDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for TabWindowToolTipText, following the same steps as
		/// add_AfterModeChange.
		/// </summary>
		public event EApplication_TabWindowToolTipTextEventHandler TabWindowToolTipText { add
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
				// Advise receives the helper object directly. Its cookie is only known after this
				// call returns, so it is stored on the next step.
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_TabWindowToolTipTextDelegate = value;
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

		// Removes one TabWindowToolTipText subscription that matches value, as in
		// remove_AfterModeChange.
		remove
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
					if (eApplication_SinkHelper.m_TabWindowToolTipTextDelegate != null && eApplication_SinkHelper.m_TabWindowToolTipTextDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							// The wrapper is released only here or in Dispose. Both places also
							// null the field, so a released wrapper is never used for another
							// Advise.
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for OnIdle, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_OnIdleEventHandler OnIdle { add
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
				// This follows the same steps as every other add. Subscribing to this event also
				// keeps the shared connection point alive for the others.
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_OnIdleDelegate = value;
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

		// Removes one OnIdle subscription that matches value, as in remove_AfterModeChange.
		remove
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
					if (eApplication_SinkHelper.m_OnIdleDelegate != null && eApplication_SinkHelper.m_OnIdleDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							// Release happens only when the count drops from 1 to 0, however many
							// events were subscribed along the way.
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Subscribes value for TerminateDisplay, following the same steps as add_AfterModeChange.
		/// </summary>
		public event EApplication_TerminateDisplayEventHandler TerminateDisplay { add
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
				// The lock is still held here, so the cookie is stored on the helper before any
				// remove or Dispose can see the helper.
				m_ConnectionPoint.Advise(eApplication_SinkHelper, out Cookie);
				eApplication_SinkHelper.m_dwCookie = Cookie;
				eApplication_SinkHelper.m_TerminateDisplayDelegate = value;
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

		// Removes one TerminateDisplay subscription that matches value, as in
		// remove_AfterModeChange.
		remove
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
					// Matching uses only this event's field. Two helpers for different events that
					// wrap the same handler are kept apart.
					if (eApplication_SinkHelper.m_TerminateDisplayDelegate != null && eApplication_SinkHelper.m_TerminateDisplayDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(eApplication_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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
		} }

		/// <summary>
		/// Casting A_1 to IConnectionPointContainer throws InvalidCastException for an object
		/// without that interface, so a wrong argument fails here rather than at the first add. No
		/// connection point is looked up yet; that waits for the first add.
		/// </summary>
		public EApplication_EventProvider(object A_1)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1);
		}

		/// <summary>
		/// Does at once the cleanup a finalizer would do: unadvises every sink still listed and
		/// releases the connection point.
		/// </summary>
		public void Dispose()
		{
			// lock(this) uses the same monitor as the accessors' Monitor.Enter calls, so Dispose
			// cannot run in the middle of an add or remove. With no connection held, nothing is
			// unadvised or released.
			lock (this) if (m_ConnectionPoint != null)
			{
				// Unadvises helpers of every event, in the order they were added, each with the
				// cookie stored at its add.
				foreach (EApplication_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
				if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
				// With both fields null, a later add runs Init again and subscribes through a
				// fresh lookup, and a later remove returns early.
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
			// Called whether or not anything was released, so calling Dispose repeatedly does
			// nothing more after the first call.
			GC.SuppressFinalize(this);
		}
	}
}
