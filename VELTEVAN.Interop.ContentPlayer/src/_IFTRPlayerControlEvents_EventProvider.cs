namespace VELTEVAN.Interop.ContentPlayer
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;
	using System.Threading;

	
	internal sealed partial class _IFTRPlayerControlEvents_EventProvider : _IFTRPlayerControlEvents_Event, IDisposable
	{
		#region Local declarations & Constructors

		/// <summary>
		/// ConnectionPointContainer for event binding.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Collection of event sink helpers.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// ConnectionPoint for event binding.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		#endregion
		
		#region Local Methods

		/// <summary>
		/// Fetches ComnnectionPoint for IFTRPlayerControlEvents interface.
		/// </summary>
		private void Init()
		{
			// Looks up the connection point once and starts an empty helper list; called lazily
			// from every add_ method while m_ConnectionPoint is null.
			IConnectionPoint tmp = null;

// Get the connection point for the event.

			Guid g = new Guid(new byte[]{16,45,112,206,67,98,70,67,144,253,2,188,250,77,147,3});

			// FindConnectionPoint throws if the control does not expose this source interface,
			// leaving m_ConnectionPoint null so the next add_ retries.
			m_ConnectionPointContainer.FindConnectionPoint(ref g ,out tmp);

// Store the connection point and create new collection of event sinks.

			m_ConnectionPoint = tmp;
			// A fresh list is created here because the last remove_ sets the list to null when it
			// releases the connection point.
			m_aEventSinkHelpers = new ArrayList();



		}
		#endregion

		#region _IFTRPlayerControlEvents Member
		public event _IFTRPlayerControlEvents_PlayTimeChangedEventHandler PlayTimeChanged { add
		{
			_IFTRPlayerControlEvents_PlayTimeChangedEventHandler m_PlayTimeChangedDelegate = value;
			// Locking on this serialises all add_ and remove_ calls, so Init, Advise and the list
			// update happen as one step per subscription.
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				// The first subscriber, or the first one after all were removed, reconnects to the
				// control.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				// A separate helper is advised per subscription, so the control calls every helper
				// for every event and each forwards only its own delegate.
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				// The cookie is stored before the helper joins the list, so remove_ can always
				// Unadvise it; if Advise throws, nothing is added.
				tmp.m_dwCookie = dwCookie; 
				tmp.m_PlayTimeChangedDelegate = m_PlayTimeChangedDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Removes the first helper whose delegate equals the given one; a handler added twice must
		/// be removed twice, and an unknown handler is ignored.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_PlayTimeChangedEventHandler m_PlayTimeChangedDelegate = value;
			Monitor.Enter(this);

			try
			{
				// Null when nothing was ever added or the last listener was already removed, so
				// removing then does nothing.
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    // Count is read before the loop; the loop breaks right after RemoveAt, so the
                    // stale count is never used to index.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						// Helpers for other events hold null here and are skipped, so only a
						// subscription of this event type can match.
						if(tmp.m_PlayTimeChangedDelegate != null && tmp.m_PlayTimeChangedDelegate.Equals(m_PlayTimeChangedDelegate))
						{
							// The helper leaves the list before Unadvise; if Unadvise throws, the
							// entry is already gone and its cookie cannot be used again.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								// Count holds the size before removal, so 1 means the list is now
								// empty; releasing the RCW and nulling both fields makes the next
								// add_ call Init again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops after one match so a duplicate registration of the same
							// handler stays subscribed.
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// Same register pattern as add_PlayTimeChanged: one advised helper per handler, connection
		/// point created on first use.
		/// </summary>
		public event _IFTRPlayerControlEvents_PlayStateChangedEventHandler PlayStateChanged { add
		{
			_IFTRPlayerControlEvents_PlayStateChangedEventHandler m_PlayStateChangedDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_PlayStateChangedDelegate = m_PlayStateChangedDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same unregister pattern as remove_PlayTimeChanged; the connection point is released only
		/// when the list empties.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_PlayStateChangedEventHandler m_PlayStateChangedDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_PlayStateChangedDelegate != null && tmp.m_PlayStateChangedDelegate.Equals(m_PlayStateChangedDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// One helper is advised per ContentLoading handler; Init runs first if no connection point
		/// is held.
		/// </summary>
		public event _IFTRPlayerControlEvents_ContentLoadingEventHandler ContentLoading { add
		{
			_IFTRPlayerControlEvents_ContentLoadingEventHandler m_ContentLoadingDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_ContentLoadingDelegate = m_ContentLoadingDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Only helpers holding an equal ContentLoading delegate can match; others are left
		/// advised.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_ContentLoadingEventHandler m_ContentLoadingDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_ContentLoadingDelegate != null && tmp.m_ContentLoadingDelegate.Equals(m_ContentLoadingDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// One helper is advised per ContentLoaded handler under the same lock as every other
		/// subscription.
		/// </summary>
		public event _IFTRPlayerControlEvents_ContentLoadedEventHandler ContentLoaded { add
		{
			_IFTRPlayerControlEvents_ContentLoadedEventHandler m_ContentLoadedDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_ContentLoadedDelegate = m_ContentLoadedDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Removing the last helper of any event type releases the shared connection point for all
		/// types.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_ContentLoadedEventHandler m_ContentLoadedDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_ContentLoadedDelegate != null && tmp.m_ContentLoadedDelegate.Equals(m_ContentLoadedDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// One helper is advised per ContentIntegrityStateChanged handler; its cookie is kept for
		/// Unadvise.
		/// </summary>
		public event _IFTRPlayerControlEvents_ContentIntegrityStateChangedEventHandler ContentIntegrityStateChanged { add
		{
			_IFTRPlayerControlEvents_ContentIntegrityStateChangedEventHandler m_ContentIntegrityStateChangedDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_ContentIntegrityStateChangedDelegate = m_ContentIntegrityStateChangedDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// The first equal delegate is removed and unadvised; duplicates stay registered.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_ContentIntegrityStateChangedEventHandler m_ContentIntegrityStateChangedDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_ContentIntegrityStateChangedDelegate != null && tmp.m_ContentIntegrityStateChangedDelegate.Equals(m_ContentIntegrityStateChangedDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// Registration for the single-precision speed event; PlaySpeedExChanged is a separate
		/// subscription.
		/// </summary>
		public event _IFTRPlayerControlEvents_PlaySpeedChangedEventHandler PlaySpeedChanged { add
		{
			_IFTRPlayerControlEvents_PlaySpeedChangedEventHandler m_PlaySpeedChangedDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_PlaySpeedChangedDelegate = m_PlaySpeedChangedDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Removes only a PlaySpeedChanged registration; a handler on PlaySpeedExChanged is
		/// untouched.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_PlaySpeedChangedEventHandler m_PlaySpeedChangedDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_PlaySpeedChangedDelegate != null && tmp.m_PlaySpeedChangedDelegate.Equals(m_PlaySpeedChangedDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// One helper is advised per ContentRecording handler; Init runs first if needed.
		/// </summary>
		public event _IFTRPlayerControlEvents_ContentRecordingEventHandler ContentRecording { add
		{
			_IFTRPlayerControlEvents_ContentRecordingEventHandler m_ContentRecordingDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_ContentRecordingDelegate = m_ContentRecordingDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// A handler not in the list, or removal after all listeners are gone, does nothing.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_ContentRecordingEventHandler m_ContentRecordingDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_ContentRecordingDelegate != null && tmp.m_ContentRecordingDelegate.Equals(m_ContentRecordingDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// One helper is advised per ChannelVolumeChanged handler.
		/// </summary>
		public event _IFTRPlayerControlEvents_ChannelVolumeChangedEventHandler ChannelVolumeChanged { add
		{
			_IFTRPlayerControlEvents_ChannelVolumeChangedEventHandler m_ChannelVolumeChangedDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_ChannelVolumeChangedDelegate = m_ChannelVolumeChangedDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// The Count == 1 check treats this removal as the last listener across all event types.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_ChannelVolumeChangedEventHandler m_ChannelVolumeChangedDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_ChannelVolumeChangedDelegate != null && tmp.m_ChannelVolumeChangedDelegate.Equals(m_ChannelVolumeChangedDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// One helper is advised per MasterVolumeChanged handler.
		/// </summary>
		public event _IFTRPlayerControlEvents_MasterVolumeChangedEventHandler MasterVolumeChanged { add
		{
			_IFTRPlayerControlEvents_MasterVolumeChangedEventHandler m_MasterVolumeChangedDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_MasterVolumeChangedDelegate = m_MasterVolumeChangedDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Matching uses delegate equality, so an equal delegate instance removes the subscription.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_MasterVolumeChangedEventHandler m_MasterVolumeChangedDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_MasterVolumeChangedDelegate != null && tmp.m_MasterVolumeChangedDelegate.Equals(m_MasterVolumeChangedDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		/// <summary>
		/// One helper is advised per PlaySpeedExChanged handler.
		/// </summary>
		public event _IFTRPlayerControlEvents_PlaySpeedExChangedEventHandler PlaySpeedExChanged { add
		{
			_IFTRPlayerControlEvents_PlaySpeedExChangedEventHandler m_PlaySpeedExChangedDelegate = value;
			Monitor.Enter(this);

			try
			{//The listener registers for the event.
				if(m_ConnectionPoint == null)
					Init();

				_IFTRPlayerControlEvents_SinkHelper tmp = new _IFTRPlayerControlEvents_SinkHelper();		
				int dwCookie = 0;
				
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie; 
				tmp.m_PlaySpeedExChangedDelegate = m_PlaySpeedExChangedDelegate;
				
				//Add new delegate to collection.
				m_aEventSinkHelpers.Add(tmp);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// The first matching helper is removed and unadvised; the connection point is freed when
		/// none remain.
		/// </summary>
		remove
		{
			_IFTRPlayerControlEvents_PlaySpeedExChangedEventHandler m_PlaySpeedExChangedDelegate = value;
			Monitor.Enter(this);

			try
			{
				if(m_aEventSinkHelpers != null)
				{//The listener unregisters itself from the event.
                    int Count = m_aEventSinkHelpers.Count;

					for(int i = 0; i < Count; ++i)
					{
						_IFTRPlayerControlEvents_SinkHelper tmp = (_IFTRPlayerControlEvents_SinkHelper) m_aEventSinkHelpers[i];

						if(tmp.m_PlaySpeedExChangedDelegate != null && tmp.m_PlaySpeedExChangedDelegate.Equals(m_PlaySpeedExChangedDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp.m_dwCookie);

							// If there are no listeners left, release connection point and delete event sinks.

							if(Count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		} }
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an instance of _IFTRPlayerControlEvents_EventProvider Class.
		/// </summary>
		public _IFTRPlayerControlEvents_EventProvider(Object RCW)
		{
			// The cast throws InvalidCastException if the object does not implement
			// IConnectionPointContainer, so an unusable object fails at construction.
			m_ConnectionPointContainer = (IConnectionPointContainer) RCW;
		}

		#endregion

		#region IDisposable
		/// <summary>
		/// Equivalent to Finalize.
		/// </summary>
		public void Dispose()
		{
			// Finalize is expected to release whatever subscriptions remain; SuppressFinalize then
			// stops the GC from running it a second time.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
		#endregion

	} //End of Class _IFTRPlayerControlEvents_EventProvider
} //End of Namespace VELTEVAN.Interop.ContentPlayer
