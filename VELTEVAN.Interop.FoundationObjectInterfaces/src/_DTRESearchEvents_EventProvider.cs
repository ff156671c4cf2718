/*
 * Bridges the search events of a COM source to three .NET events, SearchStarted, SearchCompleted
 * and SearchResultFound, over one connection point. All three events share one list of sink
 * helpers, one connection point and one lock on the provider. Each add advises a new helper that
 * carries only that event's delegate. Because a helper is advised for the whole event interface,
 * it receives all three callbacks but forwards only the one it holds a delegate for. The
 * connection point is found on the first add of any event and released when the shared list
 * empties, whichever event's handler is removed last.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _DTRESearchEvents_EventProvider : _DTRESearchEvents_Event, IDisposable
    {
        /// <summary>
        /// Stored by the constructor; Init queries it each time the connection point has to be
        /// found again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by all three events, so its count includes helpers for every event, not just the
        /// event being removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add of any event, and null again after the last helper of any kind
        /// is removed.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Identifier of the outgoing search event interface, passed by ref as
            // FindConnectionPoint requires.
            Guid connectionPointGuid = new Guid(new byte[] { 0xfe, 0x87, 0x59, 0x3f, 0x6a, 11, 0x62, 0x45, 150, 0x15, 4, 0x3f, 0xda, 0x7e, 0xae, 30 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref connectionPointGuid, out connectionPoint);
            this.m_ConnectionPoint = (IConnectionPoint) connectionPoint;
            // Replaces the list that the last removal set to null, so the provider can be
            // subscribed to again.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event _DTRESearchEvents_SearchStartedEventHandler SearchStarted { add
        {
            // One lock on the provider covers all three events, so an add for one event cannot
            // race a remove for another over the shared list.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new helper per subscription. Its SearchCompleted and SearchResultFound
                // delegates stay null, so it ignores those callbacks.
                _DTRESearchEvents_SinkHelper sinkHelper = new _DTRESearchEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before the list add. If it throws, finally releases the lock and no
                // helper is recorded.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_SearchStartedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        remove
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is the size of the shared list before removal. Example: one
                    // SearchStarted and one SearchCompleted handler give count 2. Removing the
                    // SearchStarted handler then unadvises its helper but keeps the connection
                    // point for the other.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTRESearchEvents_SinkHelper sinkHelper = (_DTRESearchEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers for the other events have a null SearchStarted delegate and
                            // are skipped. Only the first match is removed, so a handler added
                            // twice needs two removes.
                            if ((sinkHelper.m_SearchStartedDelegate != null) && sinkHelper.m_SearchStartedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // True only when this was the sole helper of any kind. The
                                // connection point is then released and both fields are nulled, so
                                // the next add runs Init again.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops the scan at once, since RemoveAt shifted the list and
                                // count no longer matches it.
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
        }

        public event _DTRESearchEvents_SearchCompletedEventHandler SearchCompleted { add
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Same steps as the SearchStarted add, with only the SearchCompleted delegate set
                // on the new helper.
                _DTRESearchEvents_SinkHelper sinkHelper = new _DTRESearchEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_SearchCompletedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        remove
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Counts helpers for all three events; the release below runs only if the list
                    // held just the helper being removed.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTRESearchEvents_SinkHelper sinkHelper = (_DTRESearchEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matching uses delegate equality, so a different delegate instance
                            // wrapping the same method and target still matches.
                            if ((sinkHelper.m_SearchCompletedDelegate != null) && sinkHelper.m_SearchCompletedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
        }

        public event _DTRESearchEvents_SearchResultFoundEventHandler SearchResultFound { add
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Same steps again for SearchResultFound; each of these helpers carries only this
                // delegate.
                _DTRESearchEvents_SinkHelper sinkHelper = new _DTRESearchEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_SearchResultFoundDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        remove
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
                            _DTRESearchEvents_SinkHelper sinkHelper = (_DTRESearchEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A handler that matches no helper, or a remove while no handler is
                            // attached, changes nothing and raises no error.
                            if ((sinkHelper.m_SearchResultFoundDelegate != null) && sinkHelper.m_SearchResultFoundDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
        }

        public _DTRESearchEvents_EventProvider(object A_1)
        {
            // A_1 must implement IConnectionPointContainer, or this cast throws
            // InvalidCastException. The connection point is not looked up until the first add.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) A_1;
        }

        public void Dispose()
        {
            this.Release();
            GC.SuppressFinalize(this);
        }
    }
}
