/*
 * Connects .NET delegates to events raised by COM objects through COM connection points.
 * EBatchGantt_EventProvider opens the source's connection point the first time any handler is
 * added. For each add call it creates a new EBatchGantt_SinkHelper holding only that delegate,
 * passes it to Advise, and keeps it with its cookie in a shared list. The source then calls the
 * helper's interface methods, and each method forwards only when its own delegate field is set. A
 * remove call finds the helper, unadvises it by cookie and releases the connection point once the
 * list empties. EBatchSymGroup_SinkHelper uses the same one-delegate-per-helper forwarding for a
 * second event interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Collections;
using System.Threading;

namespace OSIsoft.ProcessBook.BatchView
{
	/// <summary>
	/// Sink object that the Gantt event source calls. ClassInterfaceType.None means COM sees it
	/// only through the interfaces it implements, and FHidden keeps it out of type-library
	/// browsing.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class EBatchGantt_SinkHelper : EBatchGantt
	{
		/// <summary>
		/// The provider's add methods set just one of these fields on each new helper, so a helper
		/// reacts to a single event kind even though the source calls every method of the interface
		/// on it.
		/// </summary>
		public EBatchGantt_ClickEventHandler m_ClickDelegate = null;
		public EBatchGantt_BeforeRightClickEventHandler m_BeforeRightClickDelegate = null;
		public EBatchGantt_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate = null;
		public EBatchGantt_MoveEventHandler m_MoveDelegate = null;
		public EBatchGantt_BeforeDeleteEventHandler m_BeforeDeleteDelegate = null;
		public EBatchGantt_StateChangedEventHandler m_StateChangedDelegate = null;
		public EBatchGantt_MouseOverEventHandler m_MouseOverDelegate = null;
		public EBatchGantt_MouseOutEventHandler m_MouseOutDelegate = null;
		public EBatchGantt_ToolTipTextEventHandler m_ToolTipTextDelegate = null;
		public EBatchGantt_TimeRangeChangeEventHandler m_TimeRangeChangeDelegate = null;

		/// <summary>
		/// Connection-point cookie returned by Advise for this helper; the matching remove method
		/// passes it back to Unadvise to disconnect exactly this sink.
		/// </summary>
		public int m_dwCookie = 0;

		/// <summary>
		/// Internal, so helpers are created inside this assembly, in practice by the provider's add
		/// methods.
		/// </summary>
		internal EBatchGantt_SinkHelper()
		{
		}

		/// <summary>
		/// Forwards the two int arguments unchanged; if this helper was advised for another event
		/// kind, the field is null and the call returns without effect.
		/// </summary>
		public void Click(int A_1, int A_2)
		{
			if (m_ClickDelegate != null)
				m_ClickDelegate(A_1, A_2);
			else
				return;
		}
		/// <summary>
		/// The bool is passed by ref, so any value the handler assigns to A_1 flows back through
		/// this method's ref parameter to the COM caller.
		/// </summary>
		public void BeforeRightClick(ref bool A_1, int A_2, int A_3)
		{
			if (m_BeforeRightClickDelegate != null)
				m_BeforeRightClickDelegate(ref A_1, A_2, A_3);
			else
				return;
		}
		public void BeforeDoubleClick(ref bool A_1, int A_2, int A_3)
		{
			if (m_BeforeDoubleClickDelegate != null)
				m_BeforeDoubleClickDelegate(ref A_1, A_2, A_3);
			else
				return;
		}
		/// <summary>
		/// Parameterless event; the same null check means only a helper created by add_Move reacts.
		/// </summary>
		public void Move()
		{
			if (m_MoveDelegate != null)
				m_MoveDelegate();
			else
				return;
		}
		/// <summary>
		/// As with BeforeRightClick, a value the handler writes into the ref bool is returned to
		/// the caller.
		/// </summary>
		public void BeforeDelete(ref bool A_1)
		{
			if (m_BeforeDeleteDelegate != null)
				m_BeforeDeleteDelegate(ref A_1);
			else
				return;
		}
		/// <summary>
		/// The ref bool argument lets the handler's assignment reach the event source.
		/// </summary>
		public void StateChanged(ref bool A_1)
		{
			if (m_StateChangedDelegate != null)
				m_StateChangedDelegate(ref A_1);
			else
				return;
		}
		/// <summary>
		/// Forwards only when this helper carries a MouseOver delegate.
		/// </summary>
		public void MouseOver()
		{
			if (m_MouseOverDelegate != null)
				m_MouseOverDelegate();
			else
				return;
		}
		public void MouseOut()
		{
			if (m_MouseOutDelegate != null)
				m_MouseOutDelegate();
			else
				return;
		}
		/// <summary>
		/// The handler may replace the string through the ref parameter, and that replacement is
		/// what the source receives back.
		/// </summary>
		public void ToolTipText(ref string A_1)
		{
			if (m_ToolTipTextDelegate != null)
				m_ToolTipTextDelegate(ref A_1);
			else
				return;
		}
		/// <summary>
		/// Passes both strings to the handler exactly as received, without parsing them.
		/// </summary>
		public void TimeRangeChange(string A_1, string A_2)
		{
			if (m_TimeRangeChangeDelegate != null)
				m_TimeRangeChangeDelegate(A_1, A_2);
			else
				return;
		}
	}


	internal sealed partial class EBatchGantt_EventProvider : EBatchGantt_Event, IDisposable
	{
		/// <summary>
		/// Weak reference to the source object, so the provider does not keep it alive; Init reads
		/// Target only when the first handler is added.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Every helper currently advised, of any event kind, in one list; null before Init and
		/// again after the last removal.
		/// </summary>
		private ArrayList m_aEventSinkHelpers = null;


		/// <summary>
		/// Null before the first add and after the last remove; each add method checks this field
		/// to decide whether Init must run.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;

		/// <summary>
		/// Looks up the source's connection point for the event interface identified by the GUID
		/// below and starts an empty helper list; callers run it while holding this object's
		/// monitor.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint h = null;
			// Interface ID of the event interface, built from its 16 raw bytes;
			// FindConnectionPoint matches on it.
			Guid tmpGuid = new Guid(new byte[16]{162, 50, 159, 14, 232, 32, 90, 73, 149, 247, 52, 196, 171, 43, 236, 80});

			// Target of the weak reference, cast back to the container interface the constructor
			// stored.
			System.Runtime.InteropServices.ComTypes.IConnectionPointContainer tmpConnContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target);

			tmpConnContainer.FindConnectionPoint(ref tmpGuid, out h);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)h;
			// A new list is created every time Init runs, so helpers from an earlier connection
			// are never carried over.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises a separate helper, so adding the same delegate twice registers two
		/// sinks and the handler runs twice per Click.
		/// </summary>
		public void add_Click(EBatchGantt_ClickEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			// Every add and remove method locks this same object, so Init, Advise and the list
			// changes from different threads cannot interleave.
			Monitor.Enter(this);
			try
			{
				// Lazily opens the connection on the first add of any event kind, or on the first
				// add after the list was emptied.
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				// The helper is registered before its delegate is assigned, so a Click raised in
				// that gap finds a null field and is ignored.
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_ClickDelegate = A_1;

				// Recording the helper here is what lets remove_Click find its cookie later.
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one subscription per call: the first helper whose Click delegate equals A_1. If
		/// no helper matches, or no connection exists, nothing happens.
		/// </summary>
		public void remove_Click(EBatchGantt_ClickEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// Count taken before any removal; the release check below relies on this
					// earlier value.
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate Equals compares target and method, so a newly created delegate
						// for the same method on the same object still matches.
						if ((tmpSinkHelper.m_ClickDelegate != null) && tmpSinkHelper.m_ClickDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// Disconnects only this helper; other helpers on the same connection
							// point keep receiving calls.
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// i_cons counts helpers of every event kind. With one Click and one
							// Move helper, i_cons is 2, so the connection stays open; only when
							// this was the sole helper (i_cons 1) are the connection point and
							// list dropped.
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops after the first match, since RemoveAt has shifted the later
							// items and i_cons is now larger than the list.
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same pattern as add_Click, sharing the single connection point and helper list with
		/// every other event kind.
		/// </summary>
		public void add_BeforeRightClick(EBatchGantt_BeforeRightClickEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_BeforeRightClickDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same search as remove_Click, matched on the BeforeRightClick field, so helpers for other
		/// events are skipped even if they hold an equal delegate elsewhere.
		/// </summary>
		public void remove_BeforeRightClick(EBatchGantt_BeforeRightClickEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_BeforeRightClickDelegate != null) && tmpSinkHelper.m_BeforeRightClickDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a new helper carrying only the BeforeDoubleClick delegate.
		/// </summary>
		public void add_BeforeDoubleClick(EBatchGantt_BeforeDoubleClickEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_BeforeDoubleClickDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose BeforeDoubleClick delegate equals A_1.
		/// </summary>
		public void remove_BeforeDoubleClick(EBatchGantt_BeforeDoubleClickEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_BeforeDoubleClickDelegate != null) && tmpSinkHelper.m_BeforeDoubleClickDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a new helper carrying only the Move delegate.
		/// </summary>
		public void add_Move(EBatchGantt_MoveEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_MoveDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first matching Move helper; the connection is released only if that helper
		/// was the last in the list.
		/// </summary>
		public void remove_Move(EBatchGantt_MoveEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_MoveDelegate != null) && tmpSinkHelper.m_MoveDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a new helper carrying only the BeforeDelete delegate.
		/// </summary>
		public void add_BeforeDelete(EBatchGantt_BeforeDeleteEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_BeforeDeleteDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose BeforeDelete delegate equals A_1.
		/// </summary>
		public void remove_BeforeDelete(EBatchGantt_BeforeDeleteEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_BeforeDeleteDelegate != null) && tmpSinkHelper.m_BeforeDeleteDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a new helper carrying only the StateChanged delegate.
		/// </summary>
		public void add_StateChanged(EBatchGantt_StateChangedEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_StateChangedDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose StateChanged delegate equals A_1.
		/// </summary>
		public void remove_StateChanged(EBatchGantt_StateChangedEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_StateChangedDelegate != null) && tmpSinkHelper.m_StateChangedDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a new helper carrying only the MouseOver delegate.
		/// </summary>
		public void add_MouseOver(EBatchGantt_MouseOverEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_MouseOverDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose MouseOver delegate equals A_1.
		/// </summary>
		public void remove_MouseOver(EBatchGantt_MouseOverEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_MouseOverDelegate != null) && tmpSinkHelper.m_MouseOverDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a new helper carrying only the MouseOut delegate.
		/// </summary>
		public void add_MouseOut(EBatchGantt_MouseOutEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_MouseOutDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose MouseOut delegate equals A_1.
		/// </summary>
		public void remove_MouseOut(EBatchGantt_MouseOutEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_MouseOutDelegate != null) && tmpSinkHelper.m_MouseOutDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a new helper carrying only the ToolTipText delegate.
		/// </summary>
		public void add_ToolTipText(EBatchGantt_ToolTipTextEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_ToolTipTextDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose ToolTipText delegate equals A_1.
		/// </summary>
		public void remove_ToolTipText(EBatchGantt_ToolTipTextEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_ToolTipTextDelegate != null) && tmpSinkHelper.m_ToolTipTextDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a new helper carrying only the TimeRangeChange delegate.
		/// </summary>
		public void add_TimeRangeChange(EBatchGantt_TimeRangeChangeEventHandler A_1)
		{
			EBatchGantt_SinkHelper tmpSinkHelper;
			int cookie = 0;

			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				tmpSinkHelper = new EBatchGantt_SinkHelper();
				m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);

				tmpSinkHelper.m_dwCookie = cookie;
				tmpSinkHelper.m_TimeRangeChangeDelegate = A_1;

				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose TimeRangeChange delegate equals A_1.
		/// </summary>
		public void remove_TimeRangeChange(EBatchGantt_TimeRangeChangeEventHandler A_1)
		{
			int i_cons = 0, i=0;
			EBatchGantt_SinkHelper tmpSinkHelper;


			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					i_cons = m_aEventSinkHelpers.Count;
					for (i=0; i < i_cons; i++)
					{
						tmpSinkHelper = (EBatchGantt_SinkHelper)m_aEventSinkHelpers[i];
						if ((tmpSinkHelper.m_TimeRangeChangeDelegate != null) && tmpSinkHelper.m_TimeRangeChangeDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							if (i_cons <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// The cast throws InvalidCastException if A_1 does not implement
		/// IConnectionPointContainer. No connection is opened here; that waits for the first add
		/// call.
		/// </summary>
		public EBatchGantt_EventProvider(object A_1)
		{
			m_wkConnectionPointContainer = new WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(A_1)), false);
		}
		/// <summary>
		/// Calls Finalize and then GC.SuppressFinalize, so the runtime does not finalize this
		/// object again later.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}


	/// <summary>
	/// Sink for the symbol-group event interface, with the same forwarding rule as the Gantt
	/// helper: each method calls its delegate only when that delegate is set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class EBatchSymGroup_SinkHelper : EBatchSymGroup
	{
		/// <summary>
		/// Twelve delegate slots, one per event method below; a helper forwards only the events
		/// whose slot is set.
		/// </summary>
		public EBatchSymGroup_ClickEventHandler m_ClickDelegate = null;
		public EBatchSymGroup_BeforeRightClickEventHandler m_BeforeRightClickDelegate = null;
		public EBatchSymGroup_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate = null;
		public EBatchSymGroup_MoveEventHandler m_MoveDelegate = null;
		public EBatchSymGroup_BeforeDeleteEventHandler m_BeforeDeleteDelegate = null;
		public EBatchSymGroup_DataUpdateEventHandler m_DataUpdateDelegate = null;
		public EBatchSymGroup_DataRefreshEventHandler m_DataRefreshDelegate = null;
		public EBatchSymGroup_DropCursorEventHandler m_DropCursorDelegate = null;
		public EBatchSymGroup_TimeRangeChangeEventHandler m_TimeRangeChangeDelegate = null;
		public EBatchSymGroup_ZoomEventHandler m_ZoomDelegate = null;
		public EBatchSymGroup_BatchCompleteEventHandler m_BatchCompleteDelegate = null;
		public EBatchSymGroup_BatchAlignEventHandler m_BatchAlignDelegate = null;

		/// <summary>
		/// Cookie from Advise, kept for a later Unadvise of this sink.
		/// </summary>
		public int m_dwCookie = 0;

		/// <summary>
		/// Internal constructor, so instances are created only within this assembly.
		/// </summary>
		internal EBatchSymGroup_SinkHelper()
		{
		}

		public void Click(int A_1, int A_2)
		{
			if (m_ClickDelegate != null)
				m_ClickDelegate(A_1, A_2);
			else
				return;
		}
		public void BeforeRightClick(ref bool A_1, int A_2, int A_3)
		{
			if (m_BeforeRightClickDelegate != null)
				m_BeforeRightClickDelegate(ref A_1, A_2, A_3);
			else
				return;
		}
		public void BeforeDoubleClick(ref bool A_1, int A_2, int A_3)
		{
			if (m_BeforeDoubleClickDelegate != null)
				m_BeforeDoubleClickDelegate(ref A_1, A_2, A_3);
			else
				return;
		}
		public void Move()
		{
			if (m_MoveDelegate != null)
				m_MoveDelegate();
			else
				return;
		}
		public void BeforeDelete(ref bool A_1)
		{
			if (m_BeforeDeleteDelegate != null)
				m_BeforeDeleteDelegate(ref A_1);
			else
				return;
		}
		/// <summary>
		/// Passes the LiveBatch object and the int to the handler unchanged.
		/// </summary>
		public void DataUpdate(LiveBatch A_1, int A_2)
		{
			if (m_DataUpdateDelegate != null)
				m_DataUpdateDelegate(A_1, A_2);
			else
				return;
		}
		public void DataRefresh()
		{
			if (m_DataRefreshDelegate != null)
				m_DataRefreshDelegate();
			else
				return;
		}
		/// <summary>
		/// Hands the Cursor object and the string straight to the handler.
		/// </summary>
		public void DropCursor(Cursor A_1, string A_2)
		{
			if (m_DropCursorDelegate != null)
				m_DropCursorDelegate(A_1, A_2);
			else
				return;
		}
		public void TimeRangeChange(string A_1, string A_2)
		{
			if (m_TimeRangeChangeDelegate != null)
				m_TimeRangeChangeDelegate(A_1, A_2);
			else
				return;
		}
		public void Zoom()
		{
			if (m_ZoomDelegate != null)
				m_ZoomDelegate();
			else
				return;
		}
		/// <summary>
		/// Forwards the LiveBatch object to the handler as received.
		/// </summary>
		public void BatchComplete(LiveBatch A_1)
		{
			if (m_BatchCompleteDelegate != null)
				m_BatchCompleteDelegate(A_1);
			else
				return;
		}
		/// <summary>
		/// Passes all six arguments in their original order; no parameter is by ref, so nothing
		/// flows back to the caller.
		/// </summary>
		public void BatchAlign(LiveBatch A_1, string A_2, string A_3, LiveBatch A_4, string A_5, string A_6)
		{
			if (m_BatchAlignDelegate != null)
				m_BatchAlignDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
			else
				return;
		}
	}
}
