/*
 * Declares the content player library's managed view of its COM classes and events. Each coclass
 * interface joins a default interface with the events of one source interface, and its CoClass
 * attribute lets C# code write new on the interface to create the COM class. Each _Event interface
 * names, through ComEventInterface, the source interface and the provider class that services
 * event subscriptions. The providers' finalizers lock the provider, unadvise each recorded sink by
 * its cookie, clear the sink list and release the connection point. They then leave it null, so a
 * second pass finds nothing to do.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.ContentPlayer
{
    // Coclass interfaces: the default interface with the default source interface's events.

    [ComImport]
    [Guid("363C7885-D16E-4152-8AA9-94ECF4B909A1")]
    [CoClass(typeof(VELTEVANContentPlayerClass))]
    public interface VELTEVANContentPlayer : DFTRPlayerControl, _IFTRPlayerVideoEvents_Event
    {
    }

    /// <summary>
    /// new SessionCollection() creates SessionCollectionClass. Handlers attached to its
    /// ProtectedSegmentDetailsChanged or ProtectedSegmentAccessChanged events go through the
    /// protected-segments event provider below.
    /// </summary>
    [ComImport]
    [Guid("A94852F4-E10A-4FE6-A931-C5B7A7C65D06")]
    [CoClass(typeof(SessionCollectionClass))]
    public interface SessionCollection : IFTRSessionCollection, _DPlayerProtectedSegmentsEvents_Event
    {
    }

    /// <summary>
    /// This interface mixes in no _Event interface, so a VELTEVANSession variable exposes only
    /// IFTRSession members and no events.
    /// </summary>
    [ComImport]
    [Guid("2197BA18-7348-4A4C-853F-B631B18A4AB4")]
    [CoClass(typeof(VELTEVANSessionClass))]
    public interface VELTEVANSession : IFTRSession
    {
    }

    /// <summary>
    /// The content file manager's events come from _IContentFileManagerEvents, whose provider is
    /// named on the _Event interface below.
    /// </summary>
    [ComImport]
    [Guid("55678CF3-7C19-4354-A687-2A29AA55398B")]
    [CoClass(typeof(ContentFileManagerClass))]
    public interface ContentFileManager : IContentFileManager, _IContentFileManagerEvents_Event
    {
    }


    /// <summary>
    /// ComEventInterface pairs the source interface with the provider type, and the runtime routes
    /// adding and removing these events through that provider. FHidden hides the interface from
    /// type library browsers, and ComVisible(false) keeps it out of any export to COM.
    /// </summary>
    [ComEventInterface(typeof(_DPlayerProtectedSegmentsEvents), typeof(_DPlayerProtectedSegmentsEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DPlayerProtectedSegmentsEvents_Event
    {
        /// <summary>
        /// This has the same name as an event of _IContentFileManagerEvents_Event but a different
        /// delegate type, so the two are not interchangeable.
        /// </summary>
        event _DPlayerProtectedSegmentsEvents_ProtectedSegmentDetailsChangedEventHandler ProtectedSegmentDetailsChanged;
        event _DPlayerProtectedSegmentsEvents_ProtectedSegmentAccessChangedEventHandler ProtectedSegmentAccessChanged;
    }

    [ComEventInterface(typeof(_IContentFileManagerEvents), typeof(_IContentFileManagerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IContentFileManagerEvents_Event
    {
        /// <summary>
        /// All five events come from the same source interface, so they are served by the single
        /// provider type named above.
        /// </summary>
        event _IContentFileManagerEvents_ContentFileChangedEventHandler ContentFileChanged;
        event _IContentFileManagerEvents_ContentFileAddedEventHandler ContentFileAdded;
        event _IContentFileManagerEvents_NewContentCachedEventHandler NewContentCached;
        /// <summary>
        /// The last two repeat the protected-segment event names of
        /// _DPlayerProtectedSegmentsEvents_Event, typed by this interface's own delegates.
        /// </summary>
        event _IContentFileManagerEvents_ProtectedSegmentDetailsChangedEventHandler ProtectedSegmentDetailsChanged;
        event _IContentFileManagerEvents_ProtectedSegmentAccessChangedEventHandler ProtectedSegmentAccessChanged;
    }

    [ComEventInterface(typeof(_IFTRPlayerControlEvents), typeof(_IFTRPlayerControlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFTRPlayerControlEvents_Event
    {
        /// <summary>
        /// Each handler type is a delegate named after the source interface and the event, so
        /// handler signatures stay tied to _IFTRPlayerControlEvents.
        /// </summary>
        event _IFTRPlayerControlEvents_PlayTimeChangedEventHandler PlayTimeChanged;
        event _IFTRPlayerControlEvents_PlayStateChangedEventHandler PlayStateChanged;
        event _IFTRPlayerControlEvents_ContentLoadingEventHandler ContentLoading;
        event _IFTRPlayerControlEvents_ContentLoadedEventHandler ContentLoaded;
        event _IFTRPlayerControlEvents_ContentIntegrityStateChangedEventHandler ContentIntegrityStateChanged;
        event _IFTRPlayerControlEvents_PlaySpeedChangedEventHandler PlaySpeedChanged;
        event _IFTRPlayerControlEvents_ContentRecordingEventHandler ContentRecording;
        event _IFTRPlayerControlEvents_ChannelVolumeChangedEventHandler ChannelVolumeChanged;
        event _IFTRPlayerControlEvents_MasterVolumeChangedEventHandler MasterVolumeChanged;
        event _IFTRPlayerControlEvents_PlaySpeedExChangedEventHandler PlaySpeedExChanged;
    }

    /// <summary>
    /// The Ex source interface repeats the same ten event names; only the delegate types and the
    /// provider differ. A class implementing both _Event interfaces would need explicit
    /// implementations to tell the same-named events apart.
    /// </summary>
    [ComEventInterface(typeof(_IFTRPlayerControlEventsEx), typeof(_IFTRPlayerControlEventsEx_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFTRPlayerControlEventsEx_Event
    {
        event _IFTRPlayerControlEventsEx_PlayTimeChangedEventHandler PlayTimeChanged;
        event _IFTRPlayerControlEventsEx_PlayStateChangedEventHandler PlayStateChanged;
        event _IFTRPlayerControlEventsEx_ContentLoadingEventHandler ContentLoading;
        event _IFTRPlayerControlEventsEx_ContentLoadedEventHandler ContentLoaded;
        event _IFTRPlayerControlEventsEx_ContentIntegrityStateChangedEventHandler ContentIntegrityStateChanged;
        event _IFTRPlayerControlEventsEx_PlaySpeedChangedEventHandler PlaySpeedChanged;
        event _IFTRPlayerControlEventsEx_ContentRecordingEventHandler ContentRecording;
        event _IFTRPlayerControlEventsEx_ChannelVolumeChangedEventHandler ChannelVolumeChanged;
        event _IFTRPlayerControlEventsEx_MasterVolumeChangedEventHandler MasterVolumeChanged;
        event _IFTRPlayerControlEventsEx_PlaySpeedExChangedEventHandler PlaySpeedExChanged;
    }

    [ComEventInterface(typeof(_IFTRPlayerErrorEvents), typeof(_IFTRPlayerErrorEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFTRPlayerErrorEvents_Event
    {
        /// <summary>
        /// Error is the only event of its source interface, so its provider serves just this one.
        /// </summary>
        event _IFTRPlayerErrorEvents_ErrorEventHandler Error;
    }

    [ComEventInterface(typeof(_IFTRPlayerLevelEvents), typeof(_IFTRPlayerLevelEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFTRPlayerLevelEvents_Event
    {
        /// <summary>
        /// AudioLevels likewise stands alone on its source interface.
        /// </summary>
        event _IFTRPlayerLevelEvents_AudioLevelsEventHandler AudioLevels;
    }

    /// <summary>
    /// Four session events. The Ex interface declared next gives the same four with an On prefix
    /// and its own delegates.
    /// </summary>
    [ComEventInterface(typeof(_IFTRPlayerSessionEvents), typeof(_IFTRPlayerSessionEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFTRPlayerSessionEvents_Event
    {
        event _IFTRPlayerSessionEvents_RangeStartTimeChangedEventHandler RangeStartTimeChanged;
        event _IFTRPlayerSessionEvents_RangeEndTimeChangedEventHandler RangeEndTimeChanged;
        event _IFTRPlayerSessionEvents_SessionDetailsChangedEventHandler SessionDetailsChanged;
        event _IFTRPlayerSessionEvents_DayEndChangedEventHandler DayEndChanged;
    }

    [ComEventInterface(typeof(_IFTRPlayerSessionEventsEx), typeof(_IFTRPlayerSessionEventsEx_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFTRPlayerSessionEventsEx_Event
    {
        event _IFTRPlayerSessionEventsEx_OnRangeStartTimeChangedEventHandler OnRangeStartTimeChanged;
        event _IFTRPlayerSessionEventsEx_OnRangeEndTimeChangedEventHandler OnRangeEndTimeChanged;
        event _IFTRPlayerSessionEventsEx_OnSessionDetailsChangedEventHandler OnSessionDetailsChanged;
        event _IFTRPlayerSessionEventsEx_OnDayEndChangedEventHandler OnDayEndChanged;
    }

    /// <summary>
    /// These three are the events that VELTEVANContentPlayer mixes in from its source interface.
    /// </summary>
    [ComEventInterface(typeof(_IFTRPlayerVideoEvents), typeof(_IFTRPlayerVideoEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFTRPlayerVideoEvents_Event
    {
        event _IFTRPlayerVideoEvents_VideoDimensionChangedEventHandler VideoDimensionChanged;
        event _IFTRPlayerVideoEvents_VideoWindowChangedEventHandler VideoWindowChanged;
        event _IFTRPlayerVideoEvents_VideoContentAvailableEventHandler VideoContentAvailable;
    }

    internal sealed partial class _DPlayerProtectedSegmentsEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_DPlayerProtectedSegmentsEvents_EventProvider()
        {
            // This locks the provider object itself; the finalizer thread waits here while another
            // thread holds the same monitor.
            Monitor.Enter(this);
            try
            {
                // When the connection point is already null, the whole body is skipped, so running
                // this cleanup a second time does nothing.
                if (m_ConnectionPoint != null)
                {
                    // Count is taken before the loop; for example, with two sinks the loop
                    // unadvises indexes 0 and 1.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Entries are cast back to the sink helper type to read its connection
                        // cookie.
                        _DPlayerProtectedSegmentsEvents_SinkHelper sink = (_DPlayerProtectedSegmentsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    // The list is emptied after every cookie has been passed to Unadvise; with
                    // zero sinks this clears an already empty list.
                    m_aEventSinkHelpers.Clear();
                    // Marshal.ReleaseComObject throws ArgumentException for an object that is not
                    // a COM wrapper, so it is called only when IsComObject confirms one.
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exit sits in finally, so the monitor is released whether the body completed or
                // an exception was swallowed by the empty catch.
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IContentFileManagerEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_IContentFileManagerEvents_EventProvider()
        {
            // This is the same cleanup as the protected-segments provider, applied to the content
            // file manager's connection point and sink list.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IContentFileManagerEvents_SinkHelper sink = (_IContentFileManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Unadvise ends the connection identified by the helper's cookie, and the
                        // connection point then stops calling that sink.
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    // This guards the release: a managed object here would make ReleaseComObject
                    // throw, and the catch would then skip the assignment to null.
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IFTRPlayerControlEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_IFTRPlayerControlEvents_EventProvider()
        {
            // The lock is taken before the sink list is read, so no other code locking this
            // provider changes the list or the connection point mid-cleanup.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    // i runs from 0 to count - 1; with count 0 the body never runs and cleanup
                    // goes on to release the connection point.
                    for (int i = 0; i < count; i++)
                    {
                        _IFTRPlayerControlEvents_SinkHelper sink = (_IFTRPlayerControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        // This drops the runtime wrapper's reference to the COM connection point
                        // now, instead of waiting for the wrapper's own finalization.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IFTRPlayerControlEventsEx_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_IFTRPlayerControlEventsEx_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFTRPlayerControlEventsEx_SinkHelper sink = (_IFTRPlayerControlEventsEx_SinkHelper)m_aEventSinkHelpers[i];
                        // An exception here jumps to the empty catch, so the remaining steps of
                        // this pass are skipped.
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IFTRPlayerErrorEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_IFTRPlayerErrorEvents_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // The loop length depends only on how many helpers are stored, not on how many
                    // events the source interface declares.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFTRPlayerErrorEvents_SinkHelper sink = (_IFTRPlayerErrorEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    // Leaving the field null means the connection point is not released a second
                    // time.
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IFTRPlayerLevelEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_IFTRPlayerLevelEvents_EventProvider()
        {
            // This blocks until no other thread holds this provider's monitor, then holds it for
            // the rest of the cleanup.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFTRPlayerLevelEvents_SinkHelper sink = (_IFTRPlayerLevelEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        // Releasing through Marshal, rather than leaving it to the garbage
                        // collector, frees the COM side while this cleanup runs.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IFTRPlayerSessionEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_IFTRPlayerSessionEvents_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                // The field is non-null only before the first completed cleanup, since the end of
                // this block sets it to null.
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFTRPlayerSessionEvents_SinkHelper sink = (_IFTRPlayerSessionEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IFTRPlayerSessionEventsEx_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_IFTRPlayerSessionEventsEx_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFTRPlayerSessionEventsEx_SinkHelper sink = (_IFTRPlayerSessionEventsEx_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    // The list is cleared in every pass that reaches this point, even when count
                    // was zero, unlike the foundation providers' Release methods, which clear only
                    // after at least one sink.
                    m_aEventSinkHelpers.Clear();
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IFTRPlayerVideoEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        ~_IFTRPlayerVideoEvents_EventProvider()
        {
            // This is the provider behind VELTEVANContentPlayer's video events. Its cleanup
            // follows the same order as the others: lock, unadvise, clear, release, then null.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFTRPlayerVideoEvents_SinkHelper sink = (_IFTRPlayerVideoEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    // With the field null, the check above skips all cleanup on any later pass.
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
