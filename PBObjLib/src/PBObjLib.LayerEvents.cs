/*
 * Bridges a COM connection point to .NET events. Each event's add accessor finds the connection
 * point on the container given to the constructor if none is held yet, advises a new sink helper,
 * stores the handler on it and appends it to a list shared by all thirteen events. Each remove
 * accessor unadvises the first helper holding an equal handler, and releases the connection point
 * when that helper was the only one listed. All accessors and Dispose lock on the provider itself,
 * so the connection point and the list are set together and cleared together. A second sealed
 * class is a sink for another event interface; it forwards each of its four callbacks to the
 * delegate field for that callback when one is set.
 */
using System.Runtime.InteropServices.ComTypes;

using ADODB;

#pragma warning disable 1591
namespace PBObjLib
{
    internal sealed partial class ELayersEvents_EventProvider : ELayersEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Holds the container weakly, so subscribing never keeps it alive; Init reads Target and
        /// needs the container to still exist when the first handler is added after a reset.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One entry per successful add call, of any event kind, in subscription order; it is null
        /// exactly when m_ConnectionPoint is null, and its Count decides when the connection point
        /// is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Found lazily by Init on the first add and set back to null when the last helper is
        /// removed or on Dispose, so a later add finds it again.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Subscribes value to BeforeDelete through a new helper on the shared connection point.
        /// </summary>
        public event ELayersEvents_BeforeDeleteEventHandler BeforeDelete { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                // The lockTaken form of Monitor.Enter lets the finally block call Exit only when
                // the lock was really acquired, even if an exception interrupts Enter.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null means no subscription is active (first use, after the last remove, or after
                // Dispose), so Init must run before Advise can be called.
                if ((m_ConnectionPoint == null))
                    Init();
                // Every add creates its own helper, even for a handler already subscribed; adding
                // the same handler twice gives two helpers and two cookies, and it takes two
                // removes to drop both.
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                // If Advise throws, no helper is stored and finally still releases the lock; a
                // connection point just found by Init then stays held with an empty list until
                // Dispose.
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                // The cookie is kept on the helper because Unadvise in the remove accessors and
                // Dispose needs it to detach exactly this sink.
                var_SinkHelper.m_dwCookie = var_Cookie;
                // Only this one delegate field is set, which is how a remove for this event tells
                // its helpers apart from helpers made for other events in the same list.
                var_SinkHelper.m_BeforeDeleteDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }
        // Drops one registration of value from BeforeDelete and closes the connection point if it
        // was the last registration of any event.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means nothing is subscribed, so removing a handler that was never
                // added, or removing after Dispose, does nothing.
                if ((m_aEventSinkHelpers != null))
                {
                    // The count is read once before the loop; this is safe because the loop always
                    // breaks right after RemoveAt, so indices never shift under it.
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            // Delegate Equals compares target and method, so an equal but
                            // separately created handler matches. ToInt32 turns the bool into 1 or
                            // 0, masking with 255 leaves it unchanged, and ToBoolean turns it
                            // back, so the test is just whether Equals returned true.
                            if (((var_SinkHelper.m_BeforeDeleteDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_BeforeDeleteDelegate.Equals(value)) & 255)) != false)))
                            {
                                // The helper leaves the list before Unadvise, so if Unadvise
                                // throws, the list no longer holds it.
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                // The count was taken before the removal, so values above 1 mean
                                // other helpers remain. Example: with a BeforeDelete helper and an
                                // AfterNew helper listed, removing BeforeDelete sees 2 and keeps
                                // the connection point; removing AfterNew next sees 1 and releases
                                // it.
                                if ((var_Count > 1))
                                    break;
                                // ReleaseComObject throws for objects that are not runtime
                                // callable wrappers, hence the IsComObject check; for a COM object
                                // it lowers the wrapper's reference count.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Clearing both fields together keeps them in step, so the next
                                // add of any event calls Init again and builds a new list.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Called only under the lock by an add accessor that found m_ConnectionPoint null; it asks
        /// the weakly held container for the connection point and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint var_ConnectionPoint = null;
            // FindConnectionPoint takes the interface ID of the outgoing interface, built here
            // from a fixed 16-byte array.
            System.Guid var_Guid = new System.Guid(new byte[] { 39, 209, 44, 178, 136, 210, 193, 77, 183, 62, 166, 122, 103, 173, 192, 123 });
            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref var_Guid, out var_ConnectionPoint);
            // The connection point is stored before the list is created, and both steps finish
            // before the calling accessor uses either field.
            m_ConnectionPoint = var_ConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Same add steps as BeforeDelete; the helper holds only m_AfterDeleteDelegate, so removes
        /// for other events never match it.
        /// </summary>
        public event ELayersEvents_AfterDeleteEventHandler AfterDelete { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_AfterDeleteDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // Same scan as the BeforeDelete remove but matching on m_AfterDeleteDelegate; only the
        // first equal handler is detached per call.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_AfterDeleteDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_AfterDeleteDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Subscribes value to BeforeNew by advising a new helper on the shared connection point,
        /// calling Init first if none is held.
        /// </summary>
        public event ELayersEvents_BeforeNewEventHandler BeforeNew { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_BeforeNewDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // Detaches the first helper whose m_BeforeNewDelegate equals value, releasing the
        // connection point when that helper was the only entry in the shared list.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_BeforeNewDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_BeforeNewDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Adds an AfterNew handler; each call adds one helper and one cookie to the list shared
        /// with all other events.
        /// </summary>
        public event ELayersEvents_AfterNewEventHandler AfterNew { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_AfterNewDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // AfterNew remove: a helper whose AfterNew field is null is skipped, so helpers created
        // for other events stay advised.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_AfterNewDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_AfterNewDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// BeforeMove add; a handler added twice needs two removes, since each add advises its own
        /// helper.
        /// </summary>
        public event ELayersEvents_BeforeMoveEventHandler BeforeMove { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_BeforeMoveDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // Removes one BeforeMove registration; if value was never added, the loop runs past every
        // entry and nothing changes.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_BeforeMoveDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_BeforeMoveDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// AfterMove add, following the same Init, Advise, store cookie and append steps under the
        /// instance lock.
        /// </summary>
        public event ELayersEvents_AfterMoveEventHandler AfterMove { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_AfterMoveDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // AfterMove remove; the connection point is released only when the count taken before
        // removal was 1.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_AfterMoveDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_AfterMoveDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// BeforeNewSymbol add; its helper carries only m_BeforeNewSymbolDelegate.
        /// </summary>
        public event ELayersEvents_BeforeNewSymbolEventHandler BeforeNewSymbol { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_BeforeNewSymbolDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // Removes the first BeforeNewSymbol helper holding a handler equal to value; a null value
        // never matches, because Equals returns false for null.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_BeforeNewSymbolDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_BeforeNewSymbolDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// AfterNewSymbol add; lazy Init means the connection point is looked up only when the
        /// first handler of any event arrives.
        /// </summary>
        public event ELayersEvents_AfterNewSymbolEventHandler AfterNewSymbol { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_AfterNewSymbolDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // AfterNewSymbol remove, matching on m_AfterNewSymbolDelegate and unadvising that helper's
        // own cookie.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_AfterNewSymbolDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_AfterNewSymbolDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// BeforeSymbolDelete add; the list and connection point it uses are the same ones every
        /// other event shares.
        /// </summary>
        public event ELayersEvents_BeforeSymbolDeleteEventHandler BeforeSymbolDelete { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_BeforeSymbolDeleteDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // BeforeSymbolDelete remove; as in every remove, emptying the list also releases and nulls
        // the connection point.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_BeforeSymbolDeleteDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_BeforeSymbolDeleteDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// AfterSymbolDelete add; if Advise fails here the lock is still released and no helper is
        /// listed.
        /// </summary>
        public event ELayersEvents_AfterSymbolDeleteEventHandler AfterSymbolDelete { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_AfterSymbolDeleteDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // AfterSymbolDelete remove, stopping at the first matching helper, so duplicates of the
        // same handler stay subscribed.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_AfterSymbolDeleteDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_AfterSymbolDeleteDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// BeforeActiveStateChange add; each call advises a new helper even when the same handler
        /// is already listed.
        /// </summary>
        public event ELayersEvents_BeforeActiveStateChangeEventHandler BeforeActiveStateChange { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_BeforeActiveStateChangeDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // BeforeActiveStateChange remove; a helper made for another event has a null field here
        // and is skipped.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_BeforeActiveStateChangeDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_BeforeActiveStateChangeDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// AfterActiveStateChange add, storing value on a new helper only after Advise has returned
        /// its cookie.
        /// </summary>
        public event ELayersEvents_AfterActiveStateChangeEventHandler AfterActiveStateChange { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_AfterActiveStateChangeDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // AfterActiveStateChange remove; the count is read once before the loop, and the loop
        // breaks right after the removal.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_AfterActiveStateChangeDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_AfterActiveStateChangeDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Rename add; the last of the thirteen events, all built on the same shared-list pattern.
        /// </summary>
        public event ELayersEvents_RenameEventHandler Rename { add
        {
            ELayersEvents_SinkHelper var_SinkHelper;
            int var_Cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                    Init();
                var_SinkHelper = new ELayersEvents_SinkHelper();
                var_Cookie = 0;
                m_ConnectionPoint.Advise(var_SinkHelper, out var_Cookie);
                var_SinkHelper.m_dwCookie = var_Cookie;
                var_SinkHelper.m_RenameDelegate = value;
                m_aEventSinkHelpers.Add(var_SinkHelper);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        }

        // Rename remove; when this was the last helper of any event, the connection point wrapper
        // is released and both fields are nulled.
        remove
        {
            int var_Count;
            int var_Index;
            ELayersEvents_SinkHelper var_SinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    var_Count = m_aEventSinkHelpers.Count;
                    var_Index = 0;
                    if ((0 < var_Count))
                    {
                        do
                        {
                            var_SinkHelper = ((ELayersEvents_SinkHelper)(m_aEventSinkHelpers[var_Index]));
                            if (((var_SinkHelper.m_RenameDelegate != null)
                                        && (System.Convert.ToBoolean((System.Convert.ToInt32(var_SinkHelper.m_RenameDelegate.Equals(value)) & 255)) != false)))
                            {
                                m_aEventSinkHelpers.RemoveAt(var_Index);
                                m_ConnectionPoint.Unadvise(var_SinkHelper.m_dwCookie);
                                if ((var_Count > 1))
                                    break;
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            var_Index = (var_Index + 1);
                        }
                        while ((var_Index < var_Count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// A_1 is cast to IConnectionPointContainer, so an object that does not implement it throws
        /// InvalidCastException here. Nothing is looked up until the first add.
        /// </summary>
        public ELayersEvents_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(A_1)), false);
        }

        /// <summary>
        /// Unlike the remove accessors, this detaches every listed helper at once, whatever its
        /// event. A later add still works, because Init runs again once m_ConnectionPoint is null.
        /// </summary>
        public void Dispose()
        {
            // Does at once the cleanup a finalizer would do: unadvises every sink still listed and
            // releases the connection point.
            lock (this) if (m_ConnectionPoint != null)
            {
                // The list is never null here, because it is set and cleared together with
                // m_ConnectionPoint, which was just checked.
                foreach (ELayersEvents_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            // Marks this instance so the runtime does not call its finalizer; it is called even
            // when nothing was subscribed.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees the
    /// object only through the event interface it implements; FHidden hides the type in a type
    /// library.
    /// </summary>
    [
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None),
    System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)
    ]
    public sealed class ELayerSymbolsEvents_SinkHelper : ELayerSymbolsEvents
    {
        /// <summary>
        /// Each of the four delegate fields is public so the code that advises this sink can set
        /// the one handler it wraps; fields left null make that callback do nothing.
        /// </summary>
        public ELayerSymbolsEvents_BeforeAddEventHandler m_BeforeAddDelegate;

        public ELayerSymbolsEvents_AfterAddEventHandler m_AfterAddDelegate;

        public ELayerSymbolsEvents_BeforeDeleteEventHandler m_BeforeDeleteDelegate;

        public ELayerSymbolsEvents_AfterDeleteEventHandler m_AfterDeleteDelegate;

        /// <summary>
        /// Starts at 0 and is public so the code that advises this sink can record the cookie it
        /// needs later for Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A_2 is passed by reference into the delegate, so a value the handler writes reaches the
        /// caller of BeforeAdd; with no delegate set, A_2 is left unchanged.
        /// </summary>
        public void BeforeAdd(Symbol A_1, ref bool A_2)
        {
            if ((m_BeforeAddDelegate != null))
            {
                m_BeforeAddDelegate(A_1, ref A_2);
            }
        }

        /// <summary>
        /// Forwards A_1 to the AfterAdd handler only when one is set, so a sink made for another
        /// callback ignores this one.
        /// </summary>
        public void AfterAdd(Symbol A_1)
        {
            if ((m_AfterAddDelegate != null))
            {
                m_AfterAddDelegate(A_1);
            }
        }

        /// <summary>
        /// Like BeforeAdd, the by-reference A_2 carries a handler's write back to the caller;
        /// without a handler the call does nothing.
        /// </summary>
        public void BeforeDelete(Symbol A_1, ref bool A_2)
        {
            if ((m_BeforeDeleteDelegate != null))
            {
                m_BeforeDeleteDelegate(A_1, ref A_2);
            }
        }

        /// <summary>
        /// Calls the AfterDelete handler with A_1 only when one is set.
        /// </summary>
        public void AfterDelete(Symbol A_1)
        {
            if ((m_AfterDeleteDelegate != null))
            {
                m_AfterDeleteDelegate(A_1);
            }
        }

        /// <summary>
        /// Internal, so only this assembly can create sinks; every field starts at zero or null,
        /// which makes each callback do nothing until a delegate is set.
        /// </summary>
        internal ELayerSymbolsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_BeforeAddDelegate = null;
            m_AfterAddDelegate = null;
            m_BeforeDeleteDelegate = null;
            m_AfterDeleteDelegate = null;
        }
    }
}
