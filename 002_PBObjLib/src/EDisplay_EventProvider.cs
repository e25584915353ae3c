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
        public void add_AfterAttachmentAdded(EDisplay_AfterAttachmentAddedEventHandler A_1)
        {
            // lockTaken becomes true only once Monitor.Enter actually holds the lock. The finally
            // block therefore never calls Exit on a lock this call did not take, even if Enter is
            // interrupted.
            bool lockTaken = false;
            try
            {
                EDisplay_SinkHelper helper;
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
                    this.Init();
                }
                // A fresh helper for every registration; helpers are never shared between handlers
                // or events.
                helper = new EDisplay_SinkHelper();
                num = 0;
                // If Advise throws, the helper is never listed and the exception leaves through
                // the finally, so the list holds only sinks that were advised.
                this.m_ConnectionPoint.Advise(helper, out num);
                // Stored so the matching remove_ method can hand the same cookie back to Unadvise.
                helper.m_dwCookie = num;
                // Between Advise and this line, the advised helper holds no delegate for this
                // event. Only this one delegate field is set, and it is the field
                // remove_AfterAttachmentAdded searches on.
                helper.m_AfterAttachmentAddedDelegate = A_1;
                // Listed only after Advise succeeded, so every entry carries a cookie the
                // connection point issued.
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

        /// <summary>
        /// Same steps as add_AfterAttachmentAdded, but the handler goes into
        /// m_AfterAttachmentDeletedDelegate. Only remove_AfterAttachmentDeleted searches that
        /// field, so only it can unregister this sink.
        /// </summary>
        public void add_AfterAttachmentDeleted(EDisplay_AfterAttachmentDeletedEventHandler A_1)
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
                helper.m_AfterAttachmentDeletedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for AfterConnectionBroken on its own sink and cookie. This is the first
        /// add_ of any kind that triggers Init when no connection point is held.
        /// </summary>
        public void add_AfterConnectionBroken(EDisplay_AfterConnectionBrokenEventHandler A_1)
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
                helper.m_AfterConnectionBrokenDelegate = A_1;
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

        /// <summary>
        /// Advises a sink carrying A_1 in m_AfterConnectionMadeDelegate. Adding the same delegate
        /// again advises a second sink rather than reusing the first one.
        /// </summary>
        public void add_AfterConnectionMade(EDisplay_AfterConnectionMadeEventHandler A_1)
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
                helper.m_AfterConnectionMadeDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for AfterConnectionPointAdded. The lock is held across Advise, so the
        /// helper is listed before any other add_ or remove_ on this instance can run.
        /// </summary>
        public void add_AfterConnectionPointAdded(EDisplay_AfterConnectionPointAddedEventHandler A_1)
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
                helper.m_AfterConnectionPointAddedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for AfterConnectionPointDeleted. A throw from Init or Advise leaves the
        /// list without a new entry.
        /// </summary>
        public void add_AfterConnectionPointDeleted(EDisplay_AfterConnectionPointDeletedEventHandler A_1)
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
                helper.m_AfterConnectionPointDeletedDelegate = A_1;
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

        /// <summary>
        /// Advises a sink holding A_1 in m_AfterConnectionPointNameChangedDelegate. Pair it with
        /// remove_AfterConnectionPointNameChanged, given an equal delegate.
        /// </summary>
        public void add_AfterConnectionPointNameChanged(EDisplay_AfterConnectionPointNameChangedEventHandler A_1)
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
                helper.m_AfterConnectionPointNameChangedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for AfterDirectionChange. A sink added here is separate from one added
        /// through add_BeforeDirectionChange, even for the same handler object.
        /// </summary>
        public void add_AfterDirectionChange(EDisplay_AfterDirectionChangeEventHandler A_1)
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
                helper.m_AfterDirectionChangeDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for AfterSave on a new sink. Each registration keeps the connection point
        /// alive until its matching remove_ call.
        /// </summary>
        public void add_AfterSave(EDisplay_AfterSaveEventHandler A_1)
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
                helper.m_AfterSaveDelegate = A_1;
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

        /// <summary>
        /// Advises a sink carrying A_1 in m_AfterSymbolAddedDelegate. Its cookie is kept on the
        /// helper for the later Unadvise.
        /// </summary>
        public void add_AfterSymbolAdded(EDisplay_AfterSymbolAddedEventHandler A_1)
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
                helper.m_AfterSymbolAddedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for AfterSymbolAttached. The only delegate field set on the helper is
        /// m_AfterSymbolAttachedDelegate.
        /// </summary>
        public void add_AfterSymbolAttached(EDisplay_AfterSymbolAttachedEventHandler A_1)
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
                helper.m_AfterSymbolAttachedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for AfterSymbolDetached. Two calls with the same A_1 produce two sinks and
        /// need two matching removals.
        /// </summary>
        public void add_AfterSymbolDetached(EDisplay_AfterSymbolDetachedEventHandler A_1)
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
                helper.m_AfterSymbolDetachedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeAttachmentAdded, kept apart from the AfterAttachmentAdded
        /// registrations. Only remove_BeforeAttachmentAdded matches it.
        /// </summary>
        public void add_BeforeAttachmentAdded(EDisplay_BeforeAttachmentAddedEventHandler A_1)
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
                helper.m_BeforeAttachmentAddedDelegate = A_1;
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

        /// <summary>
        /// Advises a sink holding A_1 in m_BeforeAttachmentDeletedDelegate. A null A_1 is advised
        /// but can never be matched for removal.
        /// </summary>
        public void add_BeforeAttachmentDeleted(EDisplay_BeforeAttachmentDeletedEventHandler A_1)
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
                helper.m_BeforeAttachmentDeletedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeClose. The connection point is looked up lazily here if no other
        /// handler is currently registered.
        /// </summary>
        public void add_BeforeClose(EDisplay_BeforeCloseEventHandler A_1)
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
                helper.m_BeforeCloseDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeConnection, a slot separate from BeforeConnectionMade and
        /// BeforeConnectionBroken. Each has its own delegate field and remove_ method.
        /// </summary>
        public void add_BeforeConnection(EDisplay_BeforeConnectionEventHandler A_1)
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
                helper.m_BeforeConnectionDelegate = A_1;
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

        /// <summary>
        /// Advises a sink carrying A_1 in m_BeforeConnectionBrokenDelegate. It is unregistered only
        /// through remove_BeforeConnectionBroken.
        /// </summary>
        public void add_BeforeConnectionBroken(EDisplay_BeforeConnectionBrokenEventHandler A_1)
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
                helper.m_BeforeConnectionBrokenDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeConnectionMade on its own sink. Its helper is listed only after
        /// Advise has returned a cookie.
        /// </summary>
        public void add_BeforeConnectionMade(EDisplay_BeforeConnectionMadeEventHandler A_1)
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
                helper.m_BeforeConnectionMadeDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeConnectionPointAdded. The registration counts toward keeping the
        /// shared connection point alive.
        /// </summary>
        public void add_BeforeConnectionPointAdded(EDisplay_BeforeConnectionPointAddedEventHandler A_1)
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
                helper.m_BeforeConnectionPointAddedDelegate = A_1;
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

        /// <summary>
        /// Advises a sink holding A_1 in m_BeforeConnectionPointDeletedDelegate. Other delegate
        /// fields on the helper stay null.
        /// </summary>
        public void add_BeforeConnectionPointDeleted(EDisplay_BeforeConnectionPointDeletedEventHandler A_1)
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
                helper.m_BeforeConnectionPointDeletedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeConnectionPointNameChanged. The sink is separate from any
        /// AfterConnectionPointNameChanged sink holding the same method.
        /// </summary>
        public void add_BeforeConnectionPointNameChanged(EDisplay_BeforeConnectionPointNameChangedEventHandler A_1)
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
                helper.m_BeforeConnectionPointNameChangedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeDirectionChange. The helper, its cookie and the list entry are
        /// created together under the lock.
        /// </summary>
        public void add_BeforeDirectionChange(EDisplay_BeforeDirectionChangeEventHandler A_1)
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
                helper.m_BeforeDirectionChangeDelegate = A_1;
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

        /// <summary>
        /// Advises a sink carrying A_1 in m_BeforeDoubleClickDelegate. Adding it again advises
        /// another sink rather than replacing the first.
        /// </summary>
        public void add_BeforeDoubleClick(EDisplay_BeforeDoubleClickEventHandler A_1)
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
                helper.m_BeforeDoubleClickDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforePrint. If the container behind the weak reference is gone, Init
        /// throws and nothing is registered.
        /// </summary>
        public void add_BeforePrint(EDisplay_BeforePrintEventHandler A_1)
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
                helper.m_BeforePrintDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeRightClick on a fresh sink, matched later by
        /// remove_BeforeRightClick on m_BeforeRightClickDelegate.
        /// </summary>
        public void add_BeforeRightClick(EDisplay_BeforeRightClickEventHandler A_1)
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
                helper.m_BeforeRightClickDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeSave, kept apart from AfterSave. Each slot has its own delegate
        /// field and its own removal search.
        /// </summary>
        public void add_BeforeSave(EDisplay_BeforeSaveEventHandler A_1)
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
                helper.m_BeforeSaveDelegate = A_1;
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

        /// <summary>
        /// Advises a sink holding A_1 in m_BeforeSymbolAddedDelegate. Its list entry lasts until an
        /// equal delegate is passed to remove_BeforeSymbolAdded.
        /// </summary>
        public void add_BeforeSymbolAdded(EDisplay_BeforeSymbolAddedEventHandler A_1)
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
                helper.m_BeforeSymbolAddedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeSymbolAttached. A failure in Advise leaves the list and the
        /// connection point as they were after Init.
        /// </summary>
        public void add_BeforeSymbolAttached(EDisplay_BeforeSymbolAttachedEventHandler A_1)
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
                helper.m_BeforeSymbolAttachedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for BeforeSymbolDelete. The matching removal is remove_BeforeSymbolDelete,
        /// which searches m_BeforeSymbolDeleteDelegate.
        /// </summary>
        public void add_BeforeSymbolDelete(EDisplay_BeforeSymbolDeleteEventHandler A_1)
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
                helper.m_BeforeSymbolDeleteDelegate = A_1;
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

        /// <summary>
        /// Advises a sink carrying A_1 in m_BeforeSymbolDetachedDelegate. Each call costs one
        /// Advise and one list entry.
        /// </summary>
        public void add_BeforeSymbolDetached(EDisplay_BeforeSymbolDetachedEventHandler A_1)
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
                helper.m_BeforeSymbolDetachedDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for Click on a new sink. The sink is separate from BeforeDoubleClick and
        /// BeforeRightClick registrations of the same handler object.
        /// </summary>
        public void add_Click(EDisplay_ClickEventHandler A_1)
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
                helper.m_ClickDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for ConnectionFailed. Its helper keeps the cookie needed by
        /// remove_ConnectionFailed.
        /// </summary>
        public void add_ConnectionFailed(EDisplay_ConnectionFailedEventHandler A_1)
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
                helper.m_ConnectionFailedDelegate = A_1;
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

        /// <summary>
        /// Advises a sink holding A_1 in m_ConnectionPointCursorDelegate. Matching on removal uses
        /// delegate equality, not reference identity.
        /// </summary>
        public void add_ConnectionPointCursor(EDisplay_ConnectionPointCursorEventHandler A_1)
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
                helper.m_ConnectionPointCursorDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for ConnectionPointToolTipText, a slot separate from ToolTipText. Each is
        /// unregistered only by its own remove_ method.
        /// </summary>
        public void add_ConnectionPointToolTipText(EDisplay_ConnectionPointToolTipTextEventHandler A_1)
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
                helper.m_ConnectionPointToolTipTextDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for Open. When this is the first handler, Init runs first and the
        /// connection point is found before the sink is advised.
        /// </summary>
        public void add_Open(EDisplay_OpenEventHandler A_1)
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
                helper.m_OpenDelegate = A_1;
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

        /// <summary>
        /// Advises a sink carrying A_1 in m_OnOleDropDelegate. The list entry is added only after
        /// Advise succeeds.
        /// </summary>
        public void add_OnOleDrop(EDisplay_OnOleDropEventHandler A_1)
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
                helper.m_OnOleDropDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for Scroll. Adding the same delegate twice means remove_Scroll must be
        /// called twice.
        /// </summary>
        public void add_Scroll(EDisplay_ScrollEventHandler A_1)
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
                helper.m_ScrollDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for Activate, separate from Deactivate. Each has its own delegate field
        /// and its own remove_ method.
        /// </summary>
        public void add_Activate(EDisplay_ActivateEventHandler A_1)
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
                helper.m_ActivateDelegate = A_1;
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

        /// <summary>
        /// Advises a sink holding A_1 in m_DeactivateDelegate. It stays registered until
        /// remove_Deactivate is given an equal delegate.
        /// </summary>
        public void add_Deactivate(EDisplay_DeactivateEventHandler A_1)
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
                helper.m_DeactivateDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for DataUpdate on its own sink and cookie. It keeps the shared connection
        /// point alive while listed.
        /// </summary>
        public void add_DataUpdate(EDisplay_DataUpdateEventHandler A_1)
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
                helper.m_DataUpdateDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for SelectionChange. The helper's only populated delegate field is
        /// m_SelectionChangeDelegate.
        /// </summary>
        public void add_SelectionChange(EDisplay_SelectionChangeEventHandler A_1)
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
                helper.m_SelectionChangeDelegate = A_1;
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

        /// <summary>
        /// Advises a sink carrying A_1 in m_SizeDelegate. A null A_1 still advises and lists a
        /// sink.
        /// </summary>
        public void add_Size(EDisplay_SizeEventHandler A_1)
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
                helper.m_SizeDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for Terminate. Like every add_ here, it serializes with other
        /// registrations on this instance's lock.
        /// </summary>
        public void add_Terminate(EDisplay_TerminateEventHandler A_1)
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
                helper.m_TerminateDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for ToolTipText, kept apart from ConnectionPointToolTipText. It is matched
        /// only by remove_ToolTipText.
        /// </summary>
        public void add_ToolTipText(EDisplay_ToolTipTextEventHandler A_1)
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
                helper.m_ToolTipTextDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for TimeRangeChange. This slot and TimeRangeChangeUTC are independent, so
        /// a handler wanted for both must be added through both.
        /// </summary>
        public void add_TimeRangeChange(EDisplay_TimeRangeChangeEventHandler A_1)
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
                helper.m_TimeRangeChangeDelegate = A_1;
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

        /// <summary>
        /// Registers A_1 for TimeRangeChangeUTC on its own sink. Removing a TimeRangeChange handler
        /// leaves this registration in place.
        /// </summary>
        public void add_TimeRangeChangeUTC(EDisplay_TimeRangeChangeUTCEventHandler A_1)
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
                helper.m_TimeRangeChangeUTCDelegate = A_1;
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

        /// <summary>
        /// Only suppresses finalization. Advised sinks and the connection point stay as they are;
        /// only the remove_ methods unadvise sinks and release the connection point.
        /// </summary>
        public void Dispose()
        {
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
        /// Unadvises the first sink whose AfterAttachmentAdded delegate equals A_1. A handler that
        /// is not found, or a null A_1, leaves everything unchanged and raises no error. If this
        /// was the last listed sink of any event, the connection point is released as well.
        /// </summary>
        public void remove_AfterAttachmentAdded(EDisplay_AfterAttachmentAddedEventHandler A_1)
        {
            bool lockTaken = false;
            try
            {
                int count;
                int index;
                EDisplay_SinkHelper helper;
                Monitor.Enter(this, ref lockTaken);
                // The list is null before the first add_ call and again after the last handler is
                // removed. A remove_ call in either state does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Taken once, before any removal, and used both as the loop bound and for the
                    // last-helper test below.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    // An empty list is possible when Init ran but Advise then threw. This test
                    // keeps the do-while body from reading index 0 of an empty list.
                    if (0 < count)
                    {
                        do
                        {
                            // Every entry was added by an add_ method as an EDisplay_SinkHelper,
                            // so this cast holds for every element.
                            helper = (EDisplay_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate Equals compares target and method, and for multicast
                            // delegates the whole invocation list. A newly built delegate for the
                            // same method on the same object therefore matches. A null A_1 never
                            // matches. Helpers added for other events have this field null and are
                            // skipped.
                            if ((helper.m_AfterAttachmentAddedDelegate != null) && helper.m_AfterAttachmentAddedDelegate.Equals(A_1))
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
                                    // it until garbage collection.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unadvises the first sink whose AfterAttachmentDeleted delegate equals A_1. Sinks for
        /// AfterAttachmentAdded are never touched, even when they hold the same handler.
        /// </summary>
        public void remove_AfterAttachmentDeleted(EDisplay_AfterAttachmentDeletedEventHandler A_1)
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
                            if ((helper.m_AfterAttachmentDeletedDelegate != null) && helper.m_AfterAttachmentDeletedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters one AfterConnectionBroken sink matching A_1. If none matches, nothing
        /// changes and no error is raised.
        /// </summary>
        public void remove_AfterConnectionBroken(EDisplay_AfterConnectionBrokenEventHandler A_1)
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
                            if ((helper.m_AfterConnectionBrokenDelegate != null) && helper.m_AfterConnectionBrokenDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes the first AfterConnectionMade sink equal to A_1. If it was the last listed sink
        /// of any event, the connection point is released and both fields are cleared.
        /// </summary>
        public void remove_AfterConnectionMade(EDisplay_AfterConnectionMadeEventHandler A_1)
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
                            if ((helper.m_AfterConnectionMadeDelegate != null) && helper.m_AfterConnectionMadeDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters one AfterConnectionPointAdded sink. Called after every handler is already
        /// gone, it finds a null list and returns.
        /// </summary>
        public void remove_AfterConnectionPointAdded(EDisplay_AfterConnectionPointAddedEventHandler A_1)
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
                            if ((helper.m_AfterConnectionPointAddedDelegate != null) && helper.m_AfterConnectionPointAddedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes the first sink whose m_AfterConnectionPointDeletedDelegate equals A_1. Later
        /// duplicates of the same handler stay advised.
        /// </summary>
        public void remove_AfterConnectionPointDeleted(EDisplay_AfterConnectionPointDeletedEventHandler A_1)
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
                            if ((helper.m_AfterConnectionPointDeletedDelegate != null) && helper.m_AfterConnectionPointDeletedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters one AfterConnectionPointNameChanged sink matching A_1, using the cookie
        /// Advise returned when it was added.
        /// </summary>
        public void remove_AfterConnectionPointNameChanged(EDisplay_AfterConnectionPointNameChangedEventHandler A_1)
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
                            if ((helper.m_AfterConnectionPointNameChangedDelegate != null) && helper.m_AfterConnectionPointNameChangedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one AfterDirectionChange sink. A sink added through add_BeforeDirectionChange is
        /// not matched here.
        /// </summary>
        public void remove_AfterDirectionChange(EDisplay_AfterDirectionChangeEventHandler A_1)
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
                            if ((helper.m_AfterDirectionChangeDelegate != null) && helper.m_AfterDirectionChangeDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first AfterSave sink equal to A_1. The connection point is kept while
        /// any other sink remains listed.
        /// </summary>
        public void remove_AfterSave(EDisplay_AfterSaveEventHandler A_1)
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
                            if ((helper.m_AfterSaveDelegate != null) && helper.m_AfterSaveDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one AfterSymbolAdded sink matching A_1. A null A_1 matches nothing, so the call
        /// leaves every sink in place.
        /// </summary>
        public void remove_AfterSymbolAdded(EDisplay_AfterSymbolAddedEventHandler A_1)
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
                            if ((helper.m_AfterSymbolAddedDelegate != null) && helper.m_AfterSymbolAddedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first sink whose m_AfterSymbolAttachedDelegate equals A_1, then stops
        /// searching.
        /// </summary>
        public void remove_AfterSymbolAttached(EDisplay_AfterSymbolAttachedEventHandler A_1)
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
                            if ((helper.m_AfterSymbolAttachedDelegate != null) && helper.m_AfterSymbolAttachedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one AfterSymbolDetached sink. When it was the only listed sink, the next add_ of
        /// any event runs Init again.
        /// </summary>
        public void remove_AfterSymbolDetached(EDisplay_AfterSymbolDetachedEventHandler A_1)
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
                            if ((helper.m_AfterSymbolDetachedDelegate != null) && helper.m_AfterSymbolDetachedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first BeforeAttachmentAdded sink equal to A_1. AfterAttachmentAdded
        /// sinks are left alone.
        /// </summary>
        public void remove_BeforeAttachmentAdded(EDisplay_BeforeAttachmentAddedEventHandler A_1)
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
                            if ((helper.m_BeforeAttachmentAddedDelegate != null) && helper.m_BeforeAttachmentAddedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforeAttachmentDeleted sink matching A_1. Runs under the same lock as the
        /// add_ methods.
        /// </summary>
        public void remove_BeforeAttachmentDeleted(EDisplay_BeforeAttachmentDeletedEventHandler A_1)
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
                            if ((helper.m_BeforeAttachmentDeletedDelegate != null) && helper.m_BeforeAttachmentDeletedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first BeforeClose sink equal to A_1. If it was the last listed sink, the
        /// connection point is released here.
        /// </summary>
        public void remove_BeforeClose(EDisplay_BeforeCloseEventHandler A_1)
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
                            if ((helper.m_BeforeCloseDelegate != null) && helper.m_BeforeCloseDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforeConnection sink. It does not match sinks added for
        /// BeforeConnectionMade or BeforeConnectionBroken.
        /// </summary>
        public void remove_BeforeConnection(EDisplay_BeforeConnectionEventHandler A_1)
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
                            if ((helper.m_BeforeConnectionDelegate != null) && helper.m_BeforeConnectionDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first sink whose m_BeforeConnectionBrokenDelegate equals A_1. An unknown
        /// handler leaves everything unchanged.
        /// </summary>
        public void remove_BeforeConnectionBroken(EDisplay_BeforeConnectionBrokenEventHandler A_1)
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
                            if ((helper.m_BeforeConnectionBrokenDelegate != null) && helper.m_BeforeConnectionBrokenDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforeConnectionMade sink matching A_1, using the cookie stored on its
        /// helper.
        /// </summary>
        public void remove_BeforeConnectionMade(EDisplay_BeforeConnectionMadeEventHandler A_1)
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
                            if ((helper.m_BeforeConnectionMadeDelegate != null) && helper.m_BeforeConnectionMadeDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first BeforeConnectionPointAdded sink equal to A_1. Later duplicates
        /// need further calls.
        /// </summary>
        public void remove_BeforeConnectionPointAdded(EDisplay_BeforeConnectionPointAddedEventHandler A_1)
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
                            if ((helper.m_BeforeConnectionPointAddedDelegate != null) && helper.m_BeforeConnectionPointAddedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforeConnectionPointDeleted sink. If the list is null because all handlers
        /// are gone, this returns at once.
        /// </summary>
        public void remove_BeforeConnectionPointDeleted(EDisplay_BeforeConnectionPointDeletedEventHandler A_1)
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
                            if ((helper.m_BeforeConnectionPointDeletedDelegate != null) && helper.m_BeforeConnectionPointDeletedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first BeforeConnectionPointNameChanged sink matching A_1.
        /// AfterConnectionPointNameChanged sinks are not searched.
        /// </summary>
        public void remove_BeforeConnectionPointNameChanged(EDisplay_BeforeConnectionPointNameChangedEventHandler A_1)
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
                            if ((helper.m_BeforeConnectionPointNameChangedDelegate != null) && helper.m_BeforeConnectionPointNameChangedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforeDirectionChange sink equal to A_1. The connection point is released
        /// only when no sink of any event remains.
        /// </summary>
        public void remove_BeforeDirectionChange(EDisplay_BeforeDirectionChangeEventHandler A_1)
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
                            if ((helper.m_BeforeDirectionChangeDelegate != null) && helper.m_BeforeDirectionChangeDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first sink whose m_BeforeDoubleClickDelegate equals A_1. Click sinks are
        /// separate and stay advised.
        /// </summary>
        public void remove_BeforeDoubleClick(EDisplay_BeforeDoubleClickEventHandler A_1)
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
                            if ((helper.m_BeforeDoubleClickDelegate != null) && helper.m_BeforeDoubleClickDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforePrint sink matching A_1. A delegate for the same method on a different
        /// object does not match.
        /// </summary>
        public void remove_BeforePrint(EDisplay_BeforePrintEventHandler A_1)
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
                            if ((helper.m_BeforePrintDelegate != null) && helper.m_BeforePrintDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first BeforeRightClick sink equal to A_1, then leaves the loop.
        /// </summary>
        public void remove_BeforeRightClick(EDisplay_BeforeRightClickEventHandler A_1)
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
                            if ((helper.m_BeforeRightClickDelegate != null) && helper.m_BeforeRightClickDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforeSave sink. AfterSave registrations of the same handler are unaffected.
        /// </summary>
        public void remove_BeforeSave(EDisplay_BeforeSaveEventHandler A_1)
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
                            if ((helper.m_BeforeSaveDelegate != null) && helper.m_BeforeSaveDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first BeforeSymbolAdded sink matching A_1. If it was the last sink, both
        /// fields are cleared together.
        /// </summary>
        public void remove_BeforeSymbolAdded(EDisplay_BeforeSymbolAddedEventHandler A_1)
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
                            if ((helper.m_BeforeSymbolAddedDelegate != null) && helper.m_BeforeSymbolAddedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforeSymbolAttached sink equal to A_1. A handler that was never added is
        /// ignored.
        /// </summary>
        public void remove_BeforeSymbolAttached(EDisplay_BeforeSymbolAttachedEventHandler A_1)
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
                            if ((helper.m_BeforeSymbolAttachedDelegate != null) && helper.m_BeforeSymbolAttachedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first sink whose m_BeforeSymbolDeleteDelegate equals A_1, using that
        /// sink's own cookie.
        /// </summary>
        public void remove_BeforeSymbolDelete(EDisplay_BeforeSymbolDeleteEventHandler A_1)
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
                            if ((helper.m_BeforeSymbolDeleteDelegate != null) && helper.m_BeforeSymbolDeleteDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one BeforeSymbolDetached sink matching A_1. Any duplicate registrations remain
        /// advised.
        /// </summary>
        public void remove_BeforeSymbolDetached(EDisplay_BeforeSymbolDetachedEventHandler A_1)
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
                            if ((helper.m_BeforeSymbolDetachedDelegate != null) && helper.m_BeforeSymbolDetachedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first Click sink equal to A_1. BeforeDoubleClick and BeforeRightClick
        /// sinks are not searched.
        /// </summary>
        public void remove_Click(EDisplay_ClickEventHandler A_1)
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
                            if ((helper.m_ClickDelegate != null) && helper.m_ClickDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one ConnectionFailed sink matching A_1. When it was the last listed sink, the
        /// connection point is released.
        /// </summary>
        public void remove_ConnectionFailed(EDisplay_ConnectionFailedEventHandler A_1)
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
                            if ((helper.m_ConnectionFailedDelegate != null) && helper.m_ConnectionFailedDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first ConnectionPointCursor sink equal to A_1. A null A_1 leaves the
        /// list unchanged.
        /// </summary>
        public void remove_ConnectionPointCursor(EDisplay_ConnectionPointCursorEventHandler A_1)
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
                            if ((helper.m_ConnectionPointCursorDelegate != null) && helper.m_ConnectionPointCursorDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one ConnectionPointToolTipText sink. ToolTipText sinks stay advised, since they
        /// use a different delegate field.
        /// </summary>
        public void remove_ConnectionPointToolTipText(EDisplay_ConnectionPointToolTipTextEventHandler A_1)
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
                            if ((helper.m_ConnectionPointToolTipTextDelegate != null) && helper.m_ConnectionPointToolTipTextDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first Open sink matching A_1. If no handler remains afterwards, the next
        /// add_ looks up the connection point again.
        /// </summary>
        public void remove_Open(EDisplay_OpenEventHandler A_1)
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
                            if ((helper.m_OpenDelegate != null) && helper.m_OpenDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one OnOleDrop sink equal to A_1, stopping at the first match.
        /// </summary>
        public void remove_OnOleDrop(EDisplay_OnOleDropEventHandler A_1)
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
                            if ((helper.m_OnOleDropDelegate != null) && helper.m_OnOleDropDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first sink whose m_ScrollDelegate equals A_1. A Scroll handler added
        /// twice needs this call twice.
        /// </summary>
        public void remove_Scroll(EDisplay_ScrollEventHandler A_1)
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
                            if ((helper.m_ScrollDelegate != null) && helper.m_ScrollDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one Activate sink matching A_1. Deactivate sinks are separate and unaffected.
        /// </summary>
        public void remove_Activate(EDisplay_ActivateEventHandler A_1)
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
                            if ((helper.m_ActivateDelegate != null) && helper.m_ActivateDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first Deactivate sink equal to A_1. Runs under the instance lock, like
        /// every add_ and remove_ here.
        /// </summary>
        public void remove_Deactivate(EDisplay_DeactivateEventHandler A_1)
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
                            if ((helper.m_DeactivateDelegate != null) && helper.m_DeactivateDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one DataUpdate sink matching A_1. The connection point stays held while any
        /// other sink is listed.
        /// </summary>
        public void remove_DataUpdate(EDisplay_DataUpdateEventHandler A_1)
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
                            if ((helper.m_DataUpdateDelegate != null) && helper.m_DataUpdateDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first SelectionChange sink equal to A_1. An unknown handler is ignored
        /// without error.
        /// </summary>
        public void remove_SelectionChange(EDisplay_SelectionChangeEventHandler A_1)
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
                            if ((helper.m_SelectionChangeDelegate != null) && helper.m_SelectionChangeDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one Size sink matching A_1, using the cookie Advise returned for it.
        /// </summary>
        public void remove_Size(EDisplay_SizeEventHandler A_1)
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
                            if ((helper.m_SizeDelegate != null) && helper.m_SizeDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first Terminate sink equal to A_1. If it was the last listed sink, both
        /// fields return to null.
        /// </summary>
        public void remove_Terminate(EDisplay_TerminateEventHandler A_1)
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
                            if ((helper.m_TerminateDelegate != null) && helper.m_TerminateDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one ToolTipText sink. ConnectionPointToolTipText sinks use another field and are
        /// not matched.
        /// </summary>
        public void remove_ToolTipText(EDisplay_ToolTipTextEventHandler A_1)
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
                            if ((helper.m_ToolTipTextDelegate != null) && helper.m_ToolTipTextDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Unregisters the first TimeRangeChange sink matching A_1. TimeRangeChangeUTC sinks stay
        /// advised.
        /// </summary>
        public void remove_TimeRangeChange(EDisplay_TimeRangeChangeEventHandler A_1)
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
                            if ((helper.m_TimeRangeChangeDelegate != null) && helper.m_TimeRangeChangeDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

        /// <summary>
        /// Removes one TimeRangeChangeUTC sink equal to A_1. It is independent of TimeRangeChange
        /// registrations of the same handler.
        /// </summary>
        public void remove_TimeRangeChangeUTC(EDisplay_TimeRangeChangeUTCEventHandler A_1)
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
                            if ((helper.m_TimeRangeChangeUTCDelegate != null) && helper.m_TimeRangeChangeUTCDelegate.Equals(A_1))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
        }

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
