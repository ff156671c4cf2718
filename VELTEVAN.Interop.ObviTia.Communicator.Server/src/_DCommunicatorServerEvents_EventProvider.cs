/*
 * Connects a COM server's outgoing event interface to ordinary .NET events. The provider wraps the
 * server object's connection-point container. The first handler added for any of the twelve events
 * looks up one shared connection point, and every add then advises a new sink helper, stores the
 * returned cookie and sets one delegate field on it. When the server raises an event it calls the
 * sink, which passes the arguments to its delegate if that field is set. Removing a handler finds
 * its sink and unadvises it by cookie; removing the last sink releases the connection point, so a
 * later add starts over. All changes to the connection point and sink list happen under a lock on
 * the provider instance.
 */
namespace VELTEVAN.Interop.ObviTia.Communicator.Server {
  using System;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// Receives calls from the COM connection point and forwards each to at most one delegate. Each
  /// instance is advised separately, so one subscription equals one sink with exactly one non-null
  /// delegate field.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class _DCommunicatorServerEvents_SinkHelper : _DCommunicatorServerEvents {
    
    /// <summary>
    /// Each of the twelve delegate fields belongs to one event. An add sets one field on a
    /// brand-new sink, and the matching remove compares only that field. So the field a sink has
    /// set decides both which forwarder does any work and which event's remove can find it.
    /// </summary>
    public _DCommunicatorServerEvents_EventDateTimeChangedEventHandler m_EventDateTimeChangedDelegate;
    
    public _DCommunicatorServerEvents_PlaybackStateChangedEventHandler m_PlaybackStateChangedDelegate;
    
    public _DCommunicatorServerEvents_PlaybackSpeedChangedEventHandler m_PlaybackSpeedChangedDelegate;
    
    public _DCommunicatorServerEvents_RangeStartChangedEventHandler m_RangeStartChangedDelegate;
    
    public _DCommunicatorServerEvents_RangeEndChangedEventHandler m_RangeEndChangedDelegate;
    
    public _DCommunicatorServerEvents_EventLoadedEventHandler m_EventLoadedDelegate;
    
    public _DCommunicatorServerEvents_ApplicationUnregisteredEventHandler m_ApplicationUnregisteredDelegate;
    
    public _DCommunicatorServerEvents_EventResetEventHandler m_EventResetDelegate;
    
    public _DCommunicatorServerEvents_PlayerHasLoadedMatchingMediaEventHandler m_PlayerHasLoadedMatchingMediaDelegate;
    
    public _DCommunicatorServerEvents_RangeResetEventHandler m_RangeResetDelegate;
    
    public _DCommunicatorServerEvents_WorkingSetLoadedEventHandler m_WorkingSetLoadedDelegate;
    
    public _DCommunicatorServerEvents_ContentLoadedInPlayerEventHandler m_ContentLoadedInPlayerDelegate;
    
    /// <summary>
    /// Cookie returned by IConnectionPoint.Advise; it is the only handle that Unadvise accepts, so
    /// it must be kept until the sink is removed.
    /// </summary>
    public int m_dwCookie;
    
    /// <summary>
    /// Each forwarder does nothing when its delegate is null. A sink therefore ignores every event
    /// except the one it was created for, even though the server calls all methods on every advised
    /// sink.
    /// </summary>
    public void EventDateTimeChanged(System.Int32 source, System.DateTime dateTime) {
      if ((this.m_EventDateTimeChangedDelegate != null)) {
        // The handler runs on the thread COM delivers the call on. An exception from the handler
        // leaves this method, so the COM caller gets a failure result instead of the handler's
        // exception. No remove clears this field, so a call the server delivers after Unadvise
        // still reaches the handler.
        this.m_EventDateTimeChangedDelegate(source, dateTime);
        return;
      }
    }
    
    /// <summary>
    /// The state value is handed on unchanged; the sink neither checks nor maps the
    /// CommunicatorPlaystate value.
    /// </summary>
    public void PlaybackStateChanged(System.Int32 source, CommunicatorPlaystate state) {
      if ((this.m_PlaybackStateChangedDelegate != null)) {
        this.m_PlaybackStateChangedDelegate(source, state);
        return;
      }
    }
    
    /// <summary>
    /// The speed is forwarded as received with no range check, so zero, negative or non-finite
    /// values reach the handler as they are.
    /// </summary>
    public void PlaybackSpeedChanged(System.Int32 source, System.Single speed) {
      if ((this.m_PlaybackSpeedChangedDelegate != null)) {
        this.m_PlaybackSpeedChangedDelegate(source, speed);
        return;
      }
    }
    
    /// <summary>
    /// The sink does not compare rangeStart with any range end, so a start later than the end is
    /// forwarded as it is.
    /// </summary>
    public void RangeStartChanged(System.Int32 source, System.DateTime rangeStart) {
      if ((this.m_RangeStartChangedDelegate != null)) {
        this.m_RangeStartChangedDelegate(source, rangeStart);
        return;
      }
    }
    
    /// <summary>
    /// Like RangeStartChanged, rangeEnd is forwarded without being compared with any start value.
    /// </summary>
    public void RangeEndChanged(System.Int32 source, System.DateTime rangeEnd) {
      if ((this.m_RangeEndChangedDelegate != null)) {
        this.m_RangeEndChangedDelegate(source, rangeEnd);
        return;
      }
    }
    
    /// <summary>
    /// name and details are passed on without null or empty checks, so the handler receives them
    /// exactly as the call delivered them.
    /// </summary>
    public void EventLoaded(System.Int32 source, System.String name, System.DateTime dateTime, System.String details) {
      if ((this.m_EventLoadedDelegate != null)) {
        this.m_EventLoadedDelegate(source, name, dateTime, details);
        return;
      }
    }
    
    /// <summary>
    /// code and detail are forwarded as plain integers; the sink gives them no meaning of its own.
    /// </summary>
    public void ApplicationUnregistered(System.Int32 source, System.String name, System.Int32 code, System.Int32 detail) {
      if ((this.m_ApplicationUnregisteredDelegate != null)) {
        this.m_ApplicationUnregisteredDelegate(source, name, code, detail);
        return;
      }
    }
    
    /// <summary>
    /// Takes the same four arguments as EventLoaded but reaches a different delegate field, so a
    /// handler for one of these two events is never called for the other.
    /// </summary>
    public void EventReset(System.Int32 source, System.String name, System.DateTime dateTime, System.String details) {
      if ((this.m_EventResetDelegate != null)) {
        this.m_EventResetDelegate(source, name, dateTime, details);
        return;
      }
    }
    
    /// <summary>
    /// Carries only the source value, so the handler learns nothing beyond which source raised it.
    /// </summary>
    public void PlayerHasLoadedMatchingMedia(System.Int32 source) {
      if ((this.m_PlayerHasLoadedMatchingMediaDelegate != null)) {
        this.m_PlayerHasLoadedMatchingMediaDelegate(source);
        return;
      }
    }
    
    /// <summary>
    /// The RangeResetStates value is forwarded unchanged, with no check that it is a defined
    /// member.
    /// </summary>
    public void RangeReset(System.Int32 source, RangeResetStates state) {
      if ((this.m_RangeResetDelegate != null)) {
        this.m_RangeResetDelegate(source, state);
        return;
      }
    }
    
    /// <summary>
    /// start, end and state are forwarded together with no check that start is not after end.
    /// </summary>
    public void WorkingSetLoaded(System.Int32 source, System.String name, System.DateTime start, System.DateTime end, WorkingSetStates state, System.String details) {
      if ((this.m_WorkingSetLoadedDelegate != null)) {
        this.m_WorkingSetLoadedDelegate(source, name, start, end, state, details);
        return;
      }
    }
    
    /// <summary>
    /// Same as WorkingSetLoaded without the state argument; nothing is checked before forwarding.
    /// </summary>
    public void ContentLoadedInPlayer(System.Int32 source, System.String name, System.DateTime start, System.DateTime end, System.String details) {
      if ((this.m_ContentLoadedInPlayerDelegate != null)) {
        this.m_ContentLoadedInPlayerDelegate(source, name, start, end, details);
        return;
      }
    }
    
    /// <summary>
    /// Starts with cookie 0 and no delegates; the provider assigns the cookie and exactly one
    /// delegate right after Advise.
    /// </summary>
    internal _DCommunicatorServerEvents_SinkHelper() {
      // A cookie of 0 is only a placeholder here. The add overwrites it with the Advise result
      // before the sink enters the list, and remove only reads cookies from sinks in the list.
      this.m_dwCookie = 0;
      // These null assignments equal the default field values; they keep every forwarder a no-op
      // until the add sets its one delegate after Advise.
      this.m_EventDateTimeChangedDelegate = null;
      this.m_PlaybackStateChangedDelegate = null;
      this.m_PlaybackSpeedChangedDelegate = null;
      this.m_RangeStartChangedDelegate = null;
      this.m_RangeEndChangedDelegate = null;
      this.m_EventLoadedDelegate = null;
      this.m_ApplicationUnregisteredDelegate = null;
      this.m_EventResetDelegate = null;
      this.m_PlayerHasLoadedMatchingMediaDelegate = null;
      this.m_RangeResetDelegate = null;
      this.m_WorkingSetLoadedDelegate = null;
      this.m_ContentLoadedInPlayerDelegate = null;
    }
  }
  
  /// <summary>
  /// Turns .NET event add/remove into COM connection-point subscriptions. Every add advises a new
  /// sink, so adding the same handler twice gives two server-side connections and two calls per
  /// event.
  /// </summary>
  internal sealed class _DCommunicatorServerEvents_EventProvider : VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_Event, System.IDisposable {
    
    /// <summary>
    /// Set once by the constructor and never replaced. Init asks it for the connection point each
    /// time the connection has to be rebuilt after the last remove.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    
    /// <summary>
    /// Holds the live sinks in subscription order. It is null before the first add and again after
    /// the last sink is removed, and it is rebuilt by Init.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    
    /// <summary>
    /// Init sets this together with the sink list once the lookup succeeds, and the last remove
    /// clears both together. The add tests this field to decide whether Init must run, while remove
    /// tests the list.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    /// <summary>
    /// Looks up the server's event connection point by interface ID and creates an empty sink list.
    /// It runs lazily on the first add and again after the last remove has released the connection
    /// point.
    /// </summary>
    private void Init() {
      // Receives the result of FindConnectionPoint. If the lookup throws, the assignments below
      // never run and neither field changes.
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
      // The 16 bytes form the interface ID passed to FindConnectionPoint. The Guid byte-array
      // constructor needs exactly 16 bytes and builds a new value on each Init call.
      System.Guid tmp_guid = new System.Guid(new byte[] {
            247,
            166,
            88,
            186,
            163,
            59,
            222,
            71,
            134,
            22,
            164,
            196,
            46,
            229,
            92,
            150});
      // If the server does not expose this connection point, the call throws here and the add that
      // triggered Init fails before any sink is advised.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
      // Kept for every later Advise and Unadvise until the last remove releases it.
      this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pConnectionPoint));
      // Init only runs while the connection point is null, and in that state the list is null as
      // well, so this line never discards live sinks.
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    
    /// <summary>
    /// Every add and remove locks this instance, so the connection point and sink list change only
    /// under the lock.
    /// </summary>
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_EventDateTimeChangedEventHandler EventDateTimeChanged { add {
      // The lock object is the provider itself. Any other code that locks this instance therefore
      // waits on, and blocks, every add and remove for all twelve events.
      System.Threading.Monitor.Enter(this);
      try {
        // A null connection point means that either nothing was ever subscribed or the last
        // subscription was removed. Either way, the connection has to be rebuilt before advising.
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        // A new sink is made for every add and never shared between subscriptions, which lets
        // remove unadvise one handler without touching the others.
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        // Advise comes before the sink is stored. If it throws, the list is unchanged and no
        // cookie is leaked.
        this.m_ConnectionPoint.Advise(helper, out cookie);
        // The cookie is the only link between this sink and its server-side connection; remove
        // passes it back to Unadvise.
        helper.m_dwCookie = cookie;
        // The delegate is assigned after Advise returns, so an event fired during Advise reaches a
        // sink with no delegate and is dropped.
        helper.m_EventDateTimeChangedDelegate = value;
        // Appending keeps the list in add order, and remove scans from the start, so of two equal
        // handlers the one added first is removed first.
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        // Exit runs even when Init or Advise throws, so a failed add never leaves the provider
        // locked.
        System.Threading.Monitor.Exit(this);
      }
    }
    
    /// <summary>
    /// Removes only the first sink whose delegate equals the handler; a handler added twice needs
    /// two removes. An unknown handler, or a remove before any add, does nothing.
    /// </summary>
    remove {
      // Remove takes the same lock as every add, so a handler cannot be removed while an add for
      // any event sits between Advise and storing its sink.
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          // cnt is the count before removal. Both of the following breaks end the loop right after
          // RemoveAt, so the shifted indexes are never read.
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          // An empty but non-null list occurs when Init succeeded and the first Advise then threw.
          // In that state remove finds nothing, and the connection point stays held until a later
          // add and the removal of its sink.
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              // Only sink helpers are ever put in the list, so this cast succeeds for every entry.
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              // Delegate equality compares target and method, so a separately created delegate for
              // the same method on the same object still matches. For example, adding obj.Handler
              // twice gives sinks A and B. The first remove finds A with cnt 2, unadvises it and
              // keeps the connection. The second finds B with cnt 1 and releases the connection
              // point.
              if (((sink.m_EventDateTimeChangedDelegate != null) 
                          && ((sink.m_EventDateTimeChangedDelegate.Equals(value) == true)))) {
                // The sink leaves the list before Unadvise. If Unadvise throws, the sink is
                // already gone locally while the server may still call it.
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // cnt > 1 means other subscriptions of any event type remain. In that case the
                // shared connection point must stay alive. For example, with 3 sinks removing one
                // just breaks; with 1 sink the connection is torn down.
                if ((cnt > 1)) {
                  break;
                }
                // The last sink is gone, so the COM reference to the connection point is released.
                // Nulling both fields makes the next add call Init again.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        // Reached on every path, including an exception from Unadvise or ReleaseComObject, so the
        // provider is never left locked.
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    /// <summary>
    /// Same sequence as the EventDateTimeChanged add, differing only in which delegate field the
    /// new sink receives. Each event carries its own copy, so a change to the subscription steps
    /// must be made in all twelve adds.
    /// </summary>
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_PlaybackStateChangedEventHandler PlaybackStateChanged { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        // If Init ran earlier in this same call and Advise now throws, the connection point stays
        // held with an empty list, and the next add reuses it without calling Init.
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Only this field is set, so the new sink answers PlaybackStateChanged calls and ignores
        // the other eleven.
        helper.m_PlaybackStateChangedDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        // A remove before any add, or after the last remove, finds the list null and returns
        // without touching the connection point.
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              // The null test skips sinks created by other events' adds, whose field here is null,
              // before Equals is called.
              if (((sink.m_PlaybackStateChangedDelegate != null) 
                          && ((sink.m_PlaybackStateChangedDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // cnt counts sinks of every event. For example, removing the only
                // PlaybackStateChanged handler while one RangeReset handler remains sees cnt 2 and
                // stops here, leaving the connection point in place.
                if ((cnt > 1)) {
                  break;
                }
                // ReleaseComObject lowers the runtime wrapper's reference count; once that reaches
                // zero, any later call through the wrapper throws, so the field must not be used
                // again.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_PlaybackSpeedChangedEventHandler PlaybackSpeedChanged { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        // While advised, the server holds a COM reference to the sink, which keeps the managed
        // sink alive even when nothing else on the managed side refers to it.
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_PlaybackSpeedChangedDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_PlaybackSpeedChangedDelegate != null) 
                          && ((sink.m_PlaybackSpeedChangedDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_RangeStartChangedEventHandler RangeStartChanged { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Only the start delegate is set. A handler that needs both range bounds must also add to
        // RangeEndChanged, which creates a second sink with its own cookie.
        helper.m_RangeStartChangedDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              // Only this field is compared, so removing a RangeStartChanged handler leaves any
              // RangeEndChanged sink with the same target untouched.
              if (((sink.m_RangeStartChangedDelegate != null) 
                          && ((sink.m_RangeStartChangedDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_RangeEndChangedEventHandler RangeEndChanged { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_RangeEndChangedDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_RangeEndChangedDelegate != null) 
                          && ((sink.m_RangeEndChangedDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_EventLoadedEventHandler EventLoaded { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // This event and EventReset have the same argument shape but distinct handler types, so a
        // handler added here is reachable only through this field.
        helper.m_EventLoadedDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_EventLoadedDelegate != null) 
                          && ((sink.m_EventLoadedDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_ApplicationUnregisteredEventHandler ApplicationUnregistered { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_ApplicationUnregisteredDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_ApplicationUnregisteredDelegate != null) 
                          && ((sink.m_ApplicationUnregisteredDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    /// <summary>
    /// Adding one handler method to both EventLoaded and EventReset takes two adds and produces two
    /// sinks, each advised separately.
    /// </summary>
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_EventResetEventHandler EventReset { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_EventResetDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_EventResetDelegate != null) 
                          && ((sink.m_EventResetDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_PlayerHasLoadedMatchingMediaEventHandler PlayerHasLoadedMatchingMedia { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // The handler for this event takes only the source value, matching the one-argument
        // forwarder on the sink.
        helper.m_PlayerHasLoadedMatchingMediaDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_PlayerHasLoadedMatchingMediaDelegate != null) 
                          && ((sink.m_PlayerHasLoadedMatchingMediaDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_RangeResetEventHandler RangeReset { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_RangeResetDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_RangeResetDelegate != null) 
                          && ((sink.m_RangeResetDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_WorkingSetLoadedEventHandler WorkingSetLoaded { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // The widest callback: all six arguments pass through the sink to this delegate unchanged.
        helper.m_WorkingSetLoadedDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_WorkingSetLoadedDelegate != null) 
                          && ((sink.m_WorkingSetLoadedDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    public event VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_ContentLoadedInPlayerEventHandler ContentLoadedInPlayer { add {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_ConnectionPoint == null)) {
          this.Init();
        }
        VELTEVAN.Interop.ObviTia.Communicator.Server.  _DCommunicatorServerEvents_SinkHelper helper = new VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_ContentLoadedInPlayerDelegate = value;
        this.m_aEventSinkHelpers.Add(helper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    remove {
      System.Threading.Monitor.Enter(this);
      try {
        if ((this.m_aEventSinkHelpers != null)) {
          int cnt = this.m_aEventSinkHelpers.Count;
          int i = 0;
          if ((0 < cnt)) {
            for (; (i < cnt); i = (i + 1)) {
              VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper sink = ((VELTEVAN.Interop.ObviTia.Communicator.Server._DCommunicatorServerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
              if (((sink.m_ContentLoadedInPlayerDelegate != null) 
                          && ((sink.m_ContentLoadedInPlayerDelegate.Equals(value) == true)))) {
                this.m_aEventSinkHelpers.RemoveAt(i);
                this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // As in every remove, only the first matching sink goes; a second equal handler on
                // this event stays advised until another remove.
                if ((cnt > 1)) {
                  break;
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    }
    
    /// <summary>
    /// The argument must implement IConnectionPointContainer, or the cast throws. No connection is
    /// made until the first handler is added.
    /// </summary>
    public _DCommunicatorServerEvents_EventProvider(object inputObject) {
      // Only the container reference is kept here and FindConnectionPoint is not called. A server
      // without this event source is therefore still accepted here and fails only at the first
      // add.
      this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(inputObject));
    }
    
    /// <summary>
    /// Only suppresses finalization. It neither unadvises sinks nor releases the connection point;
    /// that happens only when the last handler is removed.
    /// </summary>
    public void Dispose() {
      // No field is cleared, so the provider keeps working after Dispose: adds still advise,
      // removes still unadvise, and handlers already added keep receiving events.
      System.GC.SuppressFinalize(this);
    }
  }
}
