/*
 * Connects .NET handlers to the COM source's IAnprEvents connection point. Each add call finds the
 * point on first use, creates one IAnprEvents_SinkHelper holding the handler, advises it and keeps
 * it in a list. Each remove call unadvises the first helper whose delegate equals the handler, and
 * releases the point once the last helper is gone. Both event kinds share the one list and point,
 * and every add and remove runs under a lock on the provider.
 */
namespace anpr_sdkLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class IAnprEvents_EventProvider : IAnprEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM source cast in the constructor, kept for every later Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per added handler, in add order; null before the first add and again after
        /// the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point by IAnprEvents's interface id and starts an empty helper
        /// list. It runs again after the last removal released the point.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = typeof(IAnprEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnNpFound(IAnprEvents_OnNpFoundEventHandler handler)
        {
            // Locks on this provider, so concurrent add and remove calls cannot interleave their
            // list and advise steps.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IAnprEvents_SinkHelper helper = new IAnprEvents_SinkHelper();
                // Each handler gets its own sink and cookie; Advise fills m_dwCookie, which remove
                // later passes to Unadvise. If Advise throws, the helper is never added to the
                // list.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                // The delegate is set after Advise, so a callback arriving in between finds it
                // null and the helper drops it.
                helper.m_OnNpFoundDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnNpFound(IAnprEvents_OnNpFoundEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IAnprEvents_SinkHelper helper = (IAnprEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Only the first helper whose delegate equals the handler is removed;
                            // a handler added twice needs two removals, and an unknown handler
                            // changes nothing.
                            if (helper.m_OnNpFoundDelegate != null && helper.m_OnNpFoundDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was read before RemoveAt, so 1 means the list is now
                                // empty: with two helpers the first removal sees 2 and keeps the
                                // point, the second sees 1 and releases it, and the next add runs
                                // Init again.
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
                Monitor.Exit(this);
            }
        }

        public void add_OnRecognition(IAnprEvents_OnRecognitionEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IAnprEvents_SinkHelper helper = new IAnprEvents_SinkHelper();
                // Same flow as add_OnNpFound, but only the OnRecognition delegate is filled in on
                // the new helper.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnRecognitionDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnRecognition(IAnprEvents_OnRecognitionEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IAnprEvents_SinkHelper helper = (IAnprEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Helpers from add_OnNpFound keep this delegate null, are skipped
                            // here, and ignore any OnRecognition call they get.
                            if (helper.m_OnRecognitionDelegate != null && helper.m_OnRecognitionDelegate.Equals(handler))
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// source must implement IConnectionPointContainer, or the cast throws InvalidCastException.
        /// </summary>
        public IAnprEvents_EventProvider(object source)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)source;
        }

        public void Dispose()
        {
            // Finalize is looked up on object, but Invoke dispatches virtually, so the most
            // derived Finalize of this instance runs; SuppressFinalize then keeps the collector
            // from running it a second time.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
