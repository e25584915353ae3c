/*
 * Connects .NET event handlers to the COM connection point of a source object. Each add_ method
 * finds the connection point on first use, through the container held by a weak reference. It then
 * creates a sink helper, advises it and stores the returned cookie together with the handler. Each
 * remove_ method searches the shared helper list for the first helper with an equal delegate for
 * that event, removes it and unadvises its cookie. When the last helper is removed, the connection
 * point is released and both it and the list are cleared, so the next add_ starts again through
 * Init. All add_ and remove_ methods lock on the instance, so changes to the list and the
 * connection point never interleave.
 */
namespace OSIsoft.ProcessBook.BatchView {
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System;

[ClassInterface(ClassInterfaceType.None)]
internal sealed partial class EBatchResultsSymbol_EventProvider : EBatchResultsSymbol_Event, IDisposable 
{
	/// <summary>
	/// Weak reference to the source object given to the constructor. Init reads its Target when it
	/// needs the connection point, so this provider does not by itself keep the source alive.
	/// </summary>
	private WeakReference m_wkConnectionPointContainer;
	/// <summary>
	/// One list holds the sink helpers of all events. Each helper is created by an add_ method with
	/// just one delegate field set, plus its advise cookie. The list is null before the first add_
	/// and again after the last helper is removed.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Null means no helper is currently advised, so the next add_ must call Init before it can
	/// call Advise.
	/// </summary>
	private IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Looks up the connection point for the event interface and starts an empty helper list. It is
	/// called only from add_ methods, under the instance lock, while m_ConnectionPoint is null.
	/// </summary>
	private void Init()
	{
		IConnectionPoint connectionPoint;
		// FindConnectionPoint uses this interface ID to pick the connection point; the bytes must
		// stay exactly as they are.
		Guid eventsGuid = new Guid(new byte[] {55, 191, 249, 144, 181, 64, 211, 68, 151, 36, 62, 220, 133, 235, 7, 136});
		((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
		// Set only after FindConnectionPoint returns, so if the lookup throws, the field stays
		// null and the next add_ tries Init again.
		m_ConnectionPoint = connectionPoint;
		// Replaces any earlier list. This is reached only while m_ConnectionPoint is null, which
		// in this class means before the first add_ or after a remove_ has also set the list to
		// null.
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// Subscribes a handler to ItemAdd. Every call creates and advises a new helper, so adding the
	/// same handler twice registers two helpers and needs two removals.
	/// </summary>
	public void add_ItemAdd(EBatchResultsSymbol_ItemAddEventHandler handler)
	{
		// Monitor.Enter with a ref flag lets the finally block release the lock only if it was
		// actually acquired, even when Enter itself is interrupted by an exception.
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			// The first subscription, or the first one after the last removal, has to find the
			// connection point again.
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			// Advise registers the helper with the COM source and returns a cookie for that
			// registration. The cookie is kept so that the matching remove_ can Unadvise exactly
			// this helper.
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			// Only the ItemAdd field is set on this helper. remove_ItemAdd matches on this field,
			// and the remove_ methods for other events skip the helper because their field is
			// null.
			helper.m_ItemAddDelegate = handler;
			// The helper is recorded only after Advise succeeds; if Advise throws, nothing is
			// added and the finally block still releases the lock.
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			// Releases the lock only if Enter took it, so an exception before or during Enter does
			// not cause Exit on an unowned lock.
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes an ItemAdd handler by removing the first matching helper. Nothing happens if
	/// the list is null or empty, or if no helper holds an equal delegate.
	/// </summary>
	public void remove_ItemAdd(EBatchResultsSymbol_ItemAddEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				// count is read before any removal, so after a match it tells whether that helper
				// was the last one. Example: with 3 helpers and a match at index 1, count is still
				// 3, so the helper is removed and unadvised, the loop stops, and 2 helpers remain
				// advised.
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						// Delegate.Equals compares target and method, so a new delegate built from
						// the same method and object matches the one passed to add_ItemAdd.
						if (helper.m_ItemAddDelegate != null && helper.m_ItemAddDelegate.Equals(handler))
						{
							// The helper leaves the list before Unadvise, so if Unadvise throws,
							// the list no longer holds it.
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Other helpers, possibly for other events, still depend on the
							// connection point, so it is kept open.
							if (count > 1)
							{
								break;
							}
							// count was 1, so the list is now empty. The connection point is
							// released and both fields are cleared, and the next add_ will call
							// Init and build a new list.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			// Same guarded release as in the add_ methods.
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Same steps as add_ItemAdd, but the handler is stored in the helper's ItemChange field.
	/// </summary>
	public void add_ItemChange(EBatchResultsSymbol_ItemChangeEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			// The cookie from this Advise is the one that remove_ItemChange later passes to
			// Unadvise.
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_ItemChangeDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes the first helper whose ItemChange delegate equals the handler, following the same
	/// search and cleanup as remove_ItemAdd.
	/// </summary>
	public void remove_ItemChange(EBatchResultsSymbol_ItemChangeEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						// Helpers registered for other events have a null ItemChange field and are
						// skipped here.
						if (helper.m_ItemChangeDelegate != null && helper.m_ItemChangeDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							// Reached only when this helper was the sole entry, so no advised
							// helper is left on the connection point.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to ItemRemove with a fresh helper and its own advise cookie.
	/// </summary>
	public void add_ItemRemove(EBatchResultsSymbol_ItemRemoveEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_ItemRemoveDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from ItemRemove; only the first equal delegate is removed, so duplicates need
	/// repeated calls.
	/// </summary>
	public void remove_ItemRemove(EBatchResultsSymbol_ItemRemoveEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_ItemRemoveDelegate != null && helper.m_ItemRemoveDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							// Clearing both fields here is what makes the next add_ go through
							// Init again.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to SelectionChange; the lock covers Init, Advise and the list update as one step.
	/// </summary>
	public void add_SelectionChange(EBatchResultsSymbol_SelectionChangeEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_SelectionChangeDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from SelectionChange by matching the helper's SelectionChange field.
	/// </summary>
	public void remove_SelectionChange(EBatchResultsSymbol_SelectionChangeEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_SelectionChangeDelegate != null && helper.m_SelectionChangeDelegate.Equals(handler))
						{
							// Removal shifts later entries down, which is why the loop stops at
							// the first match rather than keeping the index.
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to ColumnAdd by advising a new helper that holds only this delegate.
	/// </summary>
	public void add_ColumnAdd(EBatchResultsSymbol_ColumnAddEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_ColumnAddDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from ColumnAdd; a handler that was never added leaves the list and connection
	/// point unchanged.
	/// </summary>
	public void remove_ColumnAdd(EBatchResultsSymbol_ColumnAddEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_ColumnAddDelegate != null && helper.m_ColumnAddDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to ColumnChange, creating the connection point and list first if they are null.
	/// </summary>
	public void add_ColumnChange(EBatchResultsSymbol_ColumnChangeEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_ColumnChangeDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from ColumnChange with the same first-match search over the shared list.
	/// </summary>
	public void remove_ColumnChange(EBatchResultsSymbol_ColumnChangeEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_ColumnChangeDelegate != null && helper.m_ColumnChangeDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to ColumnRemove; the stored cookie is what ties this helper to its later
	/// Unadvise.
	/// </summary>
	public void add_ColumnRemove(EBatchResultsSymbol_ColumnRemoveEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_ColumnRemoveDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from ColumnRemove, matching on the helper's ColumnRemove field.
	/// </summary>
	public void remove_ColumnRemove(EBatchResultsSymbol_ColumnRemoveEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_ColumnRemoveDelegate != null && helper.m_ColumnRemoveDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to ColumnReorder with one new helper per call.
	/// </summary>
	public void add_ColumnReorder(EBatchResultsSymbol_ColumnReorderEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_ColumnReorderDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from ColumnReorder; the connection point is released only if this was the last
	/// helper of any event.
	/// </summary>
	public void remove_ColumnReorder(EBatchResultsSymbol_ColumnReorderEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_ColumnReorderDelegate != null && helper.m_ColumnReorderDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to ColumnSort through a freshly advised helper.
	/// </summary>
	public void add_ColumnSort(EBatchResultsSymbol_ColumnSortEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_ColumnSortDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from ColumnSort by removing the first helper with an equal ColumnSort delegate.
	/// </summary>
	public void remove_ColumnSort(EBatchResultsSymbol_ColumnSortEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_ColumnSortDelegate != null && helper.m_ColumnSortDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to SortRankChange; the helper is added to the list only after Advise succeeds.
	/// </summary>
	public void add_SortRankChange(EBatchResultsSymbol_SortRankChangeEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_SortRankChangeDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from SortRankChange with the same search and last-helper cleanup.
	/// </summary>
	public void remove_SortRankChange(EBatchResultsSymbol_SortRankChangeEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_SortRankChangeDelegate != null && helper.m_SortRankChangeDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to DoubleClick by advising a helper that holds only this handler.
	/// </summary>
	public void add_DoubleClick(EBatchResultsSymbol_DoubleClickEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_DoubleClickDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from DoubleClick, matching on the helper's DoubleClick field.
	/// </summary>
	public void remove_DoubleClick(EBatchResultsSymbol_DoubleClickEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_DoubleClickDelegate != null && helper.m_DoubleClickDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to MouseDown with its own helper and cookie.
	/// </summary>
	public void add_MouseDown(EBatchResultsSymbol_MouseDownEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_MouseDownDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from MouseDown; an empty or null list makes this call do nothing.
	/// </summary>
	public void remove_MouseDown(EBatchResultsSymbol_MouseDownEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_MouseDownDelegate != null && helper.m_MouseDownDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to MouseMove through a new helper.
	/// </summary>
	public void add_MouseMove(EBatchResultsSymbol_MouseMoveEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_MouseMoveDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from MouseMove by matching the helper's MouseMove delegate.
	/// </summary>
	public void remove_MouseMove(EBatchResultsSymbol_MouseMoveEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_MouseMoveDelegate != null && helper.m_MouseMoveDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to MouseUp, running Init first if no helper is currently advised.
	/// </summary>
	public void add_MouseUp(EBatchResultsSymbol_MouseUpEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_MouseUpDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from MouseUp using the same first-match search as the other remove_ methods.
	/// </summary>
	public void remove_MouseUp(EBatchResultsSymbol_MouseUpEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_MouseUpDelegate != null && helper.m_MouseUpDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to KeyDown with a freshly advised helper.
	/// </summary>
	public void add_KeyDown(EBatchResultsSymbol_KeyDownEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_KeyDownDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from KeyDown, matching on the helper's KeyDown field.
	/// </summary>
	public void remove_KeyDown(EBatchResultsSymbol_KeyDownEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_KeyDownDelegate != null && helper.m_KeyDownDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to KeyPress; each call adds one helper and one advise registration.
	/// </summary>
	public void add_KeyPress(EBatchResultsSymbol_KeyPressEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_KeyPressDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from KeyPress and releases the connection point if this removes the final
	/// helper.
	/// </summary>
	public void remove_KeyPress(EBatchResultsSymbol_KeyPressEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_KeyPressDelegate != null && helper.m_KeyPressDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes to KeyUp through a new helper holding only this handler.
	/// </summary>
	public void add_KeyUp(EBatchResultsSymbol_KeyUpEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_ConnectionPoint == null)
				Init();
			EBatchResultsSymbol_SinkHelper helper = new EBatchResultsSymbol_SinkHelper();
			int cookie;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_KeyUpDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Unsubscribes from KeyUp with the same search and cleanup as the other remove_ methods.
	/// </summary>
	public void remove_KeyUp(EBatchResultsSymbol_KeyUpEventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(this, ref lockTaken);
			if (m_aEventSinkHelpers != null)
			{
				int count = m_aEventSinkHelpers.Count;
				int index = 0;
				if (0 < count)
				{
					do
					{
						EBatchResultsSymbol_SinkHelper helper = (EBatchResultsSymbol_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_KeyUpDelegate != null && helper.m_KeyUpDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
							{
								break;
							}
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						else
							++index;
					}
					while (index < count);
				}
			}
		}
		finally
		{
			if (lockTaken)
				Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Takes the event source and keeps only a weak reference to it; the connection point itself is
	/// looked up later, on the first add_.
	/// </summary>
	public EBatchResultsSymbol_EventProvider(object connectionPointContainer)
	{
		// The cast makes an object that does not expose IConnectionPointContainer fail here with
		// InvalidCastException rather than at the first add_. Passing false means the reference is
		// not tracked through resurrection.
		m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
	}

	/// <summary>
	/// Runs the class's Finalize method directly and then calls GC.SuppressFinalize, so the runtime
	/// will not run the finalizer again for this object.
	/// </summary>
	public void Dispose()
	{
		Finalize();
		GC.SuppressFinalize(this);
	}
}
}
