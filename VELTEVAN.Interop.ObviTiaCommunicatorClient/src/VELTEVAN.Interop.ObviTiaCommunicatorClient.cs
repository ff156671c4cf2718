/*
 * Bridges COM connection-point callbacks to .NET events. The provider holds a COM object weakly
 * and looks up a connection point on it. For each handler attached to one of its events, it
 * creates a sink helper, advises that helper on the connection point and keeps it in a list. The
 * COM source then calls the helper's methods, and the helper forwards only the call whose delegate
 * field the provider filled in. Removing a handler unadvises the first helper with an equal
 * delegate, and once no helpers remain it releases the connection point so the next add reconnects
 * through Init. Every add and remove runs under a monitor lock on the provider.
 */
namespace VELTEVAN.Interop.ObviTiaCommunicatorClient {

  /// <summary>
  /// Sink object advised on the connection point, one instance per subscribed handler. The provider
  /// fills exactly one of its twelve delegate fields, so this helper reacts to one event kind and
  /// ignores the rest. FHidden keeps the type out of type-library browsing. ClassInterfaceType.None
  /// means COM sees the helper only through the event interface it implements, not through a class
  /// interface.
  /// </summary>
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterfaceAttribute( System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class _DCommunicatorClientEvents_SinkHelper : _DCommunicatorClientEvents {

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_EventDateTimeChangedEventHandler m_EventDateTimeChangedDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_PlaybackStateChangedEventHandler m_PlaybackStateChangedDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_RangeStartChangedEventHandler m_RangeStartChangedDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_RangeEndChangedEventHandler m_RangeEndChangedDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_EventLoadedEventHandler m_EventLoadedDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_ApplicationUnregisteredEventHandler m_ApplicationUnregisteredDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_PlaybackSpeedChangedEventHandler m_PlaybackSpeedChangedDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_EventResetEventHandler m_EventResetDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_PlayerHasLoadedMatchingMediaEventHandler m_PlayerHasLoadedMatchingMediaDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_RangeResetEventHandler m_RangeResetDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_WorkingSetLoadedEventHandler m_WorkingSetLoadedDelegate;

    /// <summary>
    ///     This member holds a reference to the delegate which is raised on the sink helper's advised sink.
    /// </summary>
    public _DCommunicatorClientEvents_ContentLoadedInPlayerEventHandler m_ContentLoadedInPlayerDelegate;

    /// <summary>
    /// Cookie returned by IConnectionPoint.Advise for this helper. The provider's remove accessors
    /// pass it to Unadvise, so it must stay unchanged while the helper is in the provider's list.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// The COM source calls this on every advised helper, whatever event each was created for. Only
    /// a helper whose EventDateTimeChanged field is set forwards the value. On all others the null
    /// check makes the call a no-op. For example, with one helper for this event and one for
    /// RangeReset, this call reaches both, and only the first invokes a handler.
    /// </summary>
    public void EventDateTimeChanged(System.DateTime eventDateTime)  {
      {
      if (m_EventDateTimeChangedDelegate != null)  {
        m_EventDateTimeChangedDelegate(( eventDateTime));
        return;
      }
      }
      }

    /// <summary>
    /// The state arrives as the enum declared at the end of this file and is passed on unchanged.
    /// An integer outside the named members is still forwarded, because a C# enum can hold any
    /// value of its underlying int type.
    /// </summary>
    public void PlaybackStateChanged(VELTEVAN.Interop.ObviTiaCommunicatorClient.CommunicatorPlaystate state)  {
      {
      if (m_PlaybackStateChangedDelegate != null)  {
        m_PlaybackStateChangedDelegate(( state));
        return;
      }
      }
      }

    /// <summary>
    /// Forwards the start value as received. Nothing here compares it with a range end or checks
    /// that it is ordered.
    /// </summary>
    public void RangeStartChanged(System.DateTime rangeStart)  {
      {
      if (m_RangeStartChangedDelegate != null)  {
        m_RangeStartChangedDelegate(( rangeStart));
        return;
      }
      }
      }

    /// <summary>
    /// Forwards the end value as received. It is not checked against the start delivered through
    /// RangeStartChanged.
    /// </summary>
    public void RangeEndChanged(System.DateTime rangeEnd)  {
      {
      if (m_RangeEndChangedDelegate != null)  {
        m_RangeEndChangedDelegate(( rangeEnd));
        return;
      }
      }
      }

    /// <summary>
    /// All three arguments reach the handler in the same order, and null strings are passed through
    /// without substitution.
    /// </summary>
    public void EventLoaded(string eventName, System.DateTime eventDateTime, string eventInfo)  {
      {
      if (m_EventLoadedDelegate != null)  {
        m_EventLoadedDelegate(( eventName), ( eventDateTime), ( eventInfo));
        return;
      }
      }
      }

    /// <summary>
    /// Both integers are forwarded untouched. This layer gives them no meaning and checks no range.
    /// </summary>
    public void ApplicationUnregistered(string applicationName, int firstValue, int secondValue)  {
      {
      if (m_ApplicationUnregisteredDelegate != null)  {
        m_ApplicationUnregisteredDelegate(( applicationName), ( firstValue), ( secondValue));
        return;
      }
      }
      }

    /// <summary>
    /// The speed is forwarded without validation, so zero, negative or non-finite floats reach the
    /// handler exactly as the COM source sent them.
    /// </summary>
    public void PlaybackSpeedChanged(float speed)  {
      {
      if (m_PlaybackSpeedChangedDelegate != null)  {
        m_PlaybackSpeedChangedDelegate(( speed));
        return;
      }
      }
      }

    /// <summary>
    /// Same parameter shape as EventLoaded but a separate delegate field. A helper created for
    /// EventLoaded has this field null and ignores EventReset calls.
    /// </summary>
    public void EventReset(string eventName, System.DateTime eventDateTime, string eventInfo)  {
      {
      if (m_EventResetDelegate != null)  {
        m_EventResetDelegate(( eventName), ( eventDateTime), ( eventInfo));
        return;
      }
      }
      }

    /// <summary>
    /// Carries no data. The notification is simply dropped on helpers that were not created for
    /// this event.
    /// </summary>
    public void PlayerHasLoadedMatchingMedia()  {
      {
      if (m_PlayerHasLoadedMatchingMediaDelegate != null)  {
        m_PlayerHasLoadedMatchingMediaDelegate();
        return;
      }
      }
      }

    /// <summary>
    /// The RangeResetStates value is forwarded as is, including values that are not named members
    /// of the enum.
    /// </summary>
    public void RangeReset(VELTEVAN.Interop.ObviTiaCommunicatorClient.RangeResetStates state)  {
      {
      if (m_RangeResetDelegate != null)  {
        m_RangeResetDelegate(( state));
        return;
      }
      }
      }

    /// <summary>
    /// Passes all five arguments in their original order. Start and end are not compared, and the
    /// state enum is not checked.
    /// </summary>
    public void WorkingSetLoaded(string name, System.DateTime start, System.DateTime end, VELTEVAN.Interop.ObviTiaCommunicatorClient.WorkingSetStates state, string info)  {
      {
      if (m_WorkingSetLoadedDelegate != null)  {
        m_WorkingSetLoadedDelegate(( name), ( start), ( end), ( state), ( info));
        return;
      }
      }
      }

    /// <summary>
    /// Forwards four arguments in order. Null strings and any DateTime values pass through
    /// unchanged.
    /// </summary>
    public void ContentLoadedInPlayer(string content, System.DateTime start, System.DateTime end, string info)  {
      {
      if (m_ContentLoadedInPlayerDelegate != null)  {
        m_ContentLoadedInPlayerDelegate(( content), ( start), ( end), ( info));
        return;
      }
      }
      }

    /// <summary>
    /// Internal, so helpers are created only inside this assembly, in practice by the provider's
    /// add accessors. Every delegate starts null and the cookie starts at zero until the accessor
    /// assigns the cookie and one delegate after Advise.
    /// </summary>
    internal _DCommunicatorClientEvents_SinkHelper()  {
      
      m_dwCookie = 0;
      m_EventDateTimeChangedDelegate = null;
      m_PlaybackStateChangedDelegate = null;
      m_RangeStartChangedDelegate = null;
      m_RangeEndChangedDelegate = null;
      m_EventLoadedDelegate = null;
      m_ApplicationUnregisteredDelegate = null;
      m_PlaybackSpeedChangedDelegate = null;
      m_EventResetDelegate = null;
      m_PlayerHasLoadedMatchingMediaDelegate = null;
      m_RangeResetDelegate = null;
      m_WorkingSetLoadedDelegate = null;
      m_ContentLoadedInPlayerDelegate = null;
    }
  }
  
  internal sealed partial class _DCommunicatorClientEvents_EventProvider : VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_Event, System.IDisposable {

    /// <summary>
    /// The COM object passed to the constructor, held through a weak reference so this provider
    /// does not keep it alive. Init reads its Target each time it has to reconnect.
    /// </summary>
    private System.WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Every live sink helper for all twelve events, in subscription order. Remove accessors use
    /// this list's Count to decide whether the connection point is still needed. It is null before
    /// the first add and again after the last helper is removed.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Connection point obtained by Init. Null means not connected, which makes the next add
    /// accessor call Init before advising.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Connects lazily. The add accessors call it under the lock only when m_ConnectionPoint is
    /// null, so it runs on the first subscription and again after the last one was removed.
    /// </summary>
    private void Init()  {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
      // The sixteen bytes form the interface identifier handed to FindConnectionPoint. The
      // container returns the connection point for that outgoing interface through pCP.
      System.Guid iid = new System.Guid(new byte[] {
              (byte)43,
              (byte)225,
              (byte)92,
              (byte)14,
              (byte)127,
              (byte)176,
              (byte)204,
              (byte)79,
              (byte)142,
              (byte)246,
              (byte)62,
              (byte)12,
              (byte)204,
              (byte)142,
              (byte)219,
              (byte)221});
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref  iid, out pCP);
      // Stored only after FindConnectionPoint returns, so an exception from the lookup leaves the
      // provider unconnected and the next add tries Init again.
      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP);
      // Starts a fresh, empty helper list. This path is reached only when the connection point was
      // null, which after a final remove also means the old list was set to null.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    /// <summary>
    /// Forwards the sink's EventDateTimeChanged calls. The add and remove pattern here is shared by
    /// all twelve events in this class, and only the delegate field each one touches differs.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_EventDateTimeChangedEventHandler EventDateTimeChanged {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      // Tracks whether Monitor.Enter really acquired the lock, so the finally block never exits a
      // monitor this thread does not hold.
      bool lockTaken = false;
      try {
        // Locks on the provider instance itself. This serializes Init, Advise and the list changes
        // against concurrent adds and removes on any of the events.
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        // First subscription, or first one after all handlers were removed: connect before
        // advising.
        if (m_ConnectionPoint == null)  {
          Init();
        }
        // A new helper for each handler, even one already attached. Adding the same delegate twice
        // advises two helpers, and the COM source then reaches that handler twice per call.
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        // Registers the helper with the COM source. If Advise throws, the helper is never added to
        // the list and the lock is still released by the finally block.
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        // Until this assignment the helper's field is still null, so a callback delivered between
        // Advise and this line reaches the helper but is not forwarded.
        sinkHelper.m_EventDateTimeChangedDelegate = value;
        // Keeping the helper in the list is what lets remove find its cookie later.
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    // Detaches one handler. With no list, or with no helper holding an equal delegate, nothing
    // changes and no error is raised.
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          // Counts helpers for all events, not just this one. The count is taken before removal
          // and drives the release decision below.
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              // Delegate Equals compares target and method. A separately created delegate for the
              // same method on the same object therefore matches, and only the first match is
              // removed.
              if (((((object)(sinkHelper.m_EventDateTimeChangedDelegate)) != null) && sinkHelper.m_EventDateTimeChangedDelegate.Equals(value)))  {
                // Removed from the list before Unadvise. If Unadvise throws, the helper is already
                // gone from the list while the COM source may still hold it.
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // With other helpers left, the connection point stays open. Example: one helper
                // here and one for RangeReset gives count 2, so removing this handler keeps the
                // connection.
                if (count > 1)  {
                  break;
                }
                // This was the only helper: release the runtime wrapper for the connection point.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                // Clearing both fields returns the provider to its unconnected state, so a later
                // add goes through Init again.
                m_aEventSinkHelpers = null;
                break;
              }
              // No match at this index, so check the next helper. The loop ends after the last one
              // without a match.
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards PlaybackStateChanged with the enum value. The lock, lazy Init, one helper per add
    /// and cookie handling follow the pattern of the first event.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_PlaybackStateChangedEventHandler PlaybackStateChanged {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        // The out cookie is the only handle for this subscription. Losing it would make Unadvise
        // impossible for this helper.
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_PlaybackStateChangedDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              // Only helpers created for this event have a non-null field here, so helpers
              // belonging to other events are skipped even when their delegates are equal objects.
              if (((((object)(sinkHelper.m_PlaybackStateChangedDelegate)) != null) && sinkHelper.m_PlaybackStateChangedDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards RangeStartChanged. Removing its last handler frees the connection point only if no
    /// handlers for any other event remain.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_RangeStartChangedEventHandler RangeStartChanged {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_RangeStartChangedDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              // The match is checked against the field for this event alone, so a delegate
              // attached to RangeEndChanged is never removed here.
              if (((((object)(sinkHelper.m_RangeStartChangedDelegate)) != null) && sinkHelper.m_RangeStartChangedDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards RangeEndChanged. Its subscriptions share the same helper list and connection point
    /// as every other event in this class.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_RangeEndChangedEventHandler RangeEndChanged {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_RangeEndChangedDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_RangeEndChangedDelegate)) != null) && sinkHelper.m_RangeEndChangedDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // Example: two helpers in the list, both for this event. Removing one sees count 2
                // and breaks. Removing the second sees count 1 and releases the connection point.
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards EventLoaded with its name, time and info arguments. Each added handler gets its own
    /// advised helper.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_EventLoadedEventHandler EventLoaded {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        // Advise is called on the same connection point for every event's helpers. One COM source
        // therefore delivers all event kinds to every advised helper.
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_EventLoadedDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_EventLoadedDelegate)) != null) && sinkHelper.m_EventLoadedDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards ApplicationUnregistered with its name and two integers. The subscription handling
    /// matches the other events.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_ApplicationUnregisteredEventHandler ApplicationUnregistered {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ApplicationUnregisteredDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_ApplicationUnregisteredDelegate)) != null) && sinkHelper.m_ApplicationUnregisteredDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // The count comes from before RemoveAt, so count greater than 1 means at least one
                // helper is still in the list.
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards PlaybackSpeedChanged's float. Subscribing works the same as for the other events.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_PlaybackSpeedChangedEventHandler PlaybackSpeedChanged {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_PlaybackSpeedChangedDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        // Runs even when Init or Advise throws, so a failed subscription never leaves the provider
        // locked.
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_PlaybackSpeedChangedDelegate)) != null) && sinkHelper.m_PlaybackSpeedChangedDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards EventReset with the same argument shape as EventLoaded, but through its own
    /// delegate field and helpers.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_EventResetEventHandler EventReset {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_EventResetDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_EventResetDelegate)) != null) && sinkHelper.m_EventResetDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // Only one helper is removed per call. A delegate added twice needs two removes
                // before both its helpers are unadvised.
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards the argument-free PlayerHasLoadedMatchingMedia notification to each subscribed
    /// handler.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_PlayerHasLoadedMatchingMediaEventHandler PlayerHasLoadedMatchingMedia {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_PlayerHasLoadedMatchingMediaDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_PlayerHasLoadedMatchingMediaDelegate)) != null) && sinkHelper.m_PlayerHasLoadedMatchingMediaDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count > 1)  {
                  break;
                }
                // Reached only when this helper was the last one in the list across all events.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards RangeReset's RangeResetStates value.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_RangeResetEventHandler RangeReset {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_RangeResetDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        // After the final removal this field is null, so further removes return at once until an
        // add reconnects.
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_RangeResetDelegate)) != null) && sinkHelper.m_RangeResetDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards WorkingSetLoaded's five arguments: name, start, end, state and info.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_WorkingSetLoadedEventHandler WorkingSetLoaded {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_WorkingSetLoadedDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_WorkingSetLoadedDelegate)) != null) && sinkHelper.m_WorkingSetLoadedDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                // The cookie recorded by the matching add accessor identifies which advised sink
                // the COM source should drop.
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Forwards ContentLoadedInPlayer's four arguments. It is the last event handled with this
    /// subscription pattern.
    /// </summary>
    public event VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_ContentLoadedInPlayerEventHandler ContentLoadedInPlayer {
    add  {
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      int cookie = (int)0;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_ConnectionPoint == null)  {
          Init();
        }
        sinkHelper = new _DCommunicatorClientEvents_SinkHelper();
        cookie = (int)0;
        m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ContentLoadedInPlayerDelegate = value;
        m_aEventSinkHelpers.Add(((object)(sinkHelper)));
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    remove  {
      int count = (int)0;
      int index = (int)0;
      VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)null;
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(this, ref  lockTaken);
        {
        if (m_aEventSinkHelpers != null)  {
          count = m_aEventSinkHelpers.Count;
          index = 0;
          if (index < count)  {
            do  {
              sinkHelper = (VELTEVAN.Interop.ObviTiaCommunicatorClient._DCommunicatorClientEvents_SinkHelper)(m_aEventSinkHelpers[index]);
              if (((((object)(sinkHelper.m_ContentLoadedInPlayerDelegate)) != null) && sinkHelper.m_ContentLoadedInPlayerDelegate.Equals(value)))  {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                if (count > 1)  {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(((object)(m_ConnectionPoint)));
                m_ConnectionPoint = null;
                // Setting the list to null, rather than leaving it empty, is what makes later
                // removes skip their search.
                m_aEventSinkHelpers = null;
                break;
              }
              index = (index + 1);
            } while (index < count);
          }
        }
        }
      }
      finally {
        if (lockTaken)                                      System.Threading.Monitor.Exit(this);
      }
    }
    }
    /// <summary>
    /// Casting to IConnectionPointContainer throws at construction if the object does not implement
    /// it. Passing false to WeakReference means the reference does not track the object through
    /// finalization.
    /// </summary>
    public _DCommunicatorClientEvents_EventProvider(object value)  {
      
      m_wkConnectionPointContainer = new System.WeakReference(((object)((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(value))), false);
    }

    /// <summary>
    /// Hands teardown to Release, then calls GC.SuppressFinalize so no finalizer runs for this
    /// instance afterward.
    /// </summary>
    public void Dispose()  {
      Release();
      System.GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Playback states that PlaybackStateChanged passes through to its handlers. The values are
  /// int-based, and the Guid attribute gives the enum a fixed COM identity.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute( "BE7666CA-A975-48DD-A35E-0A03E93E8EA7")]
  public enum CommunicatorPlaystate :int {
    
    /// <summary>
    /// Members run from 0 to 4 in declaration order, and values outside this set are not rejected
    /// on the way to handlers.
    /// </summary>
    CommunicatorPlaystatePAUSED = 0,
    
    CommunicatorPlaystatePLAYING = 1,
    
    CommunicatorPlaystateFASTFOWARDING = 2,
    
    CommunicatorPlaystateREWINDING = 3,
    
    CommunicatorPlaystatePLAYINGATEND = 4}
}
