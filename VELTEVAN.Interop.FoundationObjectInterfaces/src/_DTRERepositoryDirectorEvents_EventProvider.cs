/*
 * Wires FileCreated and FileDeleted .NET events to a COM object's connection point, which the
 * constructor reaches through the container it is given. The first add, and the first add after a
 * full teardown, runs Init to fetch the connection point and start an empty sink list. Each add
 * advises one new sink with one delegate and keeps its cookie. Each remove unadvises and drops the
 * first sink whose delegate for that event equals the handler, releasing the connection point when
 * no sinks remain. Both events share the list and the lock on this provider.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    internal sealed partial class _DTRERepositoryDirectorEvents_EventProvider : _DTRERepositoryDirectorEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Shared by both events; each sink has a non-null delegate for at most one of them.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Needs the lock and a disconnected provider, since it discards any existing list for a
        /// new empty one.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = new Guid(new byte[] { 89, 77, 63, 113, 89, 29, 194, 71, 128, 33, 193, 176, 21, 196, 246, 155 });
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _DTRERepositoryDirectorEvents_FileCreatedEventHandler FileCreated { add
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DTRERepositoryDirectorEvents_SinkHelper sinkHelper = new _DTRERepositoryDirectorEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the finally still releases the lock and the sink is never
                // listed.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Set after Advise; until then the sink ignores any FileCreated call.
                sinkHelper.m_FileCreatedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose FileCreated delegate equals value; unknown handlers are
        /// ignored.
        /// </summary>
        remove
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The scan stops after one RemoveAt, so the count taken before it is never
                    // used to index the shortened list.
                    int count = m_aEventSinkHelpers.Count;
                    int num = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTRERepositoryDirectorEvents_SinkHelper sinkHelper = (_DTRERepositoryDirectorEvents_SinkHelper)m_aEventSinkHelpers[num];
                            if (sinkHelper.m_FileCreatedDelegate != null && sinkHelper.m_FileCreatedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(num);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is pre-removal: 3 sinks leave 2 and only the loop ends; 1
                                // sink leaves none and the connection point is released below.
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list makes later removes do nothing until an add
                                // calls Init again.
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
        /// Same sequence as FileCreated, filling the sink's FileDeleted delegate.
        /// </summary>
        public event _DTRERepositoryDirectorEvents_FileDeletedEventHandler FileDeleted { add
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DTRERepositoryDirectorEvents_SinkHelper sinkHelper = new _DTRERepositoryDirectorEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_FileDeletedDelegate = value;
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
                    int count = m_aEventSinkHelpers.Count;
                    int num = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTRERepositoryDirectorEvents_SinkHelper sinkHelper = (_DTRERepositoryDirectorEvents_SinkHelper)m_aEventSinkHelpers[num];
                            // Sinks made for FileCreated carry a null FileDeleted delegate and are
                            // passed over.
                            if (sinkHelper.m_FileDeletedDelegate != null && sinkHelper.m_FileDeletedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(num);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Because the count covers both events, removing the last
                                // FileDeleted handler keeps the connection while FileCreated sinks
                                // remain.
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
        /// Throws InvalidCastException if A_1 lacks IConnectionPointContainer.
        /// </summary>
        public _DTRERepositoryDirectorEvents_EventProvider(object A_1)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)A_1;
        }

        public void Dispose()
        {
            // Release runs first; GC.SuppressFinalize then keeps the finalizer from running for
            // this object.
            Release();
            GC.SuppressFinalize(this);
        }
    }
}
