/*
 * Bridges four COM session callbacks (range start, range end, session details and day end) to
 * managed events. _IFTRPlayerSessionEvents_SinkHelper is the object the COM source calls, and each
 * of its methods passes its arguments to a delegate field when one is set.
 * _IFTRPlayerSessionEvents_EventProvider makes one helper per added handler, advises it on a
 * connection point found lazily through the container given to its constructor, and keeps the
 * helpers with their cookies in one list. Removing a handler unadvises the first matching helper.
 * Once no helpers remain, the provider releases the connection point so a later add reconnects.
 */
#pragma warning disable 1591

namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.Runtime.InteropServices;

    using VELTEVAN.Interop.CommonInterfaces;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    /// <summary>
    /// FHidden keeps the class out of type-library browsing, and ClassInterfaceType.None exposes
    /// only the implemented event interface to COM, which is the interface the connection point
    /// calls into.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IFTRPlayerSessionEvents_SinkHelper : _IFTRPlayerSessionEvents
    {
        /// <summary>
        /// The provider sets exactly one of the four delegate fields on each helper, matching the
        /// event it was added for; the other three stay null.
        /// </summary>
        public _IFTRPlayerSessionEvents_RangeStartTimeChangedEventHandler m_RangeStartTimeChangedDelegate;

        /// <summary>
        /// Read by the provider's range-end remove accessor to find the helper that belongs to a
        /// given handler.
        /// </summary>
        public _IFTRPlayerSessionEvents_RangeEndTimeChangedEventHandler m_RangeEndTimeChangedDelegate;

        /// <summary>
        /// Left null on helpers created for the other three events, so session-details callbacks
        /// reaching those helpers are ignored.
        /// </summary>
        public _IFTRPlayerSessionEvents_SessionDetailsChangedEventHandler m_SessionDetailsChangedDelegate;

        /// <summary>
        /// Assigned only by the DayEndChanged add accessor.
        /// </summary>
        public _IFTRPlayerSessionEvents_DayEndChangedEventHandler m_DayEndChangedDelegate;

        /// <summary>
        /// Connection cookie returned by Advise and passed back to Unadvise; it is 0 until the
        /// provider fills it in.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source. It passes RangeTime and IsLocked through unchanged, or does
        /// nothing when this helper was added for a different event.
        /// </summary>
        public void RangeStartTimeChanged(long RangeTime, bool IsLocked)
        {
            if ((m_RangeStartTimeChangedDelegate != null))
            {
                m_RangeStartTimeChangedDelegate(RangeTime, IsLocked);
                return;
            }
        }

        /// <summary>
        /// Same forwarding as the range-start callback, but through the range-end delegate; each
        /// helper answers only for the event it was added for.
        /// </summary>
        public void RangeEndTimeChanged(long RangeTime, bool IsLocked)
        {
            if ((m_RangeEndTimeChangedDelegate != null))
            {
                m_RangeEndTimeChangedDelegate(RangeTime, IsLocked);
                return;
            }
        }

        /// <summary>
        /// EventId is handed to the delegate as is; its meaning is left to the subscriber.
        /// </summary>
        public void SessionDetailsChanged(int EventId)
        {
            if ((m_SessionDetailsChangedDelegate != null))
            {
                m_SessionDetailsChangedDelegate(EventId);
                return;
            }
        }

        /// <summary>
        /// The long is passed through unconverted, and no time conversion happens here.
        /// </summary>
        public void DayEndChanged(long DayEndInUniversalTime)
        {
            if ((m_DayEndChangedDelegate != null))
            {
                m_DayEndChangedDelegate(DayEndInUniversalTime);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates helpers; every
        /// field starts empty until an add accessor fills it in.
        /// </summary>
        internal _IFTRPlayerSessionEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_RangeStartTimeChangedDelegate = null;
            m_RangeEndTimeChangedDelegate = null;
            m_SessionDetailsChangedDelegate = null;
            m_DayEndChangedDelegate = null;
        }
    }

    internal sealed partial class _IFTRPlayerSessionEvents_EventProvider : _IFTRPlayerSessionEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Kept after construction so Init can query it again each time the provider reconnects
        /// after a full release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list for all four events; each entry is a helper with exactly one delegate set and
        /// the cookie from its own advise.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null both before the first add and after the last remove, and the add accessors rely on
        /// that to decide when to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for this provider's outgoing interface and replaces the
        /// helper list with a new, empty one; it is only called while the lock is held and
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The byte array becomes the identifier handed to FindConnectionPoint and selects
            // which outgoing interface to connect to.
            System.Guid g = new Guid(new byte[] { 118, 99, 66, 14, 54, 5, 118, 78, 188, 20, 252, 133, 7, 200, 7, 255 });
            // A failed lookup throws and leaves m_ConnectionPoint null, so the surrounding add
            // fails and a later add tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add advises a new helper, so the COM source receives one more sink per
        /// subscription, not one sink shared by all handlers.
        /// </summary>
        public event _IFTRPlayerSessionEvents_RangeStartTimeChangedEventHandler RangeStartTimeChanged { add
        {
            _IFTRPlayerSessionEvents_RangeStartTimeChangedEventHandler handler = value;
            // Monitor.Enter on this serializes every add and remove of this provider, because all
            // of them share m_aEventSinkHelpers and m_ConnectionPoint.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Reconnects after a full release as well as on first use.
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerSessionEvents_SinkHelper helper = new _IFTRPlayerSessionEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never listed and the finally block still exits
                // the monitor.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The handler is attached only after a successful Advise, and the same step
                // decides which remove accessor can later find this helper.
                helper.m_RangeStartTimeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Undoes at most one range-start subscription, the earliest one in list order whose
        // delegate equals value.
        remove
        {
            _IFTRPlayerSessionEvents_RangeStartTimeChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is advised, so the remove returns without effect.
                if ((m_aEventSinkHelpers != null))
                {
                    // Read once before the loop; after RemoveAt, the loop breaks at once, so the
                    // stale value never indexes past the end.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IFTRPlayerSessionEvents_SinkHelper helper = (_IFTRPlayerSessionEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Example: with list [A end, B start] and B's handler, i=0 is skipped
                            // because A's start-time field is null, and i=1 matches.
                            if (((helper.m_RangeStartTimeChangedDelegate != null) 
                                        && (helper.m_RangeStartTimeChangedDelegate.Equals(handler) == true)))
                            {
                                // The helper leaves the list before Unadvise; if Unadvise throws,
                                // the helper is already gone from the list.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The cookie stored at add time identifies this helper's
                                // connection and no other.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is the size from before RemoveAt, so count > 1 means at
                                // least one helper is still listed and the connection point must
                                // stay.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Example: a single subscription is added and then removed,
                                    // count is 1, so the connection point is released and the next
                                    // add starts from Init.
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
        /// Range-end subscriptions go into the same list as the other events; only the delegate
        /// field set on the helper differs.
        /// </summary>
        public event _IFTRPlayerSessionEvents_RangeEndTimeChangedEventHandler RangeEndTimeChanged { add
        {
            _IFTRPlayerSessionEvents_RangeEndTimeChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerSessionEvents_SinkHelper helper = new _IFTRPlayerSessionEvents_SinkHelper();
                int cookie = 0;
                // Each Advise returns its own cookie, which is kept on the helper for the matching
                // Unadvise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RangeEndTimeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Finds the first helper holding an equal range-end delegate and undoes only that advise.
        remove
        {
            _IFTRPlayerSessionEvents_RangeEndTimeChangedEventHandler handler = value;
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
                            _IFTRPlayerSessionEvents_SinkHelper helper = (_IFTRPlayerSessionEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Delegate equality compares target and method, so a separately
                            // created delegate for the same method and instance still matches.
                            if (((helper.m_RangeEndTimeChangedDelegate != null) 
                                        && (helper.m_RangeEndTimeChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The break means duplicate handlers are removed one per call.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Reached only when the removed helper was the list's only
                                    // entry, across all four events.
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
        /// Adds a session-details subscription as another independent connection.
        /// </summary>
        public event _IFTRPlayerSessionEvents_SessionDetailsChangedEventHandler SessionDetailsChanged { add
        {
            _IFTRPlayerSessionEvents_SessionDetailsChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerSessionEvents_SinkHelper helper = new _IFTRPlayerSessionEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source, which calls its SessionDetailsChanged
                // method until the matching Unadvise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SessionDetailsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Looks only at session-details fields, so helpers added for other events are never
        // removed here, even if they hold an equal delegate.
        remove
        {
            _IFTRPlayerSessionEvents_SessionDetailsChangedEventHandler handler = value;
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
                            _IFTRPlayerSessionEvents_SinkHelper helper = (_IFTRPlayerSessionEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // A null value never matches, because every helper checked here has a
                            // non-null delegate and Equals(null) is false.
                            if (((helper.m_SessionDetailsChangedDelegate != null) 
                                        && (helper.m_SessionDetailsChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Both fields are cleared together so the add accessors' null
                                    // check on m_ConnectionPoint also implies a missing list.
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
        /// Adds a day-end subscription; the DayEndInUniversalTime value reaches the handler
        /// unchanged through the helper.
        /// </summary>
        public event _IFTRPlayerSessionEvents_DayEndChangedEventHandler DayEndChanged { add
        {
            _IFTRPlayerSessionEvents_DayEndChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init also creates a new list, which is safe only because this branch runs while
                // no helpers exist.
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerSessionEvents_SinkHelper helper = new _IFTRPlayerSessionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DayEndChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Undoes the earliest day-end subscription whose delegate equals value.
        remove
        {
            _IFTRPlayerSessionEvents_DayEndChangedEventHandler handler = value;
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
                            _IFTRPlayerSessionEvents_SinkHelper helper = (_IFTRPlayerSessionEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Helpers without a day-end delegate are skipped, and the index moves
                            // on without removing anything.
                            if (((helper.m_DayEndChangedDelegate != null) 
                                        && (helper.m_DayEndChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // After this release the provider holds no connection point
                                    // and no list, the same state as before the first add.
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
        /// Only stores the cast source object; nothing is advised until the first add. An object
        /// without IConnectionPointContainer makes the cast throw InvalidCastException.
        /// </summary>
        public _IFTRPlayerSessionEvents_EventProvider(object pUnkCP)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pUnkCP;
        }

        /// <summary>
        /// Calls the object's non-public Finalize found by reflection, then SuppressFinalize so the
        /// garbage collector does not run it again.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
