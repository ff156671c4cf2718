/*
 * Connects two .NET events, SegmentAccessChanged and SegmentDetailsChanged, to a connection point
 * found through the COM container passed to the constructor. Both events keep their sinks in one
 * list and share one connection point. Init fetches that connection point on the first add and
 * again on any add after a full teardown. An add advises a new sink holding only its delegate, and
 * a remove unadvises the first sink whose delegate for that event equals the handler. Every add
 * and remove holds the lock on this provider.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    internal sealed partial class _DTREProtectedSegmentsEvents_EventProvider : _DTREProtectedSegmentsEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the provider's life so Init can fetch the connection point again after a
        /// teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds each advised sink in add order; set to null when the last one goes.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = new Guid(new byte[] { 123, 197, 109, 221, 47, 196, 158, 74, 130, 216, 185, 248, 30, 115, 113, 211 });
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _DTREProtectedSegmentsEvents_SegmentAccessChangedEventHandler SegmentAccessChanged { add
        {
            // Locking on this serializes every add and remove against one another, covering Init
            // and the list.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Every add gets its own sink even for a repeated delegate, so each copy must be
                // removed separately.
                _DTREProtectedSegmentsEvents_SinkHelper sinkHelper = new _DTREProtectedSegmentsEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_SegmentAccessChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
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
                if (m_aEventSinkHelpers != null)
                {
                    // Read once; the loop breaks right after its only RemoveAt, so the stale count
                    // never indexes the shortened list.
                    int count = m_aEventSinkHelpers.Count;
                    int num = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTREProtectedSegmentsEvents_SinkHelper sinkHelper = (_DTREProtectedSegmentsEvents_SinkHelper)m_aEventSinkHelpers[num];
                            // Sinks created for SegmentDetailsChanged have a null access delegate
                            // and are skipped; only the first equal sink is removed.
                            if (sinkHelper.m_SegmentAccessChangedDelegate != null && sinkHelper.m_SegmentAccessChangedDelegate.Equals(value))
                            {
                                // Removed from the list before Unadvise, so if Unadvise throws,
                                // the sink is already gone from the list when the exception
                                // leaves.
                                m_aEventSinkHelpers.RemoveAt(num);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Compares the size before removal: 2 sinks leave 1 and the
                                // connection stays; a single sink leaves 0 and triggers teardown.
                                if (count > 1)
                                {
                                    break;
                                }
                                // Drops the runtime's reference to the connection point; nulling
                                // both fields makes the next add run Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            num++;
                        } while (num < count);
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
        /// Same steps as SegmentAccessChanged, filling the sink's details delegate instead.
        /// </summary>
        public event _DTREProtectedSegmentsEvents_SegmentDetailsChangedEventHandler SegmentDetailsChanged { add
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DTREProtectedSegmentsEvents_SinkHelper sinkHelper = new _DTREProtectedSegmentsEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_SegmentDetailsChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        // Teardown counts sinks of both events, so removing the last details handler keeps the
        // connection open while access handlers remain.
        remove
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int num = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTREProtectedSegmentsEvents_SinkHelper sinkHelper = (_DTREProtectedSegmentsEvents_SinkHelper)m_aEventSinkHelpers[num];
                            if (sinkHelper.m_SegmentDetailsChangedDelegate != null && sinkHelper.m_SegmentDetailsChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(num);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            num++;
                        } while (num < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        }

        public _DTREProtectedSegmentsEvents_EventProvider(object A_1)
        {
            // A null A_1 casts to null, and the first add then throws from Init.
            m_ConnectionPointContainer = (IConnectionPointContainer)A_1;
        }

        /// <summary>
        /// The finalizer's cleanup (Release) runs now, then finalization is suppressed so it does
        /// not run twice.
        /// </summary>
        public void Dispose()
        {
            Release();
            GC.SuppressFinalize(this);
        }
    }
}
