/*
 * Bridges the two repository caching events of a native COM source to .NET handlers through a
 * single connection point. Each add lazily runs Init, advises a fresh sink helper that carries one
 * handler and its cookie, and records that helper in a shared list. Each remove finds the first
 * helper holding an equal handler, unadvises it by cookie and drops it. Both events share the
 * connection point and the list, all under a lock on the provider. The point is released only when
 * the list empties, and the next add then looks it up again.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _DTRERepositoryFileCachingEvents_EventProvider : _DTRERepositoryFileCachingEvents_Event, IDisposable
    {
        /// <summary>
        /// Set from the constructor argument. Init queries it for the caching connection point each
        /// time the point has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sink helpers of both events in the order they were added. It is null before
        /// the first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and after the last remove. Add uses that to decide whether
        /// Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the caching event connection point, shared by both caching events, and resets the
        /// helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid connectionPointGuid = new Guid(new byte[] { 0x3a, 210, 0x5e, 0x4a, 110, 0x3b, 0xf3, 0x47, 0x98, 0xb3, 0x97, 0x2c, 0x85, 0x41, 12, 0x17 });
            // If FindConnectionPoint throws, neither field is set, so the next add tries the
            // lookup again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref connectionPointGuid, out connectionPoint);
            this.m_ConnectionPoint = (IConnectionPoint) connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Advises a separate helper per handler. The cookie is stored so that the matching remove
        /// can unadvise exactly this helper.
        /// </summary>
        public event _DTRERepositoryFileCachingEvents_FileSegmentAvailableEventHandler FileSegmentAvailable { add
        {
            // Every add and remove of both events takes this same lock, so Init, Advise and the
            // list change together.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DTRERepositoryFileCachingEvents_SinkHelper sinkHelper = new _DTRERepositoryFileCachingEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored, so if it throws, nothing is added to
                // the list and the handler is not subscribed.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FileSegmentAvailableDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the segment slot only, so a completion handler that is the same delegate is
        /// not removed by this call.
        /// </summary>
        remove
        {
            Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, so the call returns without effect.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTRERepositoryFileCachingEvents_SinkHelper sinkHelper = (_DTRERepositoryFileCachingEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegate Equals compares target and method, so an equal delegate
                            // built later over the same method on the same target still matches.
                            if ((sinkHelper.m_FileSegmentAvailableDelegate != null) && sinkHelper.m_FileSegmentAvailableDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The list held one helper before removal, so none remain and the
                                // connection point is released.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stopping at the first match means a handler that was added twice
                                // needs two removes.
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

        /// <summary>
        /// Same scheme as add_FileSegmentAvailable, filling the completion slot.
        /// </summary>
        public event _DTRERepositoryFileCachingEvents_FileCacheCompleteEventHandler FileCacheComplete { add
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DTRERepositoryFileCachingEvents_SinkHelper sinkHelper = new _DTRERepositoryFileCachingEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FileCacheCompleteDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scheme as remove_FileSegmentAvailable, matching on the completion slot.
        /// </summary>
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
                            _DTRERepositoryFileCachingEvents_SinkHelper sinkHelper = (_DTRERepositoryFileCachingEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((sinkHelper.m_FileCacheCompleteDelegate != null) && sinkHelper.m_FileCacheCompleteDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count includes helpers of both events. With one segment handler
                                // and one completion handler, count is 2, so removing the
                                // completion handler unadvises it but keeps the shared point for
                                // the segment handler.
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

        /// <summary>
        /// The cast throws at construction if the source object is not a connection point
        /// container.
        /// </summary>
        public _DTRERepositoryFileCachingEvents_EventProvider(object A_1)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) A_1;
        }

        public void Dispose()
        {
            // GC.SuppressFinalize then takes the provider off the finalization queue, so no
            // finalizer runs after this explicit cleanup.
            this.Release();
            GC.SuppressFinalize(this);
        }
    }
}
