/*
 * Wraps a COM communicator server object so an application can hold a session, read and change
 * shared playback state, and issue commands such as play, pause and load event. That state
 * includes the event label, play head time, range, working set, speed and loaded content. Most
 * properties and commands pass the session token in m_token to the server and rethrow a COM
 * ExternalException as the exception built by CommunicatorException.Create. A token of zero means
 * no session: LoadEvent, LoadWorkingSet and ResetEvent refuse to run then, and Unregister throws.
 * Private handlers take server notifications carrying the token of the session that caused the
 * change and drop those matching this client's token. They convert interop enums and integer
 * flags, then call each subscriber of the matching public event separately, logging and swallowing
 * any subscriber's exception so the rest still run.
 */
using System;
using VELTEVAN.ObviTia.Communicator.Exceptions;
using VELTEVAN.Interop.ObviTia.Communicator.Server;
using NLog;

namespace VELTEVAN.ObviTia.Communicator
{
	/// <summary>
	/// The Client class provides methods for managing sessions with the ObviTia.Communicator.Server class.
	/// </summary>
	public partial class Client
	{
		/// <summary>
		/// Static, so every Client instance shares it; it is used only to log exceptions thrown by
		/// event subscribers, and only at debug level.
		/// </summary>
		private static Logger _logger = LogManager.GetCurrentClassLogger();

		#region Member Variables

		/// <summary>
		/// One COM server object per Client, created in the constructor and used by every property,
		/// command and Unregister.
		/// </summary>
		private ObviTiaCommunicatorServer m_communicatorServer;
		/// <summary>
		/// Session token sent with every server call; zero means not registered. The notification
		/// handlers compare it with the token a notification carries so that changes made through
		/// this client are not reported back to it.
		/// </summary>
		private int m_token;
		/// <summary>
		/// Key that Unregister sends to the server; Unregister then resets it to an empty string.
		/// </summary>
		private string m_applicationKey;

		#endregion

		#region Event definitions

		/// <summary>
		/// The public events are raised only from the private notification handlers below, and only
		/// for notifications whose token differs from m_token.
		/// </summary>
		public event EventDateTimeUpdate EventDateTimeChanged;

		public event PlaybackStateUpdate PlaybackStateChanged;

		public event PlaybackSpeedUpdate PlaybackSpeedChanged;

		public event RangeStartUpdate RangeStartChanged;

		public event RangeEndUpdate RangeEndChanged;

		public event EventLoadedUpdate EventLoaded;

		public event RangeResetUpdate RangeReset;

		public event EventResetUpdate EventReset;

		public event ApplicationUnregisteredUpdate ApplicationUnregistered;

		public event PlayerHasLoadedMatchingMediaUpdate PlayerHasLoadedMatchingMedia;

		public event WorkingSetLoadedUpdate WorkingSetLoaded;

		public event ContentLoadedInPlayerUpdate ContentLoadedInPlayer;

		#endregion

		#region Exposed Properties

		/// <summary>
		/// The Event Label is the unique identifier for the collection of edits, tags, and cuts.
		/// </summary>
		/// <seealso cref="LoadEvent"/>
		public string EventLabel
		{
			// Same pattern as the other wrapped members: call the server with m_token and rethrow
			// a COM ExternalException as the exception returned by
			// CommunicatorException.Create(ex).
			get
			{
				try
				{
					return m_communicatorServer.get_EventLabel(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		/// <summary>
		/// The InitialSearchPath location at which to look for media files.
		/// This path provides a hint to the player that source material may be
		/// available at this location. To prepend a user-selectable default
		/// path, ensure that the Player is running, and send a null value for this parameter.
		/// </summary>
		public string InitialSearchPath
		{
			get
			{
				try
				{
					return m_communicatorServer.get_InitialSearchPath(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		/// <summary>
		/// The getter returns whatever the server reports, even when no start is set;
		/// IsRangeStartValid is a separate server call for that.
		/// </summary>
		public DateTime RangeStart
		{
			get
			{
				try
				{
					return m_communicatorServer.get_RangeStart(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
			set
			{
				try
				{
					// If the server's change notification carries this client's token,
					// m_communicatorServer_RangeStartChanged skips it, so subscribers on this
					// instance do not hear about their own change.
					m_communicatorServer.set_RangeStart(m_token, value);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public bool IsRangeStartValid
		{
			get
			{
				try
				{
					// The server reports the flag as an integer and any nonzero value maps to
					// true; for example 1 and -1 both give true, and only 0 gives false.
					return (m_communicatorServer.get_IsRangeStartSet(m_token) != 0);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public DateTime RangeEnd
		{
			get
			{
				try
				{
					return m_communicatorServer.get_RangeEnd(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
			set
			{
				try
				{
					m_communicatorServer.set_RangeEnd(m_token, value);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public bool IsRangeEndValid
		{
			get
			{
				try
				{
					return (m_communicatorServer.get_IsRangeEndSet(m_token) != 0);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}

		}

		/// <summary>
		/// Read-only here; the working set window is changed through LoadWorkingSet.
		/// </summary>
		public DateTime WorkingSetStart
		{
			get
			{
				try
				{
					return m_communicatorServer.get_WorkingSetStart(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public bool IsWorkingSetStartValid
		{
			get
			{
				try
				{
					return (m_communicatorServer.get_IsWorkingSetStartValid(m_token) != 0);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public DateTime WorkingSetEnd
		{
			get
			{
				try
				{
					return m_communicatorServer.get_WorkingSetEnd(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public bool IsWorkingSetEndValid
		{
			get
			{
				try
				{
					return (m_communicatorServer.get_IsWorkingSetEndValid(m_token) != 0);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}

		}

		/// <summary>
		/// True when the server can report the start of the content loaded in the player.
		/// </summary>
		public bool IsContentLoadedStartValid
		{
			get
			{
				try
				{
					// The returned value is discarded; only whether the call throws matters. An
					// ExternalException gives false, while any other exception type still
					// propagates.
					m_communicatorServer.get_ContentLoadedStart(m_token);
					return true;
				}
				catch (System.Runtime.InteropServices.ExternalException)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// True when the server can report the end of the content loaded in the player.
		/// </summary>
		public bool IsContentLoadedEndValid
		{
			get
			{
				try
				{
					// Same probe as IsContentLoadedStartValid, applied to the end. Reading
					// ContentLoadedEnd afterwards makes a second server call.
					m_communicatorServer.get_ContentLoadedEnd(m_token);
					return true;
				}
				catch (System.Runtime.InteropServices.ExternalException)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Play head position indicated during a play state.
		/// </summary>
		public DateTime EventDateTime
		{
			get
			{
				try
				{
					return m_communicatorServer.get_EventDateTime(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
			set
			{
				try
				{
					m_communicatorServer.set_EventDateTime(m_token, value);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		/// <summary>
		/// The current playback state of the player.
		/// </summary>
		public CommunicatorPlaystate PlaybackState
		{
			get
			{
				try
				{
					// This property exposes the interop CommunicatorPlaystate directly, whereas
					// PlaybackStateChanged delivers the nested PlaybackStates enum.
					return m_communicatorServer.get_PlaybackState(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
			set
			{
				try
				{
					m_communicatorServer.set_PlaybackState(m_token, value);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}

			}
		}
		/// <summary>
		/// The current playback speed of the player. This value must be greater than zero to set the Playback State to a playing state.
		/// </summary>
		public float PlaybackSpeed
		{
			get
			{
				try
				{
					return m_communicatorServer.get_PlaybackSpeed(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
			set
			{
				try
				{
					// The value is forwarded without a local range check, so zero or a negative
					// speed goes to the server as given.
					m_communicatorServer.set_PlaybackSpeed(m_token, value);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public bool PlayerActive
		{
			get
			{
				try
				{
					// Nonzero integer from the server means the player is active.
					return (m_communicatorServer.get_PlayerActive(m_token) != 0);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public string EventHyperlink
		{
			get
			{
				try
				{
					return m_communicatorServer.get_EventHyperlink(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
			set
			{
				try
				{
					m_communicatorServer.set_EventHyperlink(m_token, value);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		/// <summary>
		/// Nonzero integer from the server maps to true.
		/// </summary>
		public bool PlayerLoadedMatchingMedia
		{
			get
			{
				try
				{
					return (m_communicatorServer.get_PlayerLoadedMatchingMedia(m_token) != 0);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}

		}

		/// <summary>
		/// Throws when the server cannot report the end; IsContentLoadedEndValid makes the same
		/// call but returns false instead of throwing.
		/// </summary>
		public DateTime ContentLoadedEnd
		{
			get
			{
				try
				{
					return m_communicatorServer.get_ContentLoadedEnd(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		public DateTime ContentLoadedStart
		{
			get
			{
				try
				{
					return m_communicatorServer.get_ContentLoadedStart(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		/// <summary>
		/// The URI of the file to which the Media Player is assigned.
		/// </summary>
		public string PlayerMediaPath
		{
			get
			{
				try
				{
					return m_communicatorServer.get_PlayerMediaPath(m_token);
				}
				catch (System.Runtime.InteropServices.ExternalException ex)
				{
					throw CommunicatorException.Create(ex);
				}
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a new, not yet registered client.
		/// </summary>
		public Client()
		{
			// Creating the COM object sits outside any try block, so a failure here propagates
			// from the constructor unwrapped.
			m_communicatorServer = new ObviTiaCommunicatorServer();
			// Starts unregistered; LoadEvent, LoadWorkingSet, ResetEvent and Unregister all test
			// for zero.
			m_token = 0;
		}
		#endregion
		#region Public Methods

		#region Commands

		/// <summary>
		/// Starts playback, if techically possible.
		/// </summary>
		public void Play()
		{
			try
			{
				// No local token check; with token zero the call still goes to the server and any
				// COM failure is wrapped as usual.
				m_communicatorServer.Play(m_token);
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw CommunicatorException.Create(ex);
			}
		}

		/// <summary>
		/// Plays to the end rather than looping back: technically possible
		/// </summary>
		public void PlayAtEnd()
		{
			try
			{
				// Like Play, this forwards without checking whether the client is registered.
				m_communicatorServer.PlayAtEnd(m_token);
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw CommunicatorException.Create(ex);
			}
		}

		/// <summary>
		/// Pauses playback, if technically possible.
		/// </summary>
		public void Pause()
		{
			try
			{
				m_communicatorServer.Pause(m_token);
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw CommunicatorException.Create(ex);
			}
		}

		/// <summary>
		/// Changes the event being viewed in all listening applications to the indicated event, if possible.
		/// </summary>
		public void LoadEvent(string eventLabel,
								DateTime eventDateTime,
		  						string initialSearchPath)
		{
			// Checked before the arguments, so an unregistered client gets
			// ClientNotRegisteredException even when the label is blank.
			if (m_token == 0)
			{
				throw new ClientNotRegisteredException();
			}

			// Rejects an empty label with ArgumentException. A null label throws
			// NullReferenceException when Length is read, and a whitespace-only label passes.
			if (eventLabel.Length == 0 || eventLabel == System.String.Empty)
			{
				throw new System.ArgumentException("Cannot load event with blank label", "eventLabel");
			}

			if (eventDateTime.Day == 0)
			{
				throw new System.ArgumentException("Cannot load event with blank date", "eventDay");
			}

			// COM failures reach the caller as a CommunicatorException, like the other
			// wrapped calls.
			try
			{
				// initialSearchPath is not checked, so null reaches the server as given.
				m_communicatorServer.LoadEvent(m_token,
												eventLabel,
												eventDateTime,
												initialSearchPath);
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw CommunicatorException.Create(ex);
			}
		}

		/// <summary>
		/// Loads an event with a working set window. It applies the same registration and label
		/// checks as LoadEvent but does not compare the dates, so a start later than the end is
		/// forwarded as given.
		/// </summary>
		public void LoadWorkingSet(	string eventLabel,
									DateTime workingSetStart,
									DateTime workingSetEnd,
									WorkingSetStates workingSet,
									string initialSearchPath)
		{
			if (m_token == 0)
			{
				throw new ClientNotRegisteredException();
			}
			
			if (eventLabel.Length == 0 || eventLabel == System.String.Empty)
			{
				throw new System.ArgumentException("Cannot load event with blank label", "eventLabel");
			}

			try
			{
				m_communicatorServer.LoadWorkingSet(m_token,
													eventLabel,
													workingSetStart,
													workingSetEnd,
													(VELTEVAN.Interop.ObviTia.Communicator.Server.WorkingSetStates)workingSet,
													initialSearchPath);
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw CommunicatorException.Create(ex);
			}
		}

		/// <summary>
		/// Resets or moves the current range forward or back in the event to the indicated range, if possible.
		/// </summary>
		public void ResetRange(RangeResetStates rangeReset)
		{
			try
			{
				// No registration check here, unlike ResetEvent. The nested RangeResetStates is
				// cast by value: RangeStart 0, RangeEnd 1, BothRanges 2.
				m_communicatorServer.ResetRange(m_token, (VELTEVAN.Interop.ObviTia.Communicator.Server.RangeResetStates)rangeReset);
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw CommunicatorException.Create(ex);
			}
		}

		/// <summary>
		/// Restores the current event, range, and working set properties to the previous values, if possible.
		/// </summary>
		public void ResetEvent()
		{
			// Unlike ResetRange, this refuses to call the server without a session.
			if (m_token == 0)
			{
				throw new ClientNotRegisteredException();
			}
			
			try
			{
				m_communicatorServer.ResetEvent(m_token);
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw CommunicatorException.Create(ex);
			}
		}

		/// <summary>
		/// Convenience overload that passes an empty provider CLSID and a requested playback area
		/// of 0 to the three-argument Register.
		/// </summary>
		public void Register(string applicationKey)
		{
			string exteralContentProviderCLSID = "";
			uint oRequestedPlaybackArea = 0;

			Register(applicationKey,
						exteralContentProviderCLSID,
						oRequestedPlaybackArea);
		}

		/// <summary>
		/// Ends an active client session and sends an ApplicationUnregistered event to other connected clients.
		/// </summary>
		public void Unregister()
		{
			// Only an active session can be ended; a second call in a row throws
			// SessionNotActiveException.
			if (m_token != 0)
			{
				// Sends the stored key, not the token. The call is not inside a try/catch, so an
				// ExternalException reaches the caller unwrapped and leaves m_token and
				// m_applicationKey unchanged.
				m_communicatorServer.Unregister(m_applicationKey);
				m_applicationKey = System.String.Empty;
				m_token = 0;
			}
			else
			{
				throw new SessionNotActiveException();
			}
		}
		#region Event notifications to consumer

		/// <summary>
		/// Reports that some application left, with its key and two integer flags turned into
		/// bools. Example: with m_token 7, a notification with lToken 9 is delivered and one with
		/// lToken 7 is dropped.
		/// </summary>
		private void m_communicatorServer_ApplicationUnregistered(int lToken, string bstrApplicationKey, int bMasterApplication, int bPlayer)
		{
			if (m_token != lToken && ApplicationUnregistered != null)
			{
				// Looping over the invocation list instead of invoking the event once means a
				// throwing subscriber does not stop later ones. The list is a snapshot, so
				// subscribers added during the loop first hear the next notification.
				foreach (ApplicationUnregisteredUpdate invokeStep in ApplicationUnregistered.GetInvocationList())
				{
					if (invokeStep != null)
					{
						try
						{
							invokeStep(bstrApplicationKey, bMasterApplication != 0, bPlayer != 0);
						}
						catch (Exception notifyException)
						{
							// Don't let the event consumer break the driver
							if (_logger.IsDebugEnabled)
							{
								// When debug logging is off, the subscriber's exception leaves no
								// trace at all.
								_logger.Debug("Error sending ApplicationUnregistered for {0}. {1}", bstrApplicationKey, notifyException.ToString());
							}
						}
					}
				}				
			}			
		}

		/// <summary>
		/// Carries no data beyond the token; subscribers get a parameterless call.
		/// </summary>
		private void m_communicatorServer_PlayerHasLoadedMatchingMedia(int lToken)
		{
			if (m_token != lToken && PlayerHasLoadedMatchingMedia != null)
			{
				foreach (PlayerHasLoadedMatchingMediaUpdate invokeStep in PlayerHasLoadedMatchingMedia.GetInvocationList())
				{
					try
					{
						invokeStep();
					}
					catch (Exception notifyException)
					{
						// Don't let the event consumer break the driver
						if (_logger.IsDebugEnabled)
						{
							_logger.Debug("Error sending PlayerHasLoadedMatchingMedia. {0}", notifyException.ToString());
						}
					}
				}				
			}
		}

		/// <summary>
		/// Forwards label, time and search path unchanged. In the log message the exception is
		/// argument {0}, followed by label, time and path.
		/// </summary>
		private void m_communicatorServer_EventLoaded(int lToken, string bstrEventLabel, DateTime dtDateTime, string bstrInitialSearchPath)
		{
			if (m_token != lToken && EventLoaded != null)
			{
				foreach (EventLoadedUpdate invokeStep in EventLoaded.GetInvocationList())
				{
					try
					{
						invokeStep(bstrEventLabel, dtDateTime, bstrInitialSearchPath);
					}
					catch (Exception notifyException)
					{
						// Don't let the event consumer break the driver
						if (_logger.IsDebugEnabled)
						{
							_logger.Debug("Error sending EventLoaded for {1} {2} {3}. {0}", notifyException.ToString(), bstrEventLabel, dtDateTime, bstrInitialSearchPath);
						}
					}
				}				
			}			
		}

		/// <summary>
		/// Same shape as the EventLoaded handler, for the event being restored.
		/// </summary>
		private void m_communicatorServer_EventReset(int lToken, string bstrEventLabel, DateTime dtDateTime, string bstrInitialSearchPath)
		{
			if (m_token != lToken && EventReset != null)
			{
				foreach (EventResetUpdate invokeStep in EventReset.GetInvocationList())
				{
					try
					{
						invokeStep(bstrEventLabel, dtDateTime, bstrInitialSearchPath);
					}
					catch (Exception notifyException)
					{
						// Don't let the event consumer break the driver
						if (_logger.IsDebugEnabled)
						{
							_logger.Debug("Error sending EventReset for {1} {2} {3}. {0}", notifyException.ToString(), bstrEventLabel, dtDateTime, bstrInitialSearchPath);
						}
					}
				}				
			}			
		}

		/// <summary>
		/// Token filter and per-subscriber loop as in the other handlers.
		/// </summary>
		private void m_communicatorServer_PlaybackStateChanged(int lToken, CommunicatorPlaystate ePlaystate)
		{
			if (m_token != lToken && PlaybackStateChanged != null)
			{
				foreach (PlaybackStateUpdate invokeStep in PlaybackStateChanged.GetInvocationList())
				{
					try
					{
						// Cast by value: Paused 0, Playing 1, FastForwarding 2, Rewinding 3,
						// PlayingAtEnd 4. C# does not check enum casts, so a value outside 0 to 4
						// still reaches subscribers as an unnamed PlaybackStates value.
						invokeStep((PlaybackStates)ePlaystate);
					}
					catch (Exception notifyException)
					{
						// Don't let the event consumer break the driver
						if (_logger.IsDebugEnabled)
						{
							_logger.Debug("Error sending PlaybackStateChanged for {1}. {0}", notifyException.ToString(), ePlaystate);
						}
					}
				}
			}		
		}

		/// <summary>
		/// Forwards the new play head time to subscribers of EventDateTimeChanged.
		/// </summary>
		private void m_communicatorServer_EventDateTimeChanged(int lToken, DateTime dtEventDateTime)
		{
			if (m_token != lToken && EventDateTimeChanged != null)
			{
				foreach (EventDateTimeUpdate invokeStep in EventDateTimeChanged.GetInvocationList())
				{
					try
					{
						invokeStep(dtEventDateTime);
					}
					catch (Exception notifyException)
					{
						// Don't let the event consumer break the driver
						if (_logger.IsDebugEnabled)
						{
							_logger.Debug("Error sending EventDateTimeChanged for {1}. {0}", notifyException.ToString(), dtEventDateTime);
						}
					}
				}				
			}			
		}

		/// <summary>
		/// Forwards the new range end; the value is not compared with the current range start.
		/// </summary>
		private void m_communicatorServer_RangeEndChanged(int lToken, DateTime dtRangeEnd)
		{
			if (m_token != lToken && RangeEndChanged != null)
			{
				foreach (RangeEndUpdate invokeStep in RangeEndChanged.GetInvocationList())
				{
					if (invokeStep != null)
					{
						try
						{
							invokeStep(dtRangeEnd);
						}
						catch (Exception notifyException)
						{
							// Don't let the event consumer break the driver
							if (_logger.IsDebugEnabled)
							{
								_logger.Debug("Error sending RangeEndChanged for {1}. {0}", notifyException.ToString(), dtRangeEnd);
							}
						}
					}
				}				
			}			
		}

		/// <summary>
		/// Forwards the new range start, mirroring the RangeEnd handler.
		/// </summary>
		private void m_communicatorServer_RangeStartChanged(int lToken, DateTime dtRangeStart)
		{
			if (m_token != lToken && RangeStartChanged != null)
			{
				foreach (RangeStartUpdate invokeStep in RangeStartChanged.GetInvocationList())
				{
					if (invokeStep != null)
					{
						try
						{
							invokeStep(dtRangeStart);
						}
						catch (Exception notifyException)
						{
							// Don't let the event consumer break the driver
							if (_logger.IsDebugEnabled)
							{
								_logger.Debug("Error sending RangeStartChanged for {1}. {0}", notifyException.ToString(), dtRangeStart);
							}
						}
					}
				}				
			}			
		}

		/// <summary>
		/// The speed is passed to subscribers as received, including zero or negative values.
		/// </summary>
		private void m_communicatorServer_PlaybackSpeedChanged(int lToken, float fSpeed)
		{

			if (m_token != lToken && PlaybackSpeedChanged != null)
			{
				foreach (PlaybackSpeedUpdate invokeStep in PlaybackSpeedChanged.GetInvocationList())
				{
					if (invokeStep != null)
					{
						try
						{
							invokeStep(fSpeed);
						}
						catch (Exception notifyException)
						{
							// Don't let the event consumer break the driver
							if (_logger.IsDebugEnabled)
							{
								_logger.Debug("Error sending PlaybackSpeedChanged for {1}. {0}", notifyException.ToString(), fSpeed);
							}
						}
					}
				}				
			}			
		}

		private void m_communicatorServer_RangeReset(int lToken, VELTEVAN.Interop.ObviTia.Communicator.Server.RangeResetStates eRangeReset)
		{
			if (m_token != lToken && RangeReset != null)
			{
				foreach (RangeResetUpdate invokeStep in RangeReset.GetInvocationList())
				{
					if (invokeStep != null)
					{
						try
						{
							// Interop value cast to the nested RangeResetStates by number, the
							// reverse of the cast in ResetRange.
							invokeStep((RangeResetStates)eRangeReset);
						}
						catch (Exception notifyException)
						{
							// Don't let the event consumer break the driver
							if (_logger.IsDebugEnabled)
							{
								_logger.Debug("Error sending RangeReset for {1}. {0}", notifyException.ToString(), eRangeReset);
							}
						}
					}
				}				
			}			
		}

		/// <summary>
		/// Passes label, start, end and search path through unchanged; the log message shows start
		/// and end as a range.
		/// </summary>
		private void m_communicatorServer_ContentLoadedInPlayer(int lToken, string bstrEventLabel, DateTime dtStart, DateTime dtEnd, string bstrInitialSearchPath)
		{
			if (m_token != lToken && ContentLoadedInPlayer != null)
			{
				foreach (ContentLoadedInPlayerUpdate invokeStep in ContentLoadedInPlayer.GetInvocationList())
				{
					if (invokeStep != null)
					{
						try
						{
							invokeStep(bstrEventLabel, dtStart, dtEnd, bstrInitialSearchPath);
						}
						catch (Exception notifyException)
						{
							// Don't let the event consumer break the driver
							if (_logger.IsDebugEnabled)
							{
								_logger.Debug("Error sending ContentLoadedInPlayer for {1} {2}-{3} {4}. {0}", notifyException.ToString(), bstrEventLabel, dtStart, dtEnd, bstrInitialSearchPath);
							}
						}
					}
				}				
			}			
		}

		private void m_communicatorServer_WorkingSetLoaded(int lToken, string bstrEventLabel, DateTime dtStart, DateTime dtEnd, VELTEVAN.Interop.ObviTia.Communicator.Server.WorkingSetStates eWorkingSetState, string bstrInitialSearchPath)
		{
			if (m_token != lToken && WorkingSetLoaded != null)
			{
				foreach (WorkingSetLoadedUpdate invokeStep in WorkingSetLoaded.GetInvocationList())
				{
					if (invokeStep != null)
					{
						try
						{
							// The interop working set state is cast to the nested enum by number.
							// The debug message leaves the state out and logs only label, dates
							// and path.
							invokeStep(bstrEventLabel, dtStart, dtEnd, (WorkingSetStates)eWorkingSetState, bstrInitialSearchPath);
						}
						catch (Exception notifyException)
						{
							// Don't let the event consumer break the driver
							if (_logger.IsDebugEnabled)
							{
								_logger.Debug("Error sending WorkingSetLoaded for {1} {2}-{3} {4}. {0}", notifyException.ToString(), bstrEventLabel, dtStart, dtEnd, bstrInitialSearchPath);
							}
						}
					}
				}				
			}			
		}
		#endregion
		#endregion
		/// <summary>
		/// Member order matters: values are cast to and from the interop enum by number in
		/// LoadWorkingSet and the WorkingSetLoaded handler.
		/// </summary>
		public enum WorkingSetStates
		{
			WorkingSetStart,
			WorkingSetEnd,
			BothWorkingSet
		}

		/// <summary>
		/// Member order matters: ResetRange and the RangeReset handler cast these values to and
		/// from the interop enum by number.
		/// </summary>
		public enum RangeResetStates
		{
			RangeStart,
			RangeEnd,
			BothRanges
		}

		/// <summary>
		/// Filled only by casting CommunicatorPlaystate by number in the PlaybackStateChanged
		/// handler, so the member order must line up with the interop values.
		/// </summary>
		public enum PlaybackStates
		{
			Paused,
			Playing,
			FastForwarding,
			Rewinding,
			PlayingAtEnd
		}

		#region Delegates

		/// <summary>
		/// Signatures of the public events; the handlers fill them from server notifications after
		/// converting interop enums and integer flags.
		/// </summary>
		public delegate void EventDateTimeUpdate(DateTime eventDateTime);

		public delegate void PlaybackStateUpdate(PlaybackStates playState);

		public delegate void PlaybackSpeedUpdate(float playbackSpeed);

		public delegate void RangeStartUpdate(DateTime rangeStart);

		public delegate void RangeEndUpdate(DateTime rangeEnd);

		public delegate void EventLoadedUpdate(string eventLabel, DateTime eventDateTime, string initialSearchPath);

		public delegate void RangeResetUpdate(RangeResetStates rangeReset);

		public delegate void EventResetUpdate(string eventLabel, DateTime eventDateTime, string initialSearchPath);

		/// <summary>
		/// masterApplication and player are true when the server's integer flags are nonzero.
		/// </summary>
		public delegate void ApplicationUnregisteredUpdate(string applicationKey, bool masterApplication, bool player);

		public delegate void PlayerHasLoadedMatchingMediaUpdate();

		/// <summary>
		/// workingSetState is the nested enum, converted by number from the interop value.
		/// </summary>
		public delegate void WorkingSetLoadedUpdate(string eventLabel, DateTime workingSetStart, DateTime workingSetEnd, WorkingSetStates workingSetState, string initialSearchPath);

		public delegate void ContentLoadedInPlayerUpdate(string eventLabel, DateTime start, DateTime end, string path);

		#endregion


		#endregion
	}
}
