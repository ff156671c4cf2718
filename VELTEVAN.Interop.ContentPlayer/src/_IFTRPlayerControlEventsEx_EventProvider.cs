using System;

namespace VELTEVAN.Interop.ContentPlayer
{
  using System.Runtime.InteropServices;
  using System.Collections;

  // Implements "dispinterface _IFTRPlayerControlEventsEx". Handles connection and disconnection 
  // of event sinks during calls to IConnectionPoint.
  internal sealed partial class _IFTRPlayerControlEventsEx_EventProvider : _IFTRPlayerControlEventsEx_Event, System.IDisposable
  {

    // The connection point container.

    private  System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

    // Contains a list of _IFTRPlayerControlEventsEx_SinkHelper objects.

    private  System.Collections.ArrayList m_aEventSinkHelpers;

    // The cached connection point for the event interface.

    private  System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point for the event interface when the first handler of any event is
    /// added, and starts the shared sink list.
    /// </summary>
    private  void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;

      // The byte array is the interface identifier of the event interface and must match what the
      // component advertises.
      Guid uuid = new System.Guid(new System.Byte[] { 86, 6, 207, 20, 214, 199, 37, 72, 135, 174, 110, 241, 129, 195, 166, 47 });
      m_ConnectionPointContainer.FindConnectionPoint(ref uuid, out pConnectionPoint);
      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pConnectionPoint;

      // Create a new ArrayList to hold the sink helpers.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Every add, for any event, advises a new sink, so the component keeps one connection per
    /// subscribed handler.
    /// </summary>
    public event _IFTRPlayerControlEventsEx_PlayTimeChangedEventHandler PlayTimeChanged { add
    {
      _IFTRPlayerControlEventsEx_PlayTimeChangedEventHandler handler = value;
      // Adds and removes for all events share this lock and the one sink list, so Init runs once
      // and scans see a stable list.
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        // Advise runs before the handler is stored; if it throws, the sink is never added to the
        // list.
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_PlayTimeChangedDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    /// <summary>
    /// Searches only sinks whose play-time field matches, so a handler with the same target
    /// subscribed to another event is not removed here.
    /// </summary>
    remove
    {
      _IFTRPlayerControlEventsEx_PlayTimeChangedEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          // Delegate equality compares target and method, so an equivalent new delegate still
          // finds the sink.
          if ((SinkHelper.m_PlayTimeChangedDelegate != null) && (SinkHelper.m_PlayTimeChangedDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              // Count was read before RemoveAt, so 1 means no sinks remain for any event; the
              // connection point is released and the next add reconnects through Init.
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            // Stops after the first match because RemoveAt shifted later entries and Count no
            // longer matches the list.
            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_PlayStateChangedEventHandler PlayStateChanged { add
    {
      _IFTRPlayerControlEventsEx_PlayStateChangedEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_PlayStateChangedDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    /// <summary>
    /// Same removal rule as for play time: first matching sink only, unknown handlers ignored.
    /// </summary>
    remove
    {
      _IFTRPlayerControlEventsEx_PlayStateChangedEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_PlayStateChangedDelegate != null) && (SinkHelper.m_PlayStateChangedDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              // Releases the connection point only when this was the last sink across all events
              // of this interface.
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_ContentLoadingEventHandler ContentLoading { add
    {
      _IFTRPlayerControlEventsEx_ContentLoadingEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_ContentLoadingDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    /// <summary>
    /// Removal of one handler leaves sinks for other events connected.
    /// </summary>
    remove
    {
      _IFTRPlayerControlEventsEx_ContentLoadingEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_ContentLoadingDelegate != null) && (SinkHelper.m_ContentLoadingDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              // Count holds the size before removal, so 1 means the list is now empty.
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_ContentLoadedEventHandler ContentLoaded { add
    {
      _IFTRPlayerControlEventsEx_ContentLoadedEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_ContentLoadedDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    remove
    {
      _IFTRPlayerControlEventsEx_ContentLoadedEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_ContentLoadedDelegate != null) && (SinkHelper.m_ContentLoadedDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_ContentIntegrityStateChangedEventHandler ContentIntegrityStateChanged { add
    {
      _IFTRPlayerControlEventsEx_ContentIntegrityStateChangedEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_ContentIntegrityStateChangedDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    remove
    {
      _IFTRPlayerControlEventsEx_ContentIntegrityStateChangedEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_ContentIntegrityStateChangedDelegate != null) && (SinkHelper.m_ContentIntegrityStateChangedDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_PlaySpeedChangedEventHandler PlaySpeedChanged { add
    {
      _IFTRPlayerControlEventsEx_PlaySpeedChangedEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_PlaySpeedChangedDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    remove
    {
      _IFTRPlayerControlEventsEx_PlaySpeedChangedEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_PlaySpeedChangedDelegate != null) && (SinkHelper.m_PlaySpeedChangedDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_ContentRecordingEventHandler ContentRecording { add
    {
      _IFTRPlayerControlEventsEx_ContentRecordingEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_ContentRecordingDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    remove
    {
      _IFTRPlayerControlEventsEx_ContentRecordingEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_ContentRecordingDelegate != null) && (SinkHelper.m_ContentRecordingDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_ChannelVolumeChangedEventHandler ChannelVolumeChanged { add
    {
      _IFTRPlayerControlEventsEx_ChannelVolumeChangedEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_ChannelVolumeChangedDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    remove
    {
      _IFTRPlayerControlEventsEx_ChannelVolumeChangedEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_ChannelVolumeChangedDelegate != null) && (SinkHelper.m_ChannelVolumeChangedDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_MasterVolumeChangedEventHandler MasterVolumeChanged { add
    {
      _IFTRPlayerControlEventsEx_MasterVolumeChangedEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_MasterVolumeChangedDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    remove
    {
      _IFTRPlayerControlEventsEx_MasterVolumeChangedEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_MasterVolumeChangedDelegate != null) && (SinkHelper.m_MasterVolumeChangedDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    public event _IFTRPlayerControlEventsEx_PlaySpeedExChangedEventHandler PlaySpeedExChanged { add
    {
      _IFTRPlayerControlEventsEx_PlaySpeedExChangedEventHandler handler = value;
      lock(this)
      {
        // Initialize the connection point if this isn't done already.
        if (m_ConnectionPoint == null)
          Init();

        // Create a new sink helper object using the specified event interface delegate and add it to the 
        // array list.
        _IFTRPlayerControlEventsEx_SinkHelper NewSink = new _IFTRPlayerControlEventsEx_SinkHelper();
        Int32 Cookie = 0;
        m_ConnectionPoint.Advise(NewSink, out Cookie);
        NewSink.m_dwCookie = Cookie;
        NewSink.m_PlaySpeedExChangedDelegate = handler;
        m_aEventSinkHelpers.Add(NewSink);
      }
    }

    remove
    {
      _IFTRPlayerControlEventsEx_PlaySpeedExChangedEventHandler handler = value;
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
          _IFTRPlayerControlEventsEx_SinkHelper SinkHelper = ((_IFTRPlayerControlEventsEx_SinkHelper) (m_aEventSinkHelpers[Cntr]));
          if ((SinkHelper.m_PlaySpeedExChangedDelegate != null) && (SinkHelper.m_PlaySpeedExChangedDelegate.Equals(handler) == true))
          {
          
            // Remove the Nth sink helper.
            m_aEventSinkHelpers.RemoveAt(Cntr);

            // Unadvise and release the event sink.
            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

            // If this is the last sink then release the connection point.
            if (Count == 1)
            {
              System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }

            break;
          }
        }
      }
    } }

    /// <summary>
    /// The cast fails here if the object does not expose connection points.
    /// </summary>
    public  _IFTRPlayerControlEventsEx_EventProvider(System.Object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
    }

    /// <summary>
    /// Finalize disconnects any sinks still attached; suppressing finalization afterwards stops
    /// that cleanup from running twice.
    /// </summary>
    public  void Dispose()
    {
      // Disconnect any event sinks.
      GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      GC.SuppressFinalize(this);
    }
  }		
}
