/*
 * Provides FileChanged and FileDeleted as .NET events backed by one COM connection point, located
 * through the container the constructor receives. Adding a handler runs Init if no connection
 * exists and advises a new sink that holds just that handler. The sink is stored with its cookie
 * in a list shared by both events. Removing a handler unadvises the first equal sink for that
 * event, and once the list is empty the connection point is released and both fields go back to
 * null. Every add and remove holds the lock on this provider.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    internal sealed partial class _DTRERepositoryFileEvents_EventProvider : _DTRERepositoryFileEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null signals no live connection: add then calls Init, and remove sets it back to null
        /// with the last sink.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Replaces the sink list, so it is only called under the lock while m_ConnectionPoint is
        /// null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = new Guid(new byte[] { 237, 144, 195, 93, 32, 144, 72, 72, 178, 129, 32, 15, 226, 188, 41, 29 });
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _DTRERepositoryFileEvents_FileChangedEventHandler FileChanged { add
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // The new sink carries only the FileChanged delegate, so FileDeleted's remove
                // passes over it.
                _DTRERepositoryFileEvents_SinkHelper sinkHelper = new _DTRERepositoryFileEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the lock is still released in finally and the sink is never
                // listed.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_FileChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first sink whose handler equals value; a handler added twice needs two
        /// removals.
        /// </summary>
        remove
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Taken once; the loop breaks right after removing, so the shorter list is
                    // never indexed with it.
                    int count = m_aEventSinkHelpers.Count;
                    int num = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTRERepositoryFileEvents_SinkHelper sinkHelper = (_DTRERepositoryFileEvents_SinkHelper)m_aEventSinkHelpers[num];
                            // Delegate.Equals matches a separately created delegate over the same
                            // method and target.
                            if (sinkHelper.m_FileChangedDelegate != null && sinkHelper.m_FileChangedDelegate.Equals(value))
                            {
                                // The sink leaves the list before Unadvise runs; an exception from
                                // Unadvise then propagates after the lock is released.
                                m_aEventSinkHelpers.RemoveAt(num);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 2, one sink remains and the loop just stops; with
                                // count 1, the list is empty and the connection is torn down.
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
        /// Same steps as FileChanged, setting the sink's FileDeleted delegate instead.
        /// </summary>
        public event _DTRERepositoryFileEvents_FileDeletedEventHandler FileDeleted { add
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DTRERepositoryFileEvents_SinkHelper sinkHelper = new _DTRERepositoryFileEvents_SinkHelper();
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

        /// <summary>
        /// Mirrors remove_FileChanged, matching only sinks whose FileDeleted delegate equals value.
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
                            _DTRERepositoryFileEvents_SinkHelper sinkHelper = (_DTRERepositoryFileEvents_SinkHelper)m_aEventSinkHelpers[num];
                            if (sinkHelper.m_FileDeletedDelegate != null && sinkHelper.m_FileDeletedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(num);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The pre-removal count spans both events, so removing the last
                                // FileDeleted handler keeps the connection while FileChanged sinks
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

        public _DTRERepositoryFileEvents_EventProvider(object A_1)
        {
            // A_1 must expose IConnectionPointContainer or the cast throws InvalidCastException.
            m_ConnectionPointContainer = (IConnectionPointContainer)A_1;
        }

        public void Dispose()
        {
            // GC.SuppressFinalize after Release keeps the finalizer from running later.
            Release();
            GC.SuppressFinalize(this);
        }
    }
}
