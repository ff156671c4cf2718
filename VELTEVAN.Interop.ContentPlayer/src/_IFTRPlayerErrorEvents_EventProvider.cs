using System;

namespace VELTEVAN.Interop.ContentPlayer
{
  using System.Runtime.InteropServices;
  using System.Collections;

  // Implements "dispinterface _IFTRPlayerErrorEvents". Handles connection and disconnection 
  // of event sinks during calls to IConnectionPoint.
  internal sealed partial class _IFTRPlayerErrorEvents_EventProvider : _IFTRPlayerErrorEvents_Event, System.IDisposable
  {

    // The connection point container.

    private  System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

    // Contains a list of _IFTRPlayerErrorEvents_SinkHelper objects.

    private  System.Collections.ArrayList m_aEventSinkHelpers;

    // The cached connection point for the event interface.

    private  System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point for the event interface on first subscription and starts an
    /// empty sink list, so both fields become non-null together.
    /// </summary>
    private  void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;

      // The byte array is the interface identifier of the event interface; it must match the
      // identifier the component advertises or no connection point is found.
      Guid uuid = new System.Guid(new System.Byte[] { 64, 94, 180, 207, 60, 231, 91, 66, 158, 252, 195, 36, 219, 153, 72, 37 });
      m_ConnectionPointContainer.FindConnectionPoint(ref uuid, out pConnectionPoint);
      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pConnectionPoint;

      // Create a new ArrayList to hold the sink helpers.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public event _IFTRPlayerErrorEvents_ErrorEventHandler Error { add
    {
      _IFTRPlayerErrorEvents_ErrorEventHandler handler = value;
      // Locking serializes subscribe and unsubscribe, so Init runs once and the sink list is not
      // changed while it is being scanned.
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerErrorEvents_SinkHelper NewSink = new _IFTRPlayerErrorEvents_SinkHelper();
        Int32 Cookie = 0;
        // Advise comes before the handler is stored, so a failing Advise leaves nothing
        // half-registered in the list.
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_ErrorDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    /// <summary>
    /// Removes only the first sink whose handler equals the one given; a handler added twice needs
    /// two removals, and an unknown handler is ignored.
    /// </summary>
    remove
    {
      _IFTRPlayerErrorEvents_ErrorEventHandler handler = value;
      lock(this)
      {
        // Just return if the connection point has been set to null.
        if (m_aEventSinkHelpers == null)
          return;

        // Remove the specified delegate from the sink helper with the matching delegate.
        Int32 Count = m_aEventSinkHelpers.Count;
        Int32 Cntr = 0;
        for (; (Cntr < Count); Cntr = (Cntr + 1))
        {
          // Extract the Nth sink helper and check to see if it contains the specified event interface 
          // delegate.
          _IFTRPlayerErrorEvents_SinkHelper SinkHelper = ((_IFTRPlayerErrorEvents_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          // Delegate equality compares target and method, so a new delegate over the same method
          // and instance still matches.
          if ((SinkHelper.m_ErrorDelegate != null) && (SinkHelper.m_ErrorDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              // Count was read before RemoveAt, so a value of 1 means the list is now empty; the
              // connection point is released and both fields reset, and the next add calls Init
              // again.
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            // Leaving at once matters because the list has shifted after RemoveAt and Count is
            // stale.
            break;
          }
        }
      }
    } }

    /// <summary>
    /// The container is cast eagerly, so an object that does not expose connection points fails
    /// here, not at first subscription.
    /// </summary>
    public  _IFTRPlayerErrorEvents_EventProvider(System.Object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
    }

    public  void Dispose()
    {
      // Disconnect any event sinks.
      GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      GC.SuppressFinalize(this);
    }
  }		
}
