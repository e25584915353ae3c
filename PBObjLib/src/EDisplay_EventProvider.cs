/*
 * Bridges a connection-point event source to .NET events. A caller creates the provider with the
 * event source object. Each add_ accessor then advises one new EDisplay_SinkHelper that carries
 * the handler and the cookie the connection point returned. Each remove_ accessor finds the
 * earliest helper whose field for that event holds an equal delegate and unadvises it by that
 * cookie. Init looks up the connection point on demand through a weak reference, and the
 * connection point is released when the helper list empties or Dispose runs, after which a later
 * add_ looks it up again. m_ConnectionPoint and m_aEventSinkHelpers are shared by every accessor
 * and change only under a lock on the instance.
 */
namespace PBObjLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// Implements EDisplay_Event by keeping one EDisplay_SinkHelper per added handler. Each helper
    /// is advised separately on a single shared connection point. Every add_ and remove_ method
    /// locks this instance, so registrations made from several threads run one at a time. The
    /// connection point exists only while at least one helper is listed.
    /// </summary>
    internal sealed class EDisplay_EventProvider : EDisplay_Event, IDisposable
    {
        // Methods
        public event EDisplay_AfterAttachmentAddedEventHandler AfterAttachmentAdded { add
        {
            // lockTaken becomes true only once Monitor.Enter actually holds the lock. The finally
            // block therefore never calls Exit on a lock this call did not take, even if Enter is
            // interrupted.
            bool lockTaken = false;
            // The try covers every step after the lock request, so the finally can release the
            // lock even when Init or Advise throws. Without it, a COMException from Advise would
            // leave this instance locked, and every later add_, remove_ or Dispose on another
            // thread would wait forever.
            try
            {
                // Locals for this one registration. Nothing built here is visible to other threads
                // until the helper is appended to the list at the end.
                EDisplay_SinkHelper helper;
                // Filled by Advise through its out parameter and then copied onto the helper.
                int num;
                // The lock is this instance itself. Init, Advise and the list change all run under
                // it, so a concurrent remove_ cannot release the connection point in the middle of
                // a registration.
                Monitor.Enter(this, ref lockTaken);
                // The connection point is null before the first add_ call and again after the last
                // handler is removed, and Init restores it. If Init throws, nothing is advised and
                // both fields stay null.
                if (this.m_ConnectionPoint == null)
                {
                    // Besides finding the connection point, Init replaces m_aEventSinkHelpers with
                    // a new empty list, and that is the list the Add at the end of this accessor
                    // appends to on a first registration.
                    this.Init();
                }
                // A fresh helper for every registration; helpers are never shared between handlers
                // or events.
                helper = new EDisplay_SinkHelper();
                // Advise assigns num through out before the next line reads it, so this 0 is never
                // stored as a cookie.
                num = 0;
                // If Advise throws, the helper is never listed and the exception leaves through
                // the finally, so the list holds only sinks that were advised.
                this.m_ConnectionPoint.Advise(helper, out num);
                // Stored so the matching remove_ method can hand the same cookie back to Unadvise.
                helper.m_dwCookie = num;
                // Between Advise and this line, the advised helper holds no delegate for this
                // event. Only this one delegate field is set, and it is the field
                // remove_AfterAttachmentAdded searches on.
                helper.m_AfterAttachmentAddedDelegate = value;
                // Listed only after Advise succeeded, so every entry carries a cookie the
                // connection point issued.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Reached on the normal path and on every exception path from Init, Advise or the
                // list update.
                if (lockTaken)
                {
                    // Monitor is reentrant. If this thread already held the lock before the call,
                    // this Exit undoes only the Enter above and the outer hold remains.
                    Monitor.Exit(this);
                }
            }
        }
        // Unadvises the first sink whose AfterAttachmentAdded delegate equals value. A handler that
        // is not found, or a null value, leaves everything unchanged and raises no error. If this
        // was the last listed sink of any event, the connection point is released as well.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                // Only moves forward, one step for each helper that does not match.
                int index;
                EDisplay_SinkHelper helper;
                // Taking the same lock as the add_ accessors keeps the list from growing or
                // shrinking while this scan indexes into it.
                Monitor.Enter(this, ref lockTaken);
                // The list is null before the first add_ call and again after the last handler is
                // removed. A remove_ call in either state does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Taken once, before any removal, and used both as the loop bound and for the
                    // last-helper test below.
                    count = this.m_aEventSinkHelpers.Count;
                    // The scan starts at the oldest registration, because Add appends and RemoveAt
                    // keeps the remaining entries in order. With duplicates, the earliest-added
                    // one is the one removed.
                    index = 0;
                    // An empty list is possible when Init ran but Advise then threw. This test
                    // keeps the do-while body from reading index 0 of an empty list.
                    if (0 < count)
                    {
                        // The body runs at least once. That is valid only because the count test
                        // above guarantees an element at index 0.
                        do
                        {
                            // Every entry was added by an add_ method as an EDisplay_SinkHelper,
                            // so this cast holds for every element.
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate Equals compares target and method, and for multicast
                            // delegates the whole invocation list. A newly built delegate for the
                            // same method on the same object therefore matches. A null value never
                            // matches. Helpers added for other events have this field null and are
                            // skipped.
                            if ((helper.m_AfterAttachmentAddedDelegate != null) && helper.m_AfterAttachmentAddedDelegate.Equals(value))
                            {
                                // The entry leaves the list before Unadvise runs. If Unadvise
                                // throws, the exception passes through the finally with the helper
                                // already out of the list.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie Advise returned for this sink is the only value
                                // Unadvise accepts for it, which is why each helper carries its
                                // own.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was read before RemoveAt, so count <= 1 means the helper
                                // just removed was the last one listed, whatever event it served.
                                // Example: with 3 helpers listed, count is 3 and 2 remain, so the
                                // connection point stays. With 1 listed, the list is now empty and
                                // the connection point is released.
                                if (count <= 1)
                                {
                                    // ReleaseComObject drops this runtime callable wrapper's
                                    // reference to the connection point now, rather than leaving
                                    // it until garbage collection. A managed connection point has
                                    // no such wrapper, so it is left alone.
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    // Nulled right after ReleaseComObject because a released
                                    // wrapper cannot be used again. The null also sends the next
                                    // add_ call through Init.
                                    this.m_ConnectionPoint = null;
                                    // Clearing both fields together returns the provider to its
                                    // starting state. The next add_ call sees m_ConnectionPoint as
                                    // null and runs Init again, which looks up the connection
                                    // point afresh and starts a new list.
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first matching helper is removed, so a handler added
                                // twice needs two remove_ calls. Leaving here also keeps the loop
                                // from indexing with the old count after RemoveAt has shortened
                                // the list.
                                break;
                            }
                            // Example: with helpers [Scroll s, AfterAttachmentAdded a] and value
                            // a, index 0 is skipped because its AfterAttachmentAdded field is
                            // null. Index becomes 1, and the helper there is removed.
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                // Reached whether a match was removed, no helper matched, or Unadvise threw, so
                // this accessor never leaves the lock held.
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        } }

        /// <summary>
        /// Same steps as add_AfterAttachmentAdded, but the handler goes into
        /// m_AfterAttachmentDeletedDelegate. Only remove_AfterAttachmentDeleted searches that
        /// field, so only it can unregister this sink.
        /// </summary>
        public event EDisplay_AfterAttachmentDeletedEventHandler AfterAttachmentDeleted { add
        {
            // A fresh local for each call, so nested or concurrent calls each track their own
            // Enter.
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                // If another thread is inside any accessor or Dispose on this instance, this call
                // waits here until that thread leaves.
                Monitor.Enter(this, ref lockTaken);
                // Example: once one AfterAttachmentAdded handler has been added, m_ConnectionPoint
                // is already set. This accessor then skips Init and advises its helper on the same
                // connection point.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // The new helper becomes a separate sink on the shared connection point,
                // independent of the helpers already advised for this or any other event.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterAttachmentDeletedDelegate = value;
                // Since the last Init, the list length is the number of add_ calls of any event
                // that got past Advise, minus the helpers removed since. A later remove_ compares
                // this length with 1 to decide whether to release.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unadvises the first sink whose AfterAttachmentDeleted delegate equals value. Sinks for
        // AfterAttachmentAdded are never touched, even when they hold the same handler.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: one AfterAttachmentAdded helper and one AfterAttachmentDeleted
                    // helper give count 2. Removing the deleted handler leaves one helper, count
                    // <= 1 is false, and the connection point is kept for the other.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // The null test comes first because calling Equals on a null field
                            // would throw NullReferenceException. && stops before that call.
                            if ((helper.m_AfterAttachmentDeletedDelegate != null) && helper.m_AfterAttachmentDeletedDelegate.Equals(value))
                            {
                                // RemoveAt shifts every later entry down by one position. Their
                                // cookies and delegates are untouched.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // If Unadvise throws here, the release step below is skipped even
                                // when this was the last helper. The connection point then stays
                                // held with an empty list, and the next add_ reuses it without
                                // Init.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for AfterConnectionBroken on its own sink and cookie. This is the first
        /// add_ of any kind that triggers Init when no connection point is held.
        /// </summary>
        public event EDisplay_AfterConnectionBrokenEventHandler AfterConnectionBroken { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                // Only this step waits for other threads. Init and Advise then run with the lock
                // held, so a slow Advise delays every other registration and removal on this
                // instance.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // When the weakly held container has been collected, Init throws before any
                    // helper exists, and the exception reaches the caller of this add_.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // This class never inspects the cookie. It only stores it on the helper and later
                // passes it back to Unadvise.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterConnectionBrokenDelegate = value;
                // Example: on a fresh provider, this first add_ leaves one helper in the list. A
                // remove_AfterConnectionBroken with an equal delegate then reads count 1,
                // unadvises it and releases the connection point.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters one AfterConnectionBroken sink matching value. If none matches, nothing
        // changes and no error is raised.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                // Null here means no handler of any event is registered: the provider is new,
                // fully emptied or disposed.
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // A handler for the same method added through AfterConnectionMade sits
                            // in a different field of a different helper, so it is never matched
                            // here.
                            if ((helper.m_AfterConnectionBrokenDelegate != null) && helper.m_AfterConnectionBrokenDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            // Advanced only when the current helper did not match. A match leaves
                            // through the break above instead.
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink carrying value in m_AfterConnectionMadeDelegate. Adding the same delegate
        /// again advises a second sink rather than reusing the first one.
        /// </summary>
        public event EDisplay_AfterConnectionMadeEventHandler AfterConnectionMade { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                // Because the lock is the provider object itself, any code in this assembly that
                // locks on the same object also holds off this registration.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // After a successful Init, later add_ calls skip this branch until a remove_
                    // or Dispose releases the connection point again.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Example: adding handler h twice creates two helpers, each holding h in this
                // field along with its own cookie. One remove_AfterConnectionMade(h) call
                // unadvises only the earlier of the two.
                helper.m_AfterConnectionMadeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes the first AfterConnectionMade sink equal to value. If it was the last listed sink
        // of any event, the connection point is released and both fields are cleared.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // A lambda written again at the remove_ call site may produce a
                            // different target or method than the one added. It then fails to
                            // match, and the sink stays advised.
                            if ((helper.m_AfterConnectionMadeDelegate != null) && helper.m_AfterConnectionMadeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Ending the loop here means each remove_ call performs at most
                                // one RemoveAt and one Unadvise.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for AfterConnectionPointAdded. The lock is held across Advise, so the
        /// helper is listed before any other add_ or remove_ on this instance can run.
        /// </summary>
        public event EDisplay_AfterConnectionPointAddedEventHandler AfterConnectionPointAdded { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // Init stores the connection point before it creates the list, and both are in
                    // place before the helper below is advised.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // If Advise fails on the very first registration, Init has already run, so
                // m_ConnectionPoint stays set with an empty list. Later remove_ calls then find
                // count 0 and return, and the next add_ skips Init.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterConnectionPointAddedDelegate = value;
                // Example: with handlers a and b added in that order, a's helper sits at index 0
                // and b's at index 1. remove_AfterConnectionPointAdded(b) skips index 0 and
                // removes index 1.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters one AfterConnectionPointAdded sink. Called after every handler is already
        // gone, it finds a null list and returns.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                // Checked under the lock, so the null test and the reads below all see the same
                // list.
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_AfterConnectionPointAddedDelegate != null) && helper.m_AfterConnectionPointAddedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            // Example of a miss: with count 2 and no equal delegate, index goes 0,
                            // 1, 2. The test 2 < 2 fails, and the list and the connection point
                            // are untouched.
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for AfterConnectionPointDeleted. A throw from Init or Advise leaves the
        /// list without a new entry.
        /// </summary>
        public event EDisplay_AfterConnectionPointDeletedEventHandler AfterConnectionPointDeleted { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // The constructor already cast the container to IConnectionPointContainer, so
                    // Init can fail here only because the weak reference's Target is null or
                    // because FindConnectionPoint reports an error.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // This Advise goes to whatever connection point Init found. If Init threw, control
                // never reaches this line.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterConnectionPointDeletedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes the first sink whose m_AfterConnectionPointDeletedDelegate equals value. Later
        // duplicates of the same handler stay advised.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: handler d added three times gives three matching helpers.
                            // Each remove_AfterConnectionPointDeleted(d) removes the oldest one
                            // left, and the connection point is released only when the third goes
                            // with nothing else listed.
                            if ((helper.m_AfterConnectionPointDeletedDelegate != null) && helper.m_AfterConnectionPointDeletedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The break makes one call remove one registration, so repeated
                                // add_ calls of the same handler are undone one by one.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink holding value in m_AfterConnectionPointNameChangedDelegate. Pair it with
        /// remove_AfterConnectionPointNameChanged, given an equal delegate.
        /// </summary>
        public event EDisplay_AfterConnectionPointNameChangedEventHandler AfterConnectionPointNameChanged { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // Advise is called with the lock held, so the shared connection point receives at
                // most one Advise or Unadvise from this provider at a time.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterConnectionPointNameChangedDelegate = value;
                // Once this Add runs, the registration is complete: the helper is advised, carries
                // its cookie and its handler, and remove_AfterConnectionPointNameChanged can find
                // it.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters one AfterConnectionPointNameChanged sink matching value, using the cookie
        // Advise returned when it was added.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // The snapshot also bounds the loop, so the scan never reads past the entries
                    // that existed when it began.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_AfterConnectionPointNameChangedDelegate != null) && helper.m_AfterConnectionPointNameChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Breaking also skips the index++ below, so the loop never
                                // examines the element that slid into the removed slot.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for AfterDirectionChange. A sink added here is separate from one added
        /// through add_BeforeDirectionChange, even for the same handler object.
        /// </summary>
        public event EDisplay_AfterDirectionChangeEventHandler AfterDirectionChange { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // If two threads add the first handlers at once, the second waits at Enter and
                    // then finds m_ConnectionPoint set, so Init runs once for both.
                    this.Init();
                }
                // Every helper starts with all delegate fields null. Only the assignment below
                // marks it as an AfterDirectionChange registration.
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterDirectionChangeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one AfterDirectionChange sink. A sink added through add_BeforeDirectionChange is
        // not matched here.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: with the list [AfterDirectionChange h, BeforeDirectionChange h],
                    // remove_AfterDirectionChange(h) matches index 0 only. Count was 2, so the
                    // BeforeDirectionChange helper keeps the connection point held.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_AfterDirectionChangeDelegate != null) && helper.m_AfterDirectionChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise runs while the lock is held, so no add_ can advise a
                                // new sink on this connection point between this call and a
                                // possible release below.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The release also runs under the lock, so no add_ can pick up
                                    // the wrapper between its release and the field being nulled
                                    // on the next line.
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for AfterSave on a new sink. Each registration keeps the connection point
        /// alive until its matching remove_ call.
        /// </summary>
        public event EDisplay_AfterSaveEventHandler AfterSave { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // Example: on a provider already holding helpers for Click and Scroll, this
                // AfterSave helper is advised on the same connection point, and the list grows to
                // three.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterSaveDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first AfterSave sink equal to value. The connection point is kept while
        // any other sink remains listed.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // A multicast handler made from methods m1 and m2 matches only a value
                            // with the same methods in the same order. Passing m1 alone finds
                            // nothing and removes nothing.
                            if ((helper.m_AfterSaveDelegate != null) && helper.m_AfterSaveDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // With the list null, a remove_ of any event returns at once
                                    // until an add_ runs Init again.
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink carrying value in m_AfterSymbolAddedDelegate. Its cookie is kept on the
        /// helper for the later Unadvise.
        /// </summary>
        public event EDisplay_AfterSymbolAddedEventHandler AfterSymbolAdded { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // The helper object is the sink handed to the connection point. The provider keeps
                // its own reference in the list so that a remove_ call can later find the helper
                // and its cookie.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterSymbolAddedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one AfterSymbolAdded sink matching value. A null value matches nothing, so the call
        // leaves every sink in place.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                // Example: after Dispose, this test fails and remove_AfterSymbolAdded returns
                // without touching anything.
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_AfterSymbolAddedDelegate != null) && helper.m_AfterSymbolAddedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with only this AfterSymbolAdded helper listed, count is
                                // 1. After RemoveAt the list is empty, the test passes, and both
                                // fields become null.
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for AfterSymbolAttached. The only delegate field set on the helper is
        /// m_AfterSymbolAttachedDelegate.
        /// </summary>
        public event EDisplay_AfterSymbolAttachedEventHandler AfterSymbolAttached { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // Init reads the weak reference every time it runs. If the container has been
                    // collected since an earlier release, this add_ fails even though earlier ones
                    // succeeded.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // The handler is stored as given. This accessor makes no copy and no null check.
                helper.m_AfterSymbolAttachedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first sink whose m_AfterSymbolAttachedDelegate equals value, then stops
        // searching.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_AfterSymbolAttachedDelegate != null) && helper.m_AfterSymbolAttachedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            // Nothing is removed before a match ends the loop, so index always
                            // refers to positions in the list as it was when count was read.
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for AfterSymbolDetached. Two calls with the same value produce two sinks and
        /// need two matching removals.
        /// </summary>
        public event EDisplay_AfterSymbolDetachedEventHandler AfterSymbolDetached { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // If the connection point refuses the sink, Advise throws and this helper is
                // dropped. It was never listed, and no cookie exists for it.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_AfterSymbolDetachedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one AfterSymbolDetached sink. When it was the only listed sink, the next add_ of
        // any event runs Init again.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_AfterSymbolDetachedDelegate != null) && helper.m_AfterSymbolDetachedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A count of 0 cannot reach this test, because the loop body runs
                                // only when 0 < count. The test is therefore true exactly when
                                // count was 1.
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Dropping the list as well as the connection point means the
                                    // next remove_ of any event returns at its first test instead
                                    // of scanning an empty list.
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeAttachmentAdded, kept apart from the AfterAttachmentAdded
        /// registrations. Only remove_BeforeAttachmentAdded matches it.
        /// </summary>
        public event EDisplay_BeforeAttachmentAddedEventHandler BeforeAttachmentAdded { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // Helpers already listed are unaffected by this call. It only adds a sink and
                // never re-advises existing ones.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeAttachmentAddedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first BeforeAttachmentAdded sink equal to value. AfterAttachmentAdded
        // sinks are left alone.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: helpers for BeforeAttachmentAdded and AfterAttachmentAdded give
                    // count 2. Removing the BeforeAttachmentAdded one keeps the connection point
                    // held for the other.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeAttachmentAddedDelegate != null) && helper.m_BeforeAttachmentAddedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise receives the removed helper's own cookie, read from the
                                // local variable, not the cookie of whichever helper has now
                                // shifted into this index.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink holding value in m_BeforeAttachmentDeletedDelegate. A null value is advised
        /// but can never be matched for removal.
        /// </summary>
        public event EDisplay_BeforeAttachmentDeletedEventHandler BeforeAttachmentDeleted { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // Init runs here only when no connection point is held, which includes the
                    // state right after Dispose.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeAttachmentDeletedDelegate = value;
                // Example: add_BeforeAttachmentDeleted(null) lists a helper whose delegate fields
                // are all null. Since no remove_ can match it, the list never drops below one
                // entry, and only Dispose releases the connection point.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforeAttachmentDeleted sink matching value. Runs under the same lock as the
        // add_ methods.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Helpers with a null BeforeAttachmentDeleted field, including one
                            // added with a null value, fail the first test and are stepped over.
                            if ((helper.m_BeforeAttachmentDeletedDelegate != null) && helper.m_BeforeAttachmentDeletedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeClose. The connection point is looked up lazily here if no other
        /// handler is currently registered.
        /// </summary>
        public event EDisplay_BeforeCloseEventHandler BeforeClose { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // The lock is held across Init's FindConnectionPoint call, so any other thread
                    // registering on this instance waits for that lookup to finish.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeCloseDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first BeforeClose sink equal to value. If it was the last listed sink, the
        // connection point is released here.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: one BeforeClose helper and two Click helpers give count 3. Removing
                    // the BeforeClose handler leaves two helpers, and the connection point stays
                    // held.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeCloseDelegate != null) && helper.m_BeforeCloseDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Reached only when the removed helper was the last one
                                    // listed, right after its Unadvise returned.
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeConnection, a slot separate from BeforeConnectionMade and
        /// BeforeConnectionBroken. Each has its own delegate field and remove_ method.
        /// </summary>
        public event EDisplay_BeforeConnectionEventHandler BeforeConnection { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // Each registration is one Advise. Five add_ calls for any mix of events mean five
                // advised helpers and five list entries.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeConnectionDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforeConnection sink. It does not match sinks added for
        // BeforeConnectionMade or BeforeConnectionBroken.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: with the list [BeforeConnectionMade f, BeforeConnection f],
                            // remove_BeforeConnection(f) finds the BeforeConnection field at index
                            // 0 null, moves on and removes index 1.
                            if ((helper.m_BeforeConnectionDelegate != null) && helper.m_BeforeConnectionDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink carrying value in m_BeforeConnectionBrokenDelegate. It is unregistered only
        /// through remove_BeforeConnectionBroken.
        /// </summary>
        public event EDisplay_BeforeConnectionBrokenEventHandler BeforeConnectionBroken { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeConnectionBrokenDelegate = value;
                // From here until a matching remove_ or Dispose, this helper counts toward the
                // list length that keeps the connection point held.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first sink whose m_BeforeConnectionBrokenDelegate equals value. An unknown
        // handler leaves everything unchanged.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeConnectionBrokenDelegate != null) && helper.m_BeforeConnectionBrokenDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The helper is already out of the list. Even if Unadvise throws,
                                // a repeated remove_BeforeConnectionBroken with the same handler
                                // will not find it again.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeConnectionMade on its own sink. Its helper is listed only after
        /// Advise has returned a cookie.
        /// </summary>
        public event EDisplay_BeforeConnectionMadeEventHandler BeforeConnectionMade { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // The lock is held and m_ConnectionPoint was tested just above, so no other thread
                // can release the connection point used here before Advise returns.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeConnectionMadeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforeConnectionMade sink matching value, using the cookie stored on its
        // helper.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeConnectionMadeDelegate != null) && helper.m_BeforeConnectionMadeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // After this accessor returns, the provider keeps no reference to
                                // the removed helper. Only the local helper variable still holds
                                // it here.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeConnectionPointAdded. The registration counts toward keeping the
        /// shared connection point alive.
        /// </summary>
        public event EDisplay_BeforeConnectionPointAddedEventHandler BeforeConnectionPointAdded { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // Example: with two helpers already listed, this Advise makes a third. Removing
                // any two of the three later still leaves the connection point held.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeConnectionPointAddedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first BeforeConnectionPointAdded sink equal to value. Later duplicates
        // need further calls.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: BeforeConnectionPointAdded handlers added in the order p, q, p give
                    // [p, q, p]. remove_BeforeConnectionPointAdded(p) removes index 0 and leaves
                    // [q, p].
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeConnectionPointAddedDelegate != null) && helper.m_BeforeConnectionPointAddedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink holding value in m_BeforeConnectionPointDeletedDelegate. Other delegate
        /// fields on the helper stay null.
        /// </summary>
        public event EDisplay_BeforeConnectionPointDeletedEventHandler BeforeConnectionPointDeleted { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Setting this field is what makes the helper findable by
                // remove_BeforeConnectionPointDeleted. The other fields keep their initial null.
                helper.m_BeforeConnectionPointDeletedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforeConnectionPointDeleted sink. If the list is null because all handlers
        // are gone, this returns at once.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: with helpers [BeforeConnectionPointDeleted g,
                            // BeforeConnectionPointAdded g],
                            // remove_BeforeConnectionPointDeleted(g) removes index 0. Count was 2,
                            // so the Added helper stays advised on the held connection point.
                            if ((helper.m_BeforeConnectionPointDeletedDelegate != null) && helper.m_BeforeConnectionPointDeletedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeConnectionPointNameChanged. The sink is separate from any
        /// AfterConnectionPointNameChanged sink holding the same method.
        /// </summary>
        public event EDisplay_BeforeConnectionPointNameChangedEventHandler BeforeConnectionPointNameChanged { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // An error from Advise reaches the caller of this add_ after the finally has
                // released the lock.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeConnectionPointNameChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first BeforeConnectionPointNameChanged sink matching value.
        // AfterConnectionPointNameChanged sinks are not searched.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeConnectionPointNameChangedDelegate != null) && helper.m_BeforeConnectionPointNameChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // After RemoveAt the list is one entry shorter, but this call can
                                // still reach the helper object through the local variable.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeDirectionChange. The helper, its cookie and the list entry are
        /// created together under the lock.
        /// </summary>
        public event EDisplay_BeforeDirectionChangeEventHandler BeforeDirectionChange { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // Whichever event's add_ runs first after the provider is created or emptied
                    // triggers this Init. The BeforeDirectionChange accessor behaves like all the
                    // others here.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeDirectionChangeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforeDirectionChange sink equal to value. The connection point is released
        // only when no sink of any event remains.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: a BeforeDirectionChange handler e at index 2 of a
                            // three-helper list is reached after two misses, at index 0 and then
                            // 1, and is removed at index 2.
                            if ((helper.m_BeforeDirectionChangeDelegate != null) && helper.m_BeforeDirectionChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink carrying value in m_BeforeDoubleClickDelegate. Adding it again advises
        /// another sink rather than replacing the first.
        /// </summary>
        public event EDisplay_BeforeDoubleClickEventHandler BeforeDoubleClick { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeDoubleClickDelegate = value;
                // Example: two add_BeforeDoubleClick(k) calls append two helpers. A single
                // remove_BeforeDoubleClick(k) leaves one advised, so k is still registered once.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first sink whose m_BeforeDoubleClickDelegate equals value. Click sinks are
        // separate and stay advised.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Click and BeforeRightClick helpers have this field null and are
                            // stepped over without calling Equals.
                            if ((helper.m_BeforeDoubleClickDelegate != null) && helper.m_BeforeDoubleClickDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforePrint. If the container behind the weak reference is gone, Init
        /// throws and nothing is registered.
        /// </summary>
        public event EDisplay_BeforePrintEventHandler BeforePrint { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Nothing here checks value against existing BeforePrint helpers. An equal handler
                // already listed is not detected.
                helper.m_BeforePrintDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforePrint sink matching value. A delegate for the same method on a different
        // object does not match.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: with only this BeforePrint helper listed, a matching
                            // remove_ reads count 1 and takes the release branch below.
                            if ((helper.m_BeforePrintDelegate != null) && helper.m_BeforePrintDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeRightClick on a fresh sink, matched later by
        /// remove_BeforeRightClick on m_BeforeRightClickDelegate.
        /// </summary>
        public event EDisplay_BeforeRightClickEventHandler BeforeRightClick { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // The same connection point serves BeforeRightClick and every other event here.
                // For removal, the event a helper belongs to is recorded only by which delegate
                // field holds the handler.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeRightClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first BeforeRightClick sink equal to value, then leaves the loop.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeRightClickDelegate != null) && helper.m_BeforeRightClickDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            // Example: with a three-helper list and the match at index 2, index
                            // takes the values 0, 1 and 2, and the break fires on the last one.
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeSave, kept apart from AfterSave. Each slot has its own delegate
        /// field and its own removal search.
        /// </summary>
        public event EDisplay_BeforeSaveEventHandler BeforeSave { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Example: one handler s added to both BeforeSave and AfterSave yields two helpers
                // and two cookies. The list length stays 2 until one of them is removed.
                helper.m_BeforeSaveDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforeSave sink. AfterSave registrations of the same handler are unaffected.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeSaveDelegate != null) && helper.m_BeforeSaveDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Each Unadvise undoes only the Advise whose cookie this helper
                                // carries. Other BeforeSave helpers, even with equal handlers,
                                // keep their own cookies and stay advised.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink holding value in m_BeforeSymbolAddedDelegate. Its list entry lasts until an
        /// equal delegate is passed to remove_BeforeSymbolAdded.
        /// </summary>
        public event EDisplay_BeforeSymbolAddedEventHandler BeforeSymbolAdded { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeSymbolAddedDelegate = value;
                // Appending only here, after Advise, under the lock, keeps the list and the
                // advised sinks in step, so every advised helper has an entry that remove_ or
                // Dispose can find.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first BeforeSymbolAdded sink matching value. If it was the last sink, both
        // fields are cleared together.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeSymbolAddedDelegate != null) && helper.m_BeforeSymbolAddedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Example: the last BeforeSymbolAdded helper is removed while
                                    // nothing else is listed. Count was 1, so the wrapper is
                                    // released and both fields are nulled within this same locked
                                    // call.
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeSymbolAttached. A failure in Advise leaves the list and the
        /// connection point as they were after Init.
        /// </summary>
        public event EDisplay_BeforeSymbolAttachedEventHandler BeforeSymbolAttached { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // If this Advise throws on a provider that already had helpers, the list and the
                // connection point are exactly as they were before the call.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeSymbolAttachedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforeSymbolAttached sink equal to value. A handler that was never added is
        // ignored.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: remove_BeforeSymbolAttached(w) for a w never added scans
                            // every helper, finds no match, and leaves count and both fields as
                            // they were.
                            if ((helper.m_BeforeSymbolAttachedDelegate != null) && helper.m_BeforeSymbolAttachedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for BeforeSymbolDelete. The matching removal is remove_BeforeSymbolDelete,
        /// which searches m_BeforeSymbolDeleteDelegate.
        /// </summary>
        public event EDisplay_BeforeSymbolDeleteEventHandler BeforeSymbolDelete { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeSymbolDeleteDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first sink whose m_BeforeSymbolDeleteDelegate equals value, using that
        // sink's own cookie.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: with the list [BeforeSymbolDelete u with cookie c1,
                    // BeforeSymbolDelete u with cookie c2], remove_BeforeSymbolDelete(u) removes
                    // index 0 and unadvises c1, leaving c2 advised.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeSymbolDeleteDelegate != null) && helper.m_BeforeSymbolDeleteDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink carrying value in m_BeforeSymbolDetachedDelegate. Each call costs one
        /// Advise and one list entry.
        /// </summary>
        public event EDisplay_BeforeSymbolDetachedEventHandler BeforeSymbolDetached { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // When a connection point is already held, the container is not consulted.
                    // Init and the weak reference are used only on this branch.
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_BeforeSymbolDetachedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one BeforeSymbolDetached sink matching value. Any duplicate registrations remain
        // advised.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: with helpers [BeforeSymbolDetached t, BeforeSymbolDetached
                            // t, Click c], one remove_BeforeSymbolDetached(t) removes index 0 with
                            // count 3, and the second t helper and the Click helper remain.
                            if ((helper.m_BeforeSymbolDetachedDelegate != null) && helper.m_BeforeSymbolDetachedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for Click on a new sink. The sink is separate from BeforeDoubleClick and
        /// BeforeRightClick registrations of the same handler object.
        /// </summary>
        public event EDisplay_ClickEventHandler Click { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // A Click handler can be removed only through m_ClickDelegate. Keeping the handler
                // in this field is what ties this helper to remove_Click.
                helper.m_ClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first Click sink equal to value. BeforeDoubleClick and BeforeRightClick
        // sinks are not searched.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: with the list [BeforeDoubleClick k, Click k],
                            // remove_Click(k) skips index 0 because its Click field is null and
                            // removes index 1. Count was 2, so the connection point stays.
                            if ((helper.m_ClickDelegate != null) && helper.m_ClickDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for ConnectionFailed. Its helper keeps the cookie needed by
        /// remove_ConnectionFailed.
        /// </summary>
        public event EDisplay_ConnectionFailedEventHandler ConnectionFailed { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // The connection point used here is the one every event shares. A ConnectionFailed
                // registration does not get a connection point of its own.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_ConnectionFailedDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one ConnectionFailed sink matching value. When it was the last listed sink, the
        // connection point is released.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_ConnectionFailedDelegate != null) && helper.m_ConnectionFailedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Example: with one ConnectionFailed helper listed, the
                                    // wrapper is released after its Unadvise. A later
                                    // add_ConnectionFailed then finds m_ConnectionPoint null and
                                    // calls Init again.
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink holding value in m_ConnectionPointCursorDelegate. Matching on removal uses
        /// delegate equality, not reference identity.
        /// </summary>
        public event EDisplay_ConnectionPointCursorEventHandler ConnectionPointCursor { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                // A new helper is created even when an equal handler is already registered for
                // ConnectionPointCursor. The earlier helper is neither reused nor replaced.
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_ConnectionPointCursorDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first ConnectionPointCursor sink equal to value. A null value leaves the
        // list unchanged.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_ConnectionPointCursorDelegate != null) && helper.m_ConnectionPointCursorDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Example: with two helpers listed, a match here has count 2,
                                    // so this branch is skipped and the wrapper stays alive for
                                    // the other helper.
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for ConnectionPointToolTipText, a slot separate from ToolTipText. Each is
        /// unregistered only by its own remove_ method.
        /// </summary>
        public event EDisplay_ConnectionPointToolTipTextEventHandler ConnectionPointToolTipText { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Example: one method added to both ConnectionPointToolTipText and ToolTipText
                // produces two helpers. Each needs its own remove_ call before the list can empty.
                helper.m_ConnectionPointToolTipTextDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one ConnectionPointToolTipText sink. ToolTipText sinks stay advised, since they
        // use a different delegate field.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_ConnectionPointToolTipTextDelegate != null) && helper.m_ConnectionPointToolTipTextDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for Open. When this is the first handler, Init runs first and the
        /// connection point is found before the sink is advised.
        /// </summary>
        public event EDisplay_OpenEventHandler Open { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                // If this Open registration is the first after Dispose, the Advise goes to a
                // connection point that Init has just found, not to the released one.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OpenDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first Open sink matching value. If no handler remains afterwards, the next
        // add_ looks up the connection point again.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OpenDelegate != null) && helper.m_OpenDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            // Example: an Open handler at index 1 of two helpers costs two
                            // iterations. Index 0 fails the null test or Equals, index becomes 1,
                            // and the match there is removed.
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink carrying value in m_OnOleDropDelegate. The list entry is added only after
        /// Advise succeeds.
        /// </summary>
        public event EDisplay_OnOleDropEventHandler OnOleDrop { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnOleDropDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one OnOleDrop sink equal to value, stopping at the first match.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: with the list [OnOleDrop o], remove_OnOleDrop(o) reads count 1,
                    // matches index 0, removes it and releases the connection point, leaving both
                    // fields null.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnOleDropDelegate != null) && helper.m_OnOleDropDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for Scroll. Adding the same delegate twice means remove_Scroll must be
        /// called twice.
        /// </summary>
        public event EDisplay_ScrollEventHandler Scroll { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_ScrollDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first sink whose m_ScrollDelegate equals value. A Scroll handler added
        // twice needs this call twice.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: Scroll handler s added twice and Click handler c added once give
                    // [s, s, c]. The first remove_Scroll(s) removes index 0 with count 3, the
                    // second removes the new index 0 with count 2, and c keeps the connection
                    // point.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_ScrollDelegate != null) && helper.m_ScrollDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for Activate, separate from Deactivate. Each has its own delegate field
        /// and its own remove_ method.
        /// </summary>
        public event EDisplay_ActivateEventHandler Activate { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_ActivateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one Activate sink matching value. Deactivate sinks are separate and unaffected.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_ActivateDelegate != null) && helper.m_ActivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Example: with helpers [Activate a, Scroll s], this Unadvise uses
                                // a's cookie. Count was 2, so s remains and the connection point
                                // is kept.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink holding value in m_DeactivateDelegate. It stays registered until
        /// remove_Deactivate is given an equal delegate.
        /// </summary>
        public event EDisplay_DeactivateEventHandler Deactivate { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_DeactivateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first Deactivate sink equal to value. Runs under the instance lock, like
        // every add_ and remove_ here.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: a remove_Deactivate after Dispose finds the list null and does
                    // nothing.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_DeactivateDelegate != null) && helper.m_DeactivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for DataUpdate on its own sink and cookie. It keeps the shared connection
        /// point alive while listed.
        /// </summary>
        public event EDisplay_DataUpdateEventHandler DataUpdate { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_DataUpdateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one DataUpdate sink matching value. The connection point stays held while any
        // other sink is listed.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: with the list [DataUpdate d1, DataUpdate d2, DataUpdate
                            // d1], remove_DataUpdate(d2) removes index 1, and the two d1 helpers
                            // now sit at indexes 0 and 1 with their cookies unchanged.
                            if ((helper.m_DataUpdateDelegate != null) && helper.m_DataUpdateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for SelectionChange. The helper's only populated delegate field is
        /// m_SelectionChangeDelegate.
        /// </summary>
        public event EDisplay_SelectionChangeEventHandler SelectionChange { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_SelectionChangeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first SelectionChange sink equal to value. An unknown handler is ignored
        // without error.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // A value that matches nothing returns silently, so a caller cannot
                            // tell from this accessor whether a SelectionChange handler was
                            // removed.
                            if ((helper.m_SelectionChangeDelegate != null) && helper.m_SelectionChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Advises a sink carrying value in m_SizeDelegate. A null value still advises and lists a
        /// sink.
        /// </summary>
        public event EDisplay_SizeEventHandler Size { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_SizeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one Size sink matching value, using the cookie Advise returned for it.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: with Size handlers z1 and z2 listed, count is 2, and removing z1
                    // keeps the connection point. A later remove_Size(z2) reads count 1 and
                    // releases it.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_SizeDelegate != null) && helper.m_SizeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for Terminate. Like every add_ here, it serializes with other
        /// registrations on this instance's lock.
        /// </summary>
        public event EDisplay_TerminateEventHandler Terminate { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_TerminateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first Terminate sink equal to value. If it was the last listed sink, both
        // fields return to null.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_TerminateDelegate != null) && helper.m_TerminateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // If Unadvise throws for this Terminate helper, the caller sees
                                // the exception, the helper is already gone from the list, and the
                                // finally below still releases the lock.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for ToolTipText, kept apart from ConnectionPointToolTipText. It is matched
        /// only by remove_ToolTipText.
        /// </summary>
        public event EDisplay_ToolTipTextEventHandler ToolTipText { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_ToolTipTextDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one ToolTipText sink. ConnectionPointToolTipText sinks use another field and are
        // not matched.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // Example: with the list [ConnectionPointToolTipText t, ToolTipText t],
                    // remove_ToolTipText(t) finds the ToolTipText field at index 0 null and
                    // removes index 1. Count was 2, so the other helper keeps the connection
                    // point.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_ToolTipTextDelegate != null) && helper.m_ToolTipTextDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for TimeRangeChange. This slot and TimeRangeChangeUTC are independent, so
        /// a handler wanted for both must be added through both.
        /// </summary>
        public event EDisplay_TimeRangeChangeEventHandler TimeRangeChange { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_TimeRangeChangeDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Unregisters the first TimeRangeChange sink matching value. TimeRangeChangeUTC sinks stay
        // advised.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: r added to both TimeRangeChange and TimeRangeChangeUTC
                            // gives two helpers. remove_TimeRangeChange(r) removes only the first,
                            // with count 2, so nothing is released.
                            if ((helper.m_TimeRangeChangeDelegate != null) && helper.m_TimeRangeChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Registers value for TimeRangeChangeUTC on its own sink. Removing a TimeRangeChange handler
        /// leaves this registration in place.
        /// </summary>
        public event EDisplay_TimeRangeChangeUTCEventHandler TimeRangeChangeUTC { add
        {
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
                int num;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new EDisplay_SinkHelper();
                num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_TimeRangeChangeUTCDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        // Removes one TimeRangeChangeUTC sink equal to value. It is independent of TimeRangeChange
        // registrations of the same handler.
        remove
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: if this TimeRangeChangeUTC helper is the only one listed,
                            // count is 1 and a match releases the connection point. The next add_
                            // of any event then runs Init.
                            if ((helper.m_TimeRangeChangeUTCDelegate != null) && helper.m_TimeRangeChangeUTCDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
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
        /// Unadvises every listed sink, releases the connection point and suppresses finalization.
        /// Both fields return to null, as after the last remove_ call.
        /// </summary>
        public void Dispose()
        {
            bool lockTaken = false;
            try
            {
                // Dispose takes the same lock as the accessors, so it cannot run while a
                // registration or removal is halfway done.
                Monitor.Enter(this, ref lockTaken);
                // When nothing is held, as on a provider that has no handlers or was already
                // disposed, this block is skipped, so a second Dispose call changes nothing here.
                if (this.m_ConnectionPoint != null)
                {
                    // The inner try makes the release below happen even if one Unadvise throws
                    // partway through the loop. The remaining helpers are then not unadvised, and
                    // the exception leaves Dispose.
                    try
                    {
                        // Checked separately because Init assigns the two fields one after the
                        // other.
                        if (this.m_aEventSinkHelpers != null)
                        {
                            // Helpers are unadvised in the order they were added. Unadvise does
                            // not change the list, so the enumeration is not disturbed.
                            foreach (EDisplay_SinkHelper helper in this.m_aEventSinkHelpers)
                            {
                                // The helpers stay in the list during the loop and are dropped
                                // together when the field is nulled below. Their delegate fields
                                // are left as they are.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            }
                        }
                    }
                    finally
                    {
                        if (Marshal.IsComObject(this.m_ConnectionPoint)) Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        // Clearing both fields lets the provider start over: a later add_ runs
                        // Init again if the container is still reachable through the weak
                        // reference.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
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
            // Runs after the lock is released, on every path that does not throw, including when
            // nothing was held.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Looks up the connection point for the display's event interface on the container and
        /// starts an empty helper list. It is called only from add_ methods, under the lock, and
        /// only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            // The container is reached through the weak reference. If it has been collected,
            // Target is null and the FindConnectionPoint call throws NullReferenceException, so
            // the add_ call fails before any sink is advised. If the container has no connection
            // point for this interface, the failing HRESULT surfaces as a COMException.
            IConnectionPoint point = null;
            // The event interface ID, given as 16 bytes in the order Guid(byte[]) reads them. The
            // array must hold exactly 16 bytes or the constructor throws ArgumentException. Any
            // other value selects a different interface.
            Guid guid = new Guid(new byte[] { 
                0x51, 0x98, 0xae, 11, 0xb3, 0x91, 0xd0, 0x11, 0x83, 0xd1, 0, 170, 0, 0x3a, 0x6d, 200
             });
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out point);
            // Neither field changes if FindConnectionPoint throws, so the next add_ call simply
            // runs Init again.
            this.m_ConnectionPoint = (IConnectionPoint)point;
            // A new list on every Init. Init runs only after the previous list was dropped
            // together with the connection point, so no helper is lost here.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Held weakly so this provider does not keep the display object alive. Init reads it each
        /// time a connection point has to be looked up.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        // Fields
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Together with m_aEventSinkHelpers, either both are null or both are set. Both are read
        /// and written only while this instance is locked. The list holds one entry per successful
        /// Advise, each with its cookie and exactly one delegate.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// A_1 must implement IConnectionPointContainer, or the cast throws InvalidCastException. A
        /// null A_1 passes the cast and leaves the weak reference empty, so the first add_ call
        /// then fails in Init. Nothing is advised here; the connection point is looked up on the
        /// first add_ call.
        /// </summary>
        public EDisplay_EventProvider(object A_1)
        {
            // With trackResurrection false, this is a short weak reference. It is cleared as soon
            // as the container becomes unreachable, before any finalizer runs.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
        }
    }
}
