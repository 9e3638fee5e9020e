/*
 * Bridges COM connection-point events of IMipParameterEvents to .NET delegates. Each add_ call
 * creates a new sink helper, advises it on the connection point and keeps it in a list with its
 * cookie. Each remove_ call finds the first helper holding an equal delegate and unadvises it;
 * when that was the last helper, the connection point is released so the next add starts over
 * through Init. Every add and remove locks on the provider instance, so the list, the cookies and
 * the connection point change together.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Threading;

    internal sealed partial class IMipParameterEvents_EventProvider : IMipParameterEvents_Event, IDisposable
    {
        /// <summary>
        /// One helper per added handler; null before the first add and again after the last helper
        /// is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init; a null value is the cue each add uses to run Init.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Set once by the constructor; Init asks it again each time the connection point has been
        /// dropped.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Runs lazily on the first add. It finds the connection point for IMipParameterEvents and
        /// starts an empty helper list.
        /// </summary>
        private void Init()
        {
            // The interface GUID selects which connection point the container hands back.
            Guid iid = typeof(IMipParameterEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call gets its own helper and cookie, so adding the same delegate twice advises
        /// twice, and each remove drops only one of them.
        /// </summary>
        public void add_Disconnect(IMipParameterEvents_DisconnectEventHandler handler)
        {
            // The remove methods take the same lock, so Init and list changes don't interleave
            // with them.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IMipParameterEvents_SinkHelper sinkHelper = new IMipParameterEvents_SinkHelper();
                // Advise runs before the delegate is stored and the helper is listed; if it
                // throws, the helper is dropped and the list stays as it was, and an event
                // arriving in between finds a null delegate, which the helper skips.
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_DisconnectDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Disconnect; the helper carries only an OnInfoChanged handler, so its
        /// other two events do nothing.
        /// </summary>
        public void add_OnInfoChanged(IMipParameterEvents_OnInfoChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IMipParameterEvents_SinkHelper sinkHelper = new IMipParameterEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_OnInfoChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps again; the helper carries only an OnValueChanged handler.
        /// </summary>
        public void add_OnValueChanged(IMipParameterEvents_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IMipParameterEvents_SinkHelper sinkHelper = new IMipParameterEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object isn't a connection-point container;
        /// no connection point is looked up until the first add.
        /// </summary>
        public IMipParameterEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the finalizer's cleanup at once, then suppresses the later call the GC would make.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first helper whose Disconnect delegate equals the handler is removed; delegate
        /// equality compares target and method, so a new delegate for the same method matches.
        /// </summary>
        public void remove_Disconnect(IMipParameterEvents_DisconnectEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Count is read once before the loop; a null list (nothing added, or the last helper
                // removed) counts as empty. The loop breaks right after RemoveAt, so the stale count
                // never indexes the shrunk list. If nothing matches, nothing changes.
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMipParameterEvents_SinkHelper helper = (IMipParameterEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_DisconnectDelegate != null) && helper.m_DisconnectDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the size before removal, so count 1 means the list is now
                        // empty. Example: with two helpers, removing one gives count 2 > 1 and
                        // breaks, keeping the connection point; removing the last gives count 1,
                        // which releases it.
                        if (count > 1)
                        {
                            break;
                        }
                        // Drops the runtime wrapper's reference, and nulling both fields lets the
                        // next add run Init again.
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_Disconnect, matching on the OnInfoChanged delegate; helpers added for
        /// other events never match because that field is null in them.
        /// </summary>
        public void remove_OnInfoChanged(IMipParameterEvents_OnInfoChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMipParameterEvents_SinkHelper helper = (IMipParameterEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnInfoChangedDelegate != null) && helper.m_OnInfoChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count > 1)
                        {
                            break;
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_Disconnect, matching on the OnValueChanged delegate.
        /// </summary>
        public void remove_OnValueChanged(IMipParameterEvents_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMipParameterEvents_SinkHelper helper = (IMipParameterEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((helper.m_OnValueChangedDelegate != null) && helper.m_OnValueChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count > 1)
                        {
                            break;
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
