/*
 * Bridges three COM video callbacks (dimension change, window change and content availability) to
 * managed events. _IFTRPlayerVideoEvents_SinkHelper is what the COM source calls, and each method
 * passes its arguments to a delegate field when one is set. _IFTRPlayerVideoEvents_EventProvider
 * creates one helper per added handler, advises it on a connection point found lazily through the
 * container from its constructor, and keeps every helper with its cookie in one list. A remove
 * unadvises the first matching helper, and removing the last one releases the connection point so
 * the next add reconnects.
 */
#pragma warning disable 1591

namespace VELTEVAN.Interop.ContentPlayer
{
    using System;
    using System.Runtime.InteropServices;

    using VELTEVAN.Interop.CommonInterfaces;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    /// <summary>
    /// ClassInterfaceType.None exposes only _IFTRPlayerVideoEvents to COM callers, and FHidden
    /// hides the class from type-library browsing.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IFTRPlayerVideoEvents_SinkHelper : _IFTRPlayerVideoEvents
    {
        /// <summary>
        /// Exactly one of the three delegate fields is set per helper by the provider's add
        /// accessors; the others stay null.
        /// </summary>
        public _IFTRPlayerVideoEvents_VideoDimensionChangedEventHandler m_VideoDimensionChangedDelegate;

        public _IFTRPlayerVideoEvents_VideoWindowChangedEventHandler m_VideoWindowChangedDelegate;

        public _IFTRPlayerVideoEvents_VideoContentAvailableEventHandler m_VideoContentAvailableDelegate;

        /// <summary>
        /// Filled with the Advise cookie by the provider and used by its remove accessors to
        /// Unadvise this helper alone.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source; Width and Height are passed through as received, with no
        /// validation or scaling here.
        /// </summary>
        public void VideoDimensionChanged(int Width, int Height)
        {
            if ((m_VideoDimensionChangedDelegate != null))
            {
                m_VideoDimensionChangedDelegate(Width, Height);
                return;
            }
        }

        /// <summary>
        /// nWndFlag is forwarded as a raw int, and its meaning is left to the subscriber.
        /// </summary>
        public void VideoWindowChanged(int nWndFlag)
        {
            if ((m_VideoWindowChangedDelegate != null))
            {
                m_VideoWindowChangedDelegate(nWndFlag);
                return;
            }
        }

        /// <summary>
        /// Does nothing on helpers added for the dimension or window events, because their
        /// content-available field is null.
        /// </summary>
        public void VideoContentAvailable(bool New)
        {
            if ((m_VideoContentAvailableDelegate != null))
            {
                m_VideoContentAvailableDelegate(New);
                return;
            }
        }

        /// <summary>
        /// Internal, so helpers are created inside this assembly, such as by the provider, which
        /// then sets the cookie and one delegate.
        /// </summary>
        internal _IFTRPlayerVideoEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_VideoDimensionChangedDelegate = null;
            m_VideoWindowChangedDelegate = null;
            m_VideoContentAvailableDelegate = null;
        }
    }

    internal sealed partial class _IFTRPlayerVideoEvents_EventProvider : _IFTRPlayerVideoEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Kept so Init can query the container again after a full release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by all three events; null before the first add and after the final remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Its null state is what triggers Init in the add accessors.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Must run under the provider's lock while m_ConnectionPoint is null; it finds the
        /// connection point and starts a new, empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The bytes form the identifier that FindConnectionPoint uses to choose the outgoing
            // interface.
            System.Guid g = new Guid(new byte[] { 167, 93, 217, 65, 46, 144, 144, 78, 144, 33, 216, 47, 253, 118, 130, 95 });
            // A failed lookup throws and leaves m_ConnectionPoint null, so a later add retries.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add advises its own helper, so a handler added twice is called twice per dimension
        /// change.
        /// </summary>
        public event _IFTRPlayerVideoEvents_VideoDimensionChangedEventHandler VideoDimensionChanged { add
        {
            _IFTRPlayerVideoEvents_VideoDimensionChangedEventHandler handler = value;
            // The lock covers Init, Advise and the list update as one step for all accessors of
            // this provider.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerVideoEvents_SinkHelper helper = new _IFTRPlayerVideoEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is not listed and finally still releases the lock.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_VideoDimensionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes the first helper whose dimension delegate equals value; other subscriptions stay
        // connected.
        remove
        {
            _IFTRPlayerVideoEvents_VideoDimensionChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    // Taken before RemoveAt; the loop breaks right after a removal, so the shifted
                    // list is never indexed.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < count))
                    {
                        do 
                        {
                            _IFTRPlayerVideoEvents_SinkHelper helper = (_IFTRPlayerVideoEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Example: with list [A window, B dimension] and B's handler, i=0 is
                            // skipped because A's field is null, and i=1 matches.
                            if (((helper.m_VideoDimensionChangedDelegate != null) 
                                        && (helper.m_VideoDimensionChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count > 1 means helpers remain after this removal, so the
                                // connection point stays in use.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // The last helper is gone, so the connection point wrapper is
                                    // released and the next add will call Init.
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
        /// Window-change subscriptions use the same list and connection point as the other two
        /// events.
        /// </summary>
        public event _IFTRPlayerVideoEvents_VideoWindowChangedEventHandler VideoWindowChanged { add
        {
            _IFTRPlayerVideoEvents_VideoWindowChangedEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerVideoEvents_SinkHelper helper = new _IFTRPlayerVideoEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Setting only this field ties the helper to window-change callbacks and to this
                // event's remove accessor.
                helper.m_VideoWindowChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Undoes one window-change subscription; a handler that was never added leaves every field
        // untouched.
        remove
        {
            _IFTRPlayerVideoEvents_VideoWindowChangedEventHandler handler = value;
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
                            _IFTRPlayerVideoEvents_SinkHelper helper = (_IFTRPlayerVideoEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Delegate equality compares target and method, so a new delegate for
                            // the same method and instance still finds the helper.
                            if (((helper.m_VideoWindowChangedDelegate != null) 
                                        && (helper.m_VideoWindowChangedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Duplicate handlers need one remove call each because of this
                                // break.
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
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
        /// Adds a content-available subscription; the bool argument reaches the handler through the
        /// helper unchanged.
        /// </summary>
        public event _IFTRPlayerVideoEvents_VideoContentAvailableEventHandler VideoContentAvailable { add
        {
            _IFTRPlayerVideoEvents_VideoContentAvailableEventHandler handler = value;
            System.Threading.Monitor.Enter(this);
            try
            {
                // The null check also covers the state after a full release, when Init must
                // rebuild both the connection point and the list.
                if (m_ConnectionPoint == null) Init();
                _IFTRPlayerVideoEvents_SinkHelper helper = new _IFTRPlayerVideoEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_VideoContentAvailableDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Removes the earliest content-available helper whose delegate equals value.
        remove
        {
            _IFTRPlayerVideoEvents_VideoContentAvailableEventHandler handler = value;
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
                            _IFTRPlayerVideoEvents_SinkHelper helper = (_IFTRPlayerVideoEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // A null value never matches, because Equals(null) on a non-null
                            // delegate is false.
                            if (((helper.m_VideoContentAvailableDelegate != null) 
                                        && (helper.m_VideoContentAvailableDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Reached only when this removal empties the list, whichever
                                    // events the earlier helpers served.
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
        /// Stores the cast source and makes no connection; the cast throws InvalidCastException
        /// when pUnkCP lacks IConnectionPointContainer.
        /// </summary>
        public _IFTRPlayerVideoEvents_EventProvider(object pUnkCP)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pUnkCP;
        }

        /// <summary>
        /// Invokes the non-public Finalize found by reflection, then SuppressFinalize keeps the
        /// garbage collector from running it again.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
