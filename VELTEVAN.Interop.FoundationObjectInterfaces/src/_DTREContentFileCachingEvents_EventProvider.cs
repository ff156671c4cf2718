/*
 * Exposes two .NET events, CacheTimeAvailableUpdate and CacheOperationComplete, for a COM object's
 * connection point. Each add lazily finds the connection point through the container given to the
 * constructor. It then advises a fresh sink helper holding just that delegate and keeps the sink
 * in one list shared by both events. Each remove unadvises the first sink holding an equal
 * delegate, and removing the last sink releases the connection point, so the next add starts again
 * in Init. All add and remove bodies lock on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    internal sealed partial class _DTREContentFileCachingEvents_EventProvider : _DTREContentFileCachingEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means disconnected: add calls Init only then, and removing the last sink sets it
        /// back to null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the lock and only while disconnected, because it replaces the sink list with
        /// a new empty one.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = new Guid(new byte[] { 103, 10, 57, 53, 221, 174, 163, 78, 170, 12, 116, 195, 18, 226, 6, 96 });
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add, even of the same delegate, advises its own sink, so a handler added twice runs
        /// twice per event.
        /// </summary>
        public event _DTREContentFileCachingEvents_CacheTimeAvailableUpdateEventHandler CacheTimeAvailableUpdate { add
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Only this event's delegate is set on the new sink, so the other event's remove
                // skips it.
                _DTREContentFileCachingEvents_SinkHelper sinkHelper = new _DTREContentFileCachingEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the sink never reaches the list; the cookie it returns is what
                // Unadvise needs later.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_CacheTimeAvailableUpdateDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Exiting in finally keeps an exception from Init or Advise from leaving the
                // provider locked.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only sinks whose CacheTimeAvailableUpdate delegate equals value match, and only the first
        /// match is removed.
        /// </summary>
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
                            _DTREContentFileCachingEvents_SinkHelper sinkHelper = (_DTREContentFileCachingEvents_SinkHelper)m_aEventSinkHelpers[num];
                            // Delegate.Equals compares target and method, so a separately created
                            // delegate for the same handler still matches.
                            if (sinkHelper.m_CacheTimeAvailableUpdateDelegate != null && sinkHelper.m_CacheTimeAvailableUpdateDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(num);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before removal: from 2 sinks, 1 remains and
                                // the connection stays; from 1, the list is now empty and the
                                // connection is torn down below.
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

        public event _DTREContentFileCachingEvents_CacheOperationCompleteEventHandler CacheOperationComplete { add
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DTREContentFileCachingEvents_SinkHelper sinkHelper = new _DTREContentFileCachingEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_CacheOperationCompleteDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        // Teardown depends on the total sink count, so the connection stays open while the other
        // event still has sinks.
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
                            _DTREContentFileCachingEvents_SinkHelper sinkHelper = (_DTREContentFileCachingEvents_SinkHelper)m_aEventSinkHelpers[num];
                            if (sinkHelper.m_CacheOperationCompleteDelegate != null && sinkHelper.m_CacheOperationCompleteDelegate.Equals(value))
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

        /// <summary>
        /// The cast throws InvalidCastException if A_1 does not expose IConnectionPointContainer.
        /// </summary>
        public _DTREContentFileCachingEvents_EventProvider(object A_1)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)A_1;
        }

        /// <summary>
        /// GC.SuppressFinalize after Release stops the runtime from calling this object's finalizer
        /// later.
        /// </summary>
        public void Dispose()
        {
            Release();
            GC.SuppressFinalize(this);
        }
    }
}
