/*
 * Turns managed subscriptions to four session callbacks into COM connection-point advises on a
 * source object given to the constructor. The connection point is looked up lazily on the first
 * add. Every add creates a fresh _IFTRPlayerSessionEventsEx_SinkHelper holding only that handler,
 * advises it, and stores it with its cookie in one list shared by all four events. A remove
 * unadvises the first helper whose matching delegate equals the handler. When that helper was the
 * last one, the remove releases the connection point and drops the list, so the next add starts
 * over through Init. Every accessor locks on the provider instance because they all share the list
 * and the connection point.
 */
#pragma warning disable 1591

namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.Runtime.InteropServices;

    using VELTEVAN.Interop.CommonInterfaces;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    internal sealed partial class _IFTRPlayerSessionEventsEx_EventProvider : _IFTRPlayerSessionEventsEx_Event, System.IDisposable
    {
        /// <summary>
        /// The source object, cast once in the constructor and kept for the provider's lifetime so
        /// Init can look the connection point up again after a full release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every helper currently advised, one per add call, in add order and across all four
        /// events; null before the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init runs and null again after the last helper is removed; the add accessors
        /// treat null as the signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the provider's lock with m_ConnectionPointContainer already set; it asks the
        /// container for the connection point of one outgoing interface and starts a new, empty
        /// helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The 16 bytes become the identifier that FindConnectionPoint uses to choose the
            // outgoing interface; changing any byte makes the lookup ask for a different
            // interface.
            System.Guid g = new Guid(new byte[] { 181, 150, 13, 170, 208, 101, 115, 75, 130, 39, 17, 66, 125, 234, 117, 205 });
            // If the container reports no such connection point, the failure surfaces as an
            // exception here and m_ConnectionPoint stays null, so the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each subscription gets its own helper and its own COM connection, so adding the same
        /// handler twice advises twice and the handler is reached once through each helper.
        /// </summary>
        public event _IFTRPlayerSessionEventsEx_OnRangeStartTimeChangedEventHandler OnRangeStartTimeChanged { add
        {
            _IFTRPlayerSessionEventsEx_OnRangeStartTimeChangedEventHandler handler = value;
            // One lock on this instance serializes adds and removes across all four events, since
            // they read and replace the same two fields.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Connects on first use, and again after the last remove has released everything.
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerSessionEventsEx_SinkHelper helper = new _IFTRPlayerSessionEventsEx_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored. If it throws, the helper never enters
                // the list and the finally block still releases the lock.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this event's delegate field is set, which is how the remove accessors tell
                // helpers of different events apart in the shared list.
                helper.m_OnRangeStartTimeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes at most one subscription: the first helper, in list order, whose start-time
        // delegate equals value. A handler that is not found, or a null value, leaves everything
        // unchanged.
        remove
        {
            _IFTRPlayerSessionEventsEx_OnRangeStartTimeChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the final remove, and a remove at
                // either point does nothing.
                if ((m_aEventSinkHelpers != null))
                {
                    // count is read before RemoveAt, so inside the loop it still holds the size
                    // from before the removal.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IFTRPlayerSessionEventsEx_SinkHelper helper = (_IFTRPlayerSessionEventsEx_SinkHelper)m_aEventSinkHelpers[i];
                            // Helpers added for the other three events have this field null and
                            // are skipped. Example: with list [A start, B end, C start] and C's
                            // handler, i=0 fails on equality, i=1 is skipped as null, and i=2
                            // matches.
                            if (((helper.m_OnRangeStartTimeChangedDelegate != null) 
                                        && (helper.m_OnRangeStartTimeChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie that Advise returned for this exact
                                // helper, so only that helper's connection is cut.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with two helpers, count is 2, one helper is removed and
                                // the connection point stays. Removing the remaining helper later
                                // sees count 1 and takes the else branch.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // The last helper is gone, so the wrapper for the connection
                                    // point is released and both fields are cleared. The next add
                                    // then goes back through Init to the container.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Same connection pattern as the start-time event, but the handler is stored in
        /// m_OnRangeEndTimeChangedDelegate, so the helper only answers for range-end callbacks.
        /// </summary>
        public event _IFTRPlayerSessionEventsEx_OnRangeEndTimeChangedEventHandler OnRangeEndTimeChanged { add
        {
            _IFTRPlayerSessionEventsEx_OnRangeEndTimeChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerSessionEventsEx_SinkHelper helper = new _IFTRPlayerSessionEventsEx_SinkHelper();
                int cookie = 0;
                // The cookie is copied into the helper only after Advise succeeds; the remove
                // accessor needs it to undo exactly this advise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRangeEndTimeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Scans the shared list for the first helper whose range-end delegate equals value and
        // undoes only that one advise.
        remove
        {
            _IFTRPlayerSessionEventsEx_OnRangeEndTimeChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IFTRPlayerSessionEventsEx_SinkHelper helper = (_IFTRPlayerSessionEventsEx_SinkHelper)m_aEventSinkHelpers[i];
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same instance method matches a helper added earlier.
                            if (((helper.m_OnRangeEndTimeChangedDelegate != null) 
                                        && (helper.m_OnRangeEndTimeChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Because of the break, a second helper holding an equal handler
                                // stays advised until another remove call.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // The release runs only when the list held exactly one helper
                                    // before this removal, which leaves it empty.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Adds a session-details subscription as another independent helper in the same list as
        /// the other events' helpers.
        /// </summary>
        public event _IFTRPlayerSessionEventsEx_OnSessionDetailsChangedEventHandler OnSessionDetailsChanged { add
        {
            _IFTRPlayerSessionEventsEx_OnSessionDetailsChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                // The null check also covers the state after a full release, when the list is null
                // too; Init recreates both fields together.
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerSessionEventsEx_SinkHelper helper = new _IFTRPlayerSessionEventsEx_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSessionDetailsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Undoes one session-details subscription; if the handler was never added, the loop runs
        // to the end without changing anything.
        remove
        {
            _IFTRPlayerSessionEventsEx_OnSessionDetailsChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IFTRPlayerSessionEventsEx_SinkHelper helper = (_IFTRPlayerSessionEventsEx_SinkHelper)m_aEventSinkHelpers[i];
                            // Only helpers whose session-details field is set can match, even when
                            // another event's helper holds the same delegate.
                            if (((helper.m_OnSessionDetailsChangedDelegate != null) 
                                        && (helper.m_OnSessionDetailsChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // ReleaseComObject drops this wrapper's reference to the
                                    // connection point; the provider does not touch the old object
                                    // afterwards.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Adds a day-end subscription; like the other events, it opens a separate COM connection
        /// per handler.
        /// </summary>
        public event _IFTRPlayerSessionEventsEx_OnDayEndChangedEventHandler OnDayEndChanged { add
        {
            _IFTRPlayerSessionEventsEx_OnDayEndChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init replaces the helper list as well, so it must run only while
                // m_ConnectionPoint is null, or the helpers already in the list would be lost.
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerSessionEventsEx_SinkHelper helper = new _IFTRPlayerSessionEventsEx_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDayEndChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Undoes the first day-end subscription whose delegate equals value; matching stops at the
        // first hit.
        remove
        {
            _IFTRPlayerSessionEventsEx_OnDayEndChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IFTRPlayerSessionEventsEx_SinkHelper helper = (_IFTRPlayerSessionEventsEx_SinkHelper)m_aEventSinkHelpers[i];
                            // Example: if one handler was added twice for day end, the first
                            // remove unadvises the earlier helper and the later one keeps
                            // receiving callbacks.
                            if (((helper.m_OnDayEndChangedDelegate != null) 
                                        && (helper.m_OnDayEndChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Releasing here ends this provider's use of the connection
                                    // point until another handler is added.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Only casts the source object; no connection is made until the first handler is added.
        /// The cast throws InvalidCastException if pUnkCP does not provide
        /// IConnectionPointContainer.
        /// </summary>
        public _IFTRPlayerSessionEventsEx_EventProvider(object pUnkCP)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pUnkCP;
        }

        /// <summary>
        /// Finds a non-public instance method named Finalize by reflection and calls it, then
        /// SuppressFinalize stops the garbage collector from running the finalizer a second time.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
