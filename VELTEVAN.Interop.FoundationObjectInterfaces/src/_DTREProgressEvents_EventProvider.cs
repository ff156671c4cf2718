/*
 * Exposes the ProgressUpdate event for a COM object's connection point. Each add finds the
 * connection point on first use or after teardown, advises a new sink carrying the handler, and
 * records the sink together with its cookie. Each remove unadvises the first matching sink. All
 * add and remove work locks on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    internal sealed partial class _DTREProgressEvents_EventProvider : _DTREProgressEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first add and again after the last sink is removed; add tests it to
        /// decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called under the lock; a fresh, empty sink list replaces the old one, so it runs only
        /// while disconnected.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = new Guid(new byte[] { 26, 180, 76, 11, 227, 123, 40, 73, 152, 250, 36, 164, 179, 10, 5, 18 });
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _DTREProgressEvents_ProgressUpdateEventHandler ProgressUpdate { add
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DTREProgressEvents_SinkHelper sinkHelper = new _DTREProgressEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                // Remove passes this cookie to Unadvise to disconnect exactly this sink.
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_ProgressUpdateDelegate = value;
                // Only reached if Advise succeeded, so the list holds just advised sinks.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose handler equals value. Removing the last sink releases the
        /// connection point and clears the list.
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
                            _DTREProgressEvents_SinkHelper sinkHelper = (_DTREProgressEvents_SinkHelper)m_aEventSinkHelpers[num];
                            if (sinkHelper.m_ProgressUpdateDelegate != null && sinkHelper.m_ProgressUpdateDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(num);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before RemoveAt: from 3 sinks, 2 remain and
                                // the loop just stops; from 1, the list is empty and the
                                // connection point is released.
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
        /// A_1 must expose IConnectionPointContainer, or the cast throws InvalidCastException.
        /// </summary>
        public _DTREProgressEvents_EventProvider(object A_1)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)A_1;
        }

        /// <summary>
        /// Calls Release, then GC.SuppressFinalize so the finalizer does not run later.
        /// </summary>
        public void Dispose()
        {
            Release();
            GC.SuppressFinalize(this);
        }
    }
}
