/*
 * Bridges events from a COM connection point to .NET delegates for a batch trend object. The
 * provider keeps only a weak reference to the event source's connection point container. It looks
 * up the connection point the first time any handler is added. Each add_ method wraps one delegate
 * in a new sink helper and advises it, so the source calls the helper's interface methods and the
 * helper forwards each call to its delegate. Each remove_ method unadvises the matching helper,
 * and the connection point is released once the last helper of any event kind is gone. Cleanup
 * does the same for every remaining helper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace OSIsoft.ProcessBook.BatchView
{	
	//
	// Event source helper to support visual beans
	//

	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]  
	public sealed class EBatchTrend_SinkHelper : EBatchTrend
	{
		/// <summary>
		/// Connection cookie returned by IConnectionPoint.Advise for this helper; the provider
		/// passes it back to Unadvise to end this one subscription.
		/// </summary>
		public int m_dwCookie;
        /// <summary>
        /// Each helper is created for a single subscription, so the add_ method that creates it
        /// sets exactly one of these delegate fields and the rest stay null.
        /// </summary>
        public EBatchTrend_ClickEventHandler m_ClickDelegate = null;
        public EBatchTrend_BeforeRightClickEventHandler m_BeforeRightClickDelegate = null;
        public EBatchTrend_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate = null;
        public EBatchTrend_MoveEventHandler m_MoveDelegate = null;
        public EBatchTrend_BeforeDeleteEventHandler m_BeforeDeleteDelegate = null;
        public EBatchTrend_DataUpdateEventHandler m_DataUpdateDelegate = null;
        public EBatchTrend_DataRefreshEventHandler m_DataRefreshDelegate = null;
        public EBatchTrend_DropCursorEventHandler m_DropCursorDelegate = null;
        public EBatchTrend_TimeRangeChangeEventHandler m_TimeRangeChangeDelegate = null;
        public EBatchTrend_ZoomEventHandler m_ZoomDelegate = null;
        public EBatchTrend_BatchCompleteEventHandler m_BatchCompleteDelegate = null;
        public EBatchTrend_BatchAlignEventHandler m_BatchAlignDelegate = null;

        /// <summary>
        /// Internal, so helpers are built only by the provider in this assembly; the cookie starts
        /// at 0 until Advise assigns the real value.
        /// </summary>
        internal EBatchTrend_SinkHelper()
        {
            m_dwCookie = 0;
        }

        /// <summary>
        /// Forwards the source's call to the stored delegate; when this helper was made for another
        /// event, the field is null and the call is ignored.
        /// </summary>
        public void Click(int A_1, int A_2) 
        { 
            if (m_ClickDelegate != null) {
                m_ClickDelegate( A_1, A_2); return; 
            }
            return;
        }
        /// <summary>
        /// The flag is passed by reference, so a value the handler assigns to it flows back through
        /// this method's own ref parameter to the caller.
        /// </summary>
        public void BeforeRightClick(ref bool A_1, int A_2, int A_3) 
        { 
            if (m_BeforeRightClickDelegate != null) {
                m_BeforeRightClickDelegate( ref A_1, A_2, A_3); return; 
            }
            return;
        }
        public void BeforeDoubleClick(ref bool A_1, int A_2, int A_3) 
        { 
            if (m_BeforeDoubleClickDelegate != null) {
                m_BeforeDoubleClickDelegate( ref A_1, A_2, A_3); return; 
            }
            return;
        }
        public void Move() 
        { 
            if (m_MoveDelegate != null) {
                m_MoveDelegate(); return; 
            }
            return;
        }
        /// <summary>
        /// As with the other Before events, the handler can change the bool, and the change reaches
        /// the caller through the ref parameter.
        /// </summary>
        public void BeforeDelete(ref bool A_1) 
        { 
            if (m_BeforeDeleteDelegate != null) {
                m_BeforeDeleteDelegate( ref A_1); return; 
            }
            return;
        }
        /// <summary>
        /// The batch object and integer are passed to the handler unchanged, with no copying or
        /// checks.
        /// </summary>
        public void DataUpdate(LiveBatch A_1, int A_2) 
        { 
            if (m_DataUpdateDelegate != null) {
                m_DataUpdateDelegate( A_1, A_2); return; 
            }
            return;
        }
        public void DataRefresh() 
        { 
            if (m_DataRefreshDelegate != null) {
                m_DataRefreshDelegate(); return; 
            }
            return;
        }
        /// <summary>
        /// Forwards the cursor object and the string as received; a null from the source reaches
        /// the handler as null.
        /// </summary>
        public void DropCursor(Cursor A_1, string A_2) 
        { 
            if (m_DropCursorDelegate != null) {
                m_DropCursorDelegate( A_1, A_2); return; 
            }
            return;
        }
        public void TimeRangeChange(string A_1, string A_2) 
        { 
            if (m_TimeRangeChangeDelegate != null) {
                m_TimeRangeChangeDelegate( A_1, A_2); return; 
            }
            return;
        }
        public void Zoom() 
        { 
            if (m_ZoomDelegate != null) {
                m_ZoomDelegate(); return; 
            }
            return;
        }
        public void BatchComplete(LiveBatch A_1) 
        { 
            if (m_BatchCompleteDelegate != null) {
                m_BatchCompleteDelegate( A_1); return; 
            }
            return;
        }
        /// <summary>
        /// All six arguments are passed in their original order, two batches each followed by their
        /// two strings.
        /// </summary>
        public void BatchAlign(LiveBatch A_1, string A_2, string A_3, LiveBatch A_4, string A_5, string A_6) 
        { 
            if (m_BatchAlignDelegate != null) {
                m_BatchAlignDelegate( A_1, A_2, A_3, A_4, A_5, A_6); return; 
            }
            return;
        }
    }

	//
	// EventProvider implements EBatchTrend_Event interface, which dispatches
	// ComEvents from a EBatchTrend_Sink to multiple underlying clients 
	//

	sealed internal partial class  EBatchTrend_EventProvider : EBatchTrend_Event, IDisposable { 
        /// <summary>
        /// Held weakly, so this provider does not keep the event source alive. Init reads Target,
        /// which returns null once the source has been collected, so Init needs the source to still
        /// exist.
        /// </summary>
        private			System.WeakReference			    m_wkConnectionPointContainer;
		/// <summary>
		/// One list for helpers of every event kind; it is null before the first add and again
		/// after the connection point is released.
		/// </summary>
		private			ArrayList	          	            m_aEventSinkHelpers = null;
		/// <summary>
		/// Null means not connected. Every add_ checks this field to decide whether Init must run
		/// first.
		/// </summary>
		private			IConnectionPoint               	    m_ConnectionPoint   = null;
        /// <summary>
        /// Looks up the connection point for the sink interface and starts an empty helper list.
        /// Callers run it only while holding the lock and only when m_ConnectionPoint is null.
        /// </summary>
        private     void            Init()
        {
			IConnectionPoint connectionPoint = null;
			// The sink interface id comes from a fixed 16-byte array; FindConnectionPoint uses it
			// to select the outgoing interface on the container.
			Guid sinkID = new Guid(new byte[] { 0xb3, 0xb2, 0x89, 0xd8,	0x5a, 0xa9,	0xd1, 0x11,	0x95, 0xc2,	0x00, 0xa0,	0xc9, 0x31,	0xbf, 0xc8 });
			((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref sinkID, out connectionPoint);
			m_ConnectionPoint = (IConnectionPoint) connectionPoint;
            
            // A fresh list is made each time the provider reconnects after the previous list was
            // dropped.
            m_aEventSinkHelpers = new ArrayList();
        }

		/// <summary>
		/// Subscribes one Click handler by giving it its own sink helper and its own COM
		/// connection. Adding the same delegate twice creates two helpers, so the handler runs
		/// twice per event.
		/// </summary>
		public  void		add_Click(EBatchTrend_ClickEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			// The provider instance serves as the lock for every add, remove and cleanup, so the
			// list and connection point are never changed by two threads at once.
			lock(this) {
				// Connects lazily, on the first subscription or on the first one after the last
				// handler was removed.
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				// If Advise throws, the helper is never added to the list, so the list holds only
				// advised helpers.
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				// The delegate is set after Advise; an event fired in between finds a null field
				// and the helper ignores it.
				pSinkHelper.m_ClickDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// Finds the first helper whose Click delegate equals the one given. It removes that helper
		/// from the list and ends its COM connection.
		/// </summary>
		public  void		remove_Click(EBatchTrend_ClickEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				// A null list means nothing is subscribed, so removing a handler that was never
				// added does nothing.
				if (m_aEventSinkHelpers != null)
				{
					// n is the count before removal and includes helpers for other events.
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						// Delegate equality compares target and method, so an equal delegate
						// instance created separately still matches.
						if (pSinkHelper.m_ClickDelegate != null && pSinkHelper.m_ClickDelegate.Equals(A_1))
						{
							// Only the matching helper is removed, and the loop stops right after,
							// so the index shift caused by RemoveAt never affects the search.
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							// Example: with a Click and a Zoom helper, n is 2, so removing Click
							// keeps the connection; removing Zoom afterwards sees n of 1 and
							// releases the connection point and the list.
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first match is removed, so a delegate added twice needs two
							// removes.
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as add_Click: a new helper with only the BeforeRightClick delegate set,
		/// advised on the shared connection point.
		/// </summary>
		public  void		add_BeforeRightClick(EBatchTrend_BeforeRightClickEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_BeforeRightClickDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// Matches on the BeforeRightClick field only, so a helper for another event that holds the
		/// same delegate is left alone.
		/// </summary>
		public  void		remove_BeforeRightClick(EBatchTrend_BeforeRightClickEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_BeforeRightClickDelegate != null && pSinkHelper.m_BeforeRightClickDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							// The last helper of any kind has just gone, so the provider returns
							// to its unconnected state and the next add_ runs Init again.
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// Each subscription gets its own cookie, so removing one handler never ends another
		/// handler's connection.
		/// </summary>
		public  void		add_BeforeDoubleClick(EBatchTrend_BeforeDoubleClickEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_BeforeDoubleClickDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// Linear search over all helpers; its cost grows with the total number of subscriptions,
		/// not just BeforeDoubleClick ones.
		/// </summary>
		public  void		remove_BeforeDoubleClick(EBatchTrend_BeforeDoubleClickEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_BeforeDoubleClickDelegate != null && pSinkHelper.m_BeforeDoubleClickDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// The Move handler takes no arguments; subscribing still costs one helper and one Advise.
		/// </summary>
		public  void		add_Move(EBatchTrend_MoveEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_MoveDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// Does nothing if no helper holds an equal Move delegate.
		/// </summary>
		public  void		remove_Move(EBatchTrend_MoveEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_MoveDelegate != null && pSinkHelper.m_MoveDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// BeforeDelete handlers can set the flag through the helper's ref parameter.
		/// </summary>
		public  void		add_BeforeDelete(EBatchTrend_BeforeDeleteEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_BeforeDeleteDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// Same removal rules as the other events: the first match only, and a release when it was
		/// the last helper.
		/// </summary>
		public  void		remove_BeforeDelete(EBatchTrend_BeforeDeleteEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_BeforeDeleteDelegate != null && pSinkHelper.m_BeforeDeleteDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// Every DataUpdate subscription adds a separate connection to the source.
		/// </summary>
		public  void		add_DataUpdate(EBatchTrend_DataUpdateEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_DataUpdateDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// Checking the field for null first keeps Equals from running on helpers made for other
		/// events.
		/// </summary>
		public  void		remove_DataUpdate(EBatchTrend_DataUpdateEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_DataUpdateDelegate != null && pSinkHelper.m_DataUpdateDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// The lock keeps two first subscriptions from both running Init.
		/// </summary>
		public  void		add_DataRefresh(EBatchTrend_DataRefreshEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_DataRefreshDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// Returns quietly after the connection point has been released, because the list is then
		/// null.
		/// </summary>
		public  void		remove_DataRefresh(EBatchTrend_DataRefreshEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_DataRefreshDelegate != null && pSinkHelper.m_DataRefreshDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// Follows the same advise-then-store order as the other add_ methods.
		/// </summary>
		public  void		add_DropCursor(EBatchTrend_DropCursorEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_DropCursorDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// The cookie stored at subscription is what Unadvise uses here.
		/// </summary>
		public  void		remove_DropCursor(EBatchTrend_DropCursorEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_DropCursorDelegate != null && pSinkHelper.m_DropCursorDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// Each helper forwards the two strings to its TimeRangeChange handler.
		/// </summary>
		public  void		add_TimeRangeChange(EBatchTrend_TimeRangeChangeEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_TimeRangeChangeDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// If Unadvise throws, the helper has already been taken out of the list.
		/// </summary>
		public  void		remove_TimeRangeChange(EBatchTrend_TimeRangeChangeEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_TimeRangeChangeDelegate != null && pSinkHelper.m_TimeRangeChangeDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// One helper per Zoom handler; the delegate field is set after Advise.
		/// </summary>
		public  void		add_Zoom(EBatchTrend_ZoomEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_ZoomDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// The release branch sees n as the count from before this removal.
		/// </summary>
		public  void		remove_Zoom(EBatchTrend_ZoomEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_ZoomDelegate != null && pSinkHelper.m_ZoomDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes a BatchComplete handler on the shared or newly found connection point.
		/// </summary>
		public  void		add_BatchComplete(EBatchTrend_BatchCompleteEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_BatchCompleteDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// Removes one BatchComplete subscription and releases the connection point when none of
		/// any kind remain.
		/// </summary>
		public  void		remove_BatchComplete(EBatchTrend_BatchCompleteEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_BatchCompleteDelegate != null && pSinkHelper.m_BatchCompleteDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// The last event kind uses the same per-handler helper pattern.
		/// </summary>
		public  void		add_BatchAlign(EBatchTrend_BatchAlignEventHandler A_1)
		{
			EBatchTrend_SinkHelper pSinkHelper;
			int dwCookie;
		
			lock(this) {
				if (m_ConnectionPoint == null) Init(); 

				pSinkHelper = new EBatchTrend_SinkHelper();
				dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
					
				pSinkHelper.m_dwCookie        = dwCookie;
				pSinkHelper.m_BatchAlignDelegate   = A_1;
				m_aEventSinkHelpers.Add(pSinkHelper); 
			}	
		}

		/// <summary>
		/// After this block, m_ConnectionPoint and m_aEventSinkHelpers are either both set or both
		/// null.
		/// </summary>
		public  void		remove_BatchAlign(EBatchTrend_BatchAlignEventHandler A_1)
		{
			int  n, dwListCookie;
			EBatchTrend_SinkHelper pSinkHelper;

			lock(this) {
				if (m_aEventSinkHelpers != null)
				{
					n = m_aEventSinkHelpers.Count;
					dwListCookie = 0;

					while (dwListCookie < n) 
					{
						pSinkHelper = (EBatchTrend_SinkHelper) m_aEventSinkHelpers[dwListCookie];
						if (pSinkHelper.m_BatchAlignDelegate != null && pSinkHelper.m_BatchAlignDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(dwListCookie);
							m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
							
							if (n <= 1)  
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;				
						}
						dwListCookie++;
					}
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException when the source does not implement
		/// IConnectionPointContainer. Passing false means the weak reference stops tracking the
		/// object once it is finalized.
		/// </summary>
		public EBatchTrend_EventProvider(Object A_1) { 
			m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer) A_1, false); 
		}

		/// <summary>
		/// Unadvises every remaining helper and releases the connection point, then suppresses
		/// finalization.
		/// </summary>
		public void      Dispose() { Cleanup(); GC.SuppressFinalize(this); }

		/// <summary>
		/// Shared teardown for Dispose. It takes the same lock as add and remove, so it cannot run
		/// during either.
		/// </summary>
		private void Cleanup()
		{
			lock(this) {
				// Already released or never connected, so a second Dispose or a Dispose with no
				// subscriptions does nothing.
				if (m_ConnectionPoint == null) return;
				// Each remaining helper is unadvised with its own cookie before the connection
				// point itself is released.
				foreach (EBatchTrend_SinkHelper pSinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
				// Fields are cleared after the release, so a later add_ reconnects through Init.
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
	}
}
