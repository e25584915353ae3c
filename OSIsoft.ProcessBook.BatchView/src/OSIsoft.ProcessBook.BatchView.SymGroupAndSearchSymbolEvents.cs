/*
 * Forwards COM connection-point events to .NET delegates. Each time a handler is added, the
 * provider looks up the connection point on its container if it does not already hold one, creates
 * a new sink helper, and advises that helper. It then keeps the helper, its cookie and the handler
 * in a list shared by every event type. Removing a handler unadvises the first helper whose
 * matching delegate slot equals it; if that helper was the only one in the list, the provider
 * releases the connection point and clears its state, so the next add runs Init again. All add and
 * remove methods lock on the provider instance because they share the connection point and the
 * list, and the search-symbol provider uses the same lazy Init and weak-reference construction.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace OSIsoft.ProcessBook.BatchView
{
	internal sealed partial class EBatchSymGroup_EventProvider: EBatchSymGroup_Event, IDisposable
	{
		/// <summary>
		/// Holds the event source weakly (without resurrection tracking), so this provider does not
		/// keep the COM object alive; Init dereferences it, so the source must still be reachable
		/// when the first handler is added.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Null until the first add and again after the last helper is removed; it is set and
		/// cleared together with m_aEventSinkHelpers, so both are either null or both set.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// One entry per successful add, regardless of event type; its Count decides when the
		/// connection point can be released.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Called lazily from the add methods under the provider lock, and again after a remove has
		/// cleared the state.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// The interface identifier of the outgoing event interface, passed to
			// FindConnectionPoint on the container held by the weak reference.
			Guid g = new Guid( new byte[] { 0x1C, (byte) 0x14, 0xDA, 0x7A, 0x92, 0xDC, 0xAD, 0x40, 0xBC, 0xAE, 0x73, 0x45, 0xCF, 0x51, 0x65, 0x28} );

			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint( ref g, out pCP );
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;

			// A new empty list is created each time Init runs, so helpers from before a full
			// teardown are never carried over.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each call advises a separate sink, so adding the same delegate twice yields two helpers
		/// and two cookies, and removing it needs two remove_Click calls.
		/// </summary>
		public void add_Click(EBatchSymGroup_ClickEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				// The ref lockTaken overload lets the finally block release the monitor only if it
				// was actually acquired, even if Enter is interrupted.
				System.Threading.Monitor.Enter(this, ref lockTaken);

				// Lazy connection: the container is queried on the first add, or on the first add
				// after the last remove released everything.
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				// Advise runs before the helper is recorded; if it throws, nothing is added to the
				// list and the lock is still released in the finally block.
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				// The cookie is the only key Unadvise accepts, so it must be stored on the helper
				// for remove_Click to use later.
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Only the Click slot is filled on this helper, so removals for other event types
				// skip it because their own slot is null.
				EBatchSymGroup_SinkHelper.m_ClickDelegate = A_1;

				// Adding to the shared list is what later lets a remove detect whether this was
				// the last subscription of any kind.
				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Does nothing if no handler was ever added or all were removed, because the list is then
		/// null.
		/// </summary>
		public void remove_Click( EBatchSymGroup_ClickEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					// nID is the count before removal and counts helpers of every event type, not
					// just Click ones.
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						// Matching uses delegate Equals, so only a delegate with the same target
						// and method is removed; a handler that was never added leaves everything
						// unchanged.
						if ((EBatchSymGroup_SinkHelper.m_ClickDelegate != null) && (EBatchSymGroup_SinkHelper.m_ClickDelegate.Equals(A_1)))
						{
							// For example, with [Click h1, Move h2, Click h1], removing h1 takes
							// index 0 and leaves [Move h2, Click h1]; the second h1 subscription
							// stays advised.
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise uses the cookie saved by add_Click; the helper is already
							// out of the list by this point.
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// Because nID counts the list before RemoveAt, nID of 1 means the
							// removed helper was the last one and the list is now empty.
							if (nID <= 1)
							{
								// Releases the runtime callable wrapper of the connection point;
								// clearing both fields afterwards makes the next add call Init
								// again.
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops after the first match; continuing would read past the end
							// because the list has shrunk while nID was not updated.
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same subscription flow as add_Click, but the handler goes into the BeforeRightClick slot
		/// of a fresh helper.
		/// </summary>
		public void add_BeforeRightClick(EBatchSymGroup_BeforeRightClickEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// The delegate is set after Advise returns, so the helper is already connected
				// before it holds a handler.
				EBatchSymGroup_SinkHelper.m_BeforeRightClickDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Searches only BeforeRightClick slots; a helper created by another add method never
		/// matches here.
		/// </summary>
		public void remove_BeforeRightClick( EBatchSymGroup_BeforeRightClickEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_BeforeRightClickDelegate != null) && (EBatchSymGroup_SinkHelper.m_BeforeRightClickDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// With one BeforeRightClick and one Click helper registered, nID is 2
							// here, so the connection point is kept for the Click helper.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a BeforeDoubleClick handler through its own advised sink and cookie.
		/// </summary>
		public void add_BeforeDoubleClick(EBatchSymGroup_BeforeDoubleClickEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Fills the BeforeDoubleClick slot; the cookie on the line above is what
				// remove_BeforeDoubleClick passes to Unadvise.
				EBatchSymGroup_SinkHelper.m_BeforeDoubleClickDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first advised sink whose BeforeDoubleClick delegate equals A_1, under the
		/// same lock as the add methods.
		/// </summary>
		public void remove_BeforeDoubleClick( EBatchSymGroup_BeforeDoubleClickEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_BeforeDoubleClickDelegate != null) && (EBatchSymGroup_SinkHelper.m_BeforeDoubleClickDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// Teardown happens only when the list held one helper before this
							// removal; any other subscription keeps the connection point alive.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a Move handler; the lock serializes this with every other add and remove on
		/// the same provider.
		/// </summary>
		public void add_Move(EBatchSymGroup_MoveEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Only m_MoveDelegate is set on this helper.
				EBatchSymGroup_SinkHelper.m_MoveDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one Move subscription; duplicates of the same delegate need repeated calls.
		/// </summary>
		public void remove_Move( EBatchSymGroup_MoveEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_MoveDelegate != null) && (EBatchSymGroup_SinkHelper.m_MoveDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// Example: a list holding only this Move helper gives nID 1, so the
							// connection point is released and both fields go back to null.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a BeforeDelete handler with a new sink helper and cookie.
		/// </summary>
		public void add_BeforeDelete(EBatchSymGroup_BeforeDeleteEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Stores the handler in the BeforeDelete slot, which remove_BeforeDelete compares
				// against.
				EBatchSymGroup_SinkHelper.m_BeforeDeleteDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first helper whose BeforeDelete delegate equals A_1.
		/// </summary>
		public void remove_BeforeDelete( EBatchSymGroup_BeforeDeleteEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_BeforeDeleteDelegate != null) && (EBatchSymGroup_SinkHelper.m_BeforeDeleteDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// Release and reset follow Unadvise, so the cookie is still valid when
							// it is used.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a DataUpdate handler; if Init or Advise throws, the exception propagates and
		/// the list is left unchanged.
		/// </summary>
		public void add_DataUpdate(EBatchSymGroup_DataUpdateEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Sets only the DataUpdate slot of the helper.
				EBatchSymGroup_SinkHelper.m_DataUpdateDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one DataUpdate subscription; does nothing when the list is null.
		/// </summary>
		public void remove_DataUpdate( EBatchSymGroup_DataUpdateEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_DataUpdateDelegate != null) && (EBatchSymGroup_SinkHelper.m_DataUpdateDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// The nID check counts helpers of all event types, so DataUpdate
							// removal tears down only when nothing else is subscribed.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a DataRefresh handler with its own advised sink.
		/// </summary>
		public void add_DataRefresh(EBatchSymGroup_DataRefreshEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Fills the DataRefresh slot; other slots on this helper are left unset here.
				EBatchSymGroup_SinkHelper.m_DataRefreshDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first helper whose DataRefresh delegate equals A_1.
		/// </summary>
		public void remove_DataRefresh( EBatchSymGroup_DataRefreshEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_DataRefreshDelegate != null) && (EBatchSymGroup_SinkHelper.m_DataRefreshDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Break is needed because RemoveAt shifted later entries and nID is
							// now one too large.
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a DropCursor handler; each add costs one Advise call on the shared connection
		/// point.
		/// </summary>
		public void add_DropCursor(EBatchSymGroup_DropCursorEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Sets only the DropCursor slot.
				EBatchSymGroup_SinkHelper.m_DropCursorDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one DropCursor subscription by delegate equality.
		/// </summary>
		public void remove_DropCursor( EBatchSymGroup_DropCursorEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_DropCursorDelegate != null) && (EBatchSymGroup_SinkHelper.m_DropCursorDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// Clears the connection point only if this DropCursor helper was the
							// sole entry in the list.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a TimeRangeChange handler through a new sink helper.
		/// </summary>
		public void add_TimeRangeChange(EBatchSymGroup_TimeRangeChangeEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Stores the handler in the TimeRangeChange slot.
				EBatchSymGroup_SinkHelper.m_TimeRangeChangeDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first helper whose TimeRangeChange delegate equals A_1.
		/// </summary>
		public void remove_TimeRangeChange( EBatchSymGroup_TimeRangeChangeEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_TimeRangeChangeDelegate != null) && (EBatchSymGroup_SinkHelper.m_TimeRangeChangeDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// After teardown, m_aEventSinkHelpers is null, so later removes return
							// at once until an add runs Init again.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a Zoom handler with its own cookie.
		/// </summary>
		public void add_Zoom(EBatchSymGroup_ZoomEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Sets only the Zoom slot of this helper.
				EBatchSymGroup_SinkHelper.m_ZoomDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one Zoom subscription under the provider lock.
		/// </summary>
		public void remove_Zoom( EBatchSymGroup_ZoomEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_ZoomDelegate != null) && (EBatchSymGroup_SinkHelper.m_ZoomDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// Uses the pre-removal count, so a single remaining Zoom helper
							// triggers the release.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a BatchComplete handler through a fresh advised sink.
		/// </summary>
		public void add_BatchComplete(EBatchSymGroup_BatchCompleteEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Fills the BatchComplete slot.
				EBatchSymGroup_SinkHelper.m_BatchCompleteDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first helper whose BatchComplete delegate equals A_1.
		/// </summary>
		public void remove_BatchComplete( EBatchSymGroup_BatchCompleteEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_BatchCompleteDelegate != null) && (EBatchSymGroup_SinkHelper.m_BatchCompleteDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// Tears down the connection only if this BatchComplete helper was the
							// last entry of any kind.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a BatchAlign handler through a fresh advised sink.
		/// </summary>
		public void add_BatchAlign(EBatchSymGroup_BatchAlignEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
				{
					Init();
				}

				EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = new EBatchSymGroup_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(EBatchSymGroup_SinkHelper, out dwCookie);
				EBatchSymGroup_SinkHelper.m_dwCookie  = dwCookie;
				// Fills the BatchAlign slot, which remove_BatchAlign compares against.
				EBatchSymGroup_SinkHelper.m_BatchAlignDelegate = A_1;

				m_aEventSinkHelpers.Add(EBatchSymGroup_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first helper whose BatchAlign delegate equals A_1; the list is not scanned
		/// further after a match.
		/// </summary>
		public void remove_BatchAlign( EBatchSymGroup_BatchAlignEventHandler A_1 )
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					Int32 nID = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < nID; i++)
					{
						EBatchSymGroup_SinkHelper EBatchSymGroup_SinkHelper = (EBatchSymGroup_SinkHelper) m_aEventSinkHelpers[i];
						if ((EBatchSymGroup_SinkHelper.m_BatchAlignDelegate != null) && (EBatchSymGroup_SinkHelper.m_BatchAlignDelegate.Equals(A_1)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EBatchSymGroup_SinkHelper.m_dwCookie);
							// Same last-helper teardown as the other remove methods, resetting the
							// provider for a later Init.
							if (nID <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The cast requires A_1 to implement IConnectionPointContainer and throws
		/// InvalidCastException otherwise; no connection is made until a handler is added.
		/// </summary>
		public EBatchSymGroup_EventProvider ( object A_1 )
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
		}

		/// <summary>
		/// Calls Finalize directly, then suppresses finalization so the runtime does not run it
		/// again for this object.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// With no class interface generated, COM clients reach this sink only through the
	/// EBatchSearchSymbol interface it implements, and FHidden hides it in type-library browsers.
	/// </summary>
	[ TypeLibType( TypeLibTypeFlags.FHidden )]
	[ ClassInterface( ClassInterfaceType.None )]
	public sealed class EBatchSearchSymbol_SinkHelper : EBatchSearchSymbol
	{
		/// <summary>
		/// Set by Advise; it stays 0 until then.
		/// </summary>
		public int m_dwCookie;

		internal EBatchSearchSymbol_SinkHelper ()
		{	
			m_dwCookie = 0;
		}
	}

	internal sealed partial class EBatchSearchSymbol_EventProvider: EBatchSearchSymbol_Event, IDisposable
	{
		/// <summary>
		/// Held weakly for the same reason as in the symbol-group provider, and dereferenced only
		/// in Init.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Same lazy lookup as the symbol-group provider's Init, but with this event interface's
		/// identifier, and it creates a fresh empty helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			Guid g = new Guid( new byte[] { 0x70, 0x6E, 0xE2, 0x3C, 0xB1, 0x3E, 0xD8, 0x45, 0xA1, 0x67, 0x00, 0xA3, 0xE5, 0x9F, 0x4D, 0xCC} );

			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint( ref g, out pCP );
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;

			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Only records the container; the connection point is looked up later by Init.
		/// </summary>
		public EBatchSearchSymbol_EventProvider ( object A_1 )
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
		}

		/// <summary>
		/// Runs Finalize directly and then stops the runtime from finalizing this provider again.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
