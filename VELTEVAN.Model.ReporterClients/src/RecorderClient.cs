/*
 * Drives the recorders on one machine through two WCF proxies. A request/response control proxy
 * handles names, settings, start and stop, configuration and schedules. A duplex subscribe proxy
 * sends its callbacks back to this object. Recorder objects are kept per name and created on first
 * lookup. Async requests carry the recorder name, and usually audit text, as user state, so the
 * completion handler can find the Recorder, write the audit entry and call OnOperationCompleted.
 * Each callback and each successful subscribe rearms a one-shot watchdog of DisconnectTime; if it
 * fires while no operation is pending, the subscribe proxy is aborted and each Recorder gets
 * OnTimeout on the captured synchronization context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using VELTEVAN.Model.ReporterClients.RecorderService;
using System.ServiceModel.Description;
using System.Collections.ObjectModel;
using System.ServiceModel.Channels;
using VELTEVAN.Model.ReporterClients.Properties;
using NLog;
using VELTEVAN.Model.Player;
using System.Threading;
using System.Security.Principal;

namespace VELTEVAN.Model.ReporterClients
{
    /// <summary>
    /// Reentrant concurrency keeps callback handling single-threaded on this object, but lets a
    /// callback make outgoing calls without blocking on the instance's own lock.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class RecorderClient : IRecorderSubscribeCallback, IDisposable, INotifyPropertyChanged
    {
        static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created and replaced only through the Client property, which attaches the eight
        /// completed handlers; Client and Dispose both detach them before dropping the proxy.
        /// </summary>
        private RecorderControlClient _controlClient;
        /// <summary>
        /// Created on demand by SubscribeClient with this object as the callback instance;
        /// TimerElapsed and Dispose abort it and set it to null.
        /// </summary>
        private RecorderSubscribeClient _subscribeClient;
        /// <summary>
        /// Recorders by name, filled lazily by the indexer and never pruned; TimerElapsed walks it
        /// to send OnTimeout.
        /// </summary>
        private Dictionary<string, Recorder> _recorders;
        /// <summary>
        /// Null until RecorderNames is first read, and null again after a failed name fetch, which
        /// makes the next read fetch again.
        /// </summary>
        private string[] _recorderNames;
        /// <summary>
        /// One-shot watchdog, created on the first non-null LastCallbackReceived and rearmed on
        /// later ones; Dispose disposes it.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Backing field of LastCallbackReceived; null means no callback has been stamped since
        /// start or since the last timeout.
        /// </summary>
        private DateTime? _lastCallbackTime;

        public RecorderClient(
            string machine,
            string bindingConfigName,
            string subscribeBindingConfigName)
        {
            _recorders = new Dictionary<string, Recorder>();
            BindingConfigName = bindingConfigName;
            SubscribeBindingConfigName = subscribeBindingConfigName;
            Machine = machine;
            // Settings.Default.DisconnectTime is read as whole seconds, so a setting of 30 gives a
            // watchdog period of 00:00:30.
            DisconnectTime = new TimeSpan(0, 0, Settings.Default.DisconnectTime);
            // The context of the constructing thread is captured here, and TimerElapsed calls
            // Context.Post on it, so the client should be built on a thread that has a
            // synchronization context.
            Context = SynchronizationContext.Current;
        }

        /// <summary>
        /// Tells a Recorder which request an OnOperationCompleted call reports on; each Begin/async
        /// method and its completion handler pass the same member.
        /// </summary>
        public enum OperationType
        {
            Subscribe,
            GetRecorderInfo,
            Configure,
            StartRecording,
            StopRecording,
            AddSchedule,
            RemoveSchedule,
            RetrieveSchedule,
            Unsubscribe
        };

        public SynchronizationContext Context { get; private set; }
        /// <summary>
        /// Host name written into both proxies' endpoint URIs, and used in log messages, trace
        /// identities and the audit identity.
        /// </summary>
        public string Machine { get; private set; }

        /// <summary>
        /// Gets or sets the disconnect time.  When elapsed, this causes the client to periodically 
        /// poll for whether or not the recorder as come back up
        /// </summary>
        public TimeSpan DisconnectTime { get; set; }

        #region Notify property class
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed on another thread between
        /// the null check and the call cannot cause a null invoke.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handlers = PropertyChanged;

            if (handlers != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                handlers(this, e);
            }
        }

        /// <summary>
        /// The Conditional attribute removes calls to this method from non-DEBUG builds, so it
        /// costs nothing in release.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,
            // public, instance property on this object.
            if (string.IsNullOrEmpty(propertyName))
                return;

            // The TypeDescriptor lookup by name returns null when this instance has no public
            // property of that name.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;

                if (this.ThrowOnInvalidPropertyName)
                    throw new ArgumentException(msg);
                else
                    System.Diagnostics.Debug.Fail(msg);
            }
        }

        /// <summary>
        /// Returns whether an exception is thrown, or if a Debug.Fail() is used
        /// when an invalid property name is passed to the VerifyPropertyName method.
        /// The default value is false, but subclasses used by unit tests might 
        /// override this property's getter to return true.
        /// </summary>
        protected virtual bool ThrowOnInvalidPropertyName { get; private set; }

        #endregion

        #region State properties
        public string[] RecorderNames
        {
            get
            {
                if (_recorderNames == null)
                {
                    // The first read starts the asynchronous fetch and returns at once;
                    // GetRecorderNamesCompleted later assigns the result through the private
                    // setter, which raises PropertyChanged.
                    Client.GetRecorderNamesAsync();
                    // A placeholder holding one empty name gives callers a non-null array while
                    // the fetch runs. Because the field is now non-null, later reads start no
                    // second fetch until a failure resets it to null.
                    _recorderNames = new string[] { "" };
                }
                return _recorderNames;
            }
            private set
            {
                _recorderNames = value;
                // Raised both for a real result and for the null set on failure; a listener that
                // re-reads after a null starts a new fetch.
                OnPropertyChanged("RecorderNames");
            }
        }

        /// <summary>
        /// Gets the recorder.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public Recorder this[string name]
        {
            get
            {
                // An unknown name gets a new Recorder bound to this client, so callbacks for a
                // recorder that was never looked up still find an object.
                if (!_recorders.ContainsKey(name))
                    _recorders[name] = new Recorder(this, name);

                return _recorders[name];
            }
        }

        /// <summary>
        /// Gets a value indicating whether [operation in progress].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [operation in progress]; otherwise, <c>false</c>.
        /// </value>
        public bool IsOperationInProgress { get; private set; }
        #endregion

        /// <summary>
        /// Blocking counterpart of the RecorderNames fetch; the result goes to the caller and
        /// _recorderNames is left untouched.
        /// </summary>
        public string[] GetRecorderNames()
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.Machine))
            {
                try
                {
                    return Client.GetRecorderNames();
                }
                catch (Exception ex)
                {
                    // Failures are logged at Debug level and rethrown unchanged, so callers see
                    // the service exception itself.
                    _logger.LogIt(LogLevel.Debug, "Error getting recording names {0}. {1}", Machine, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Synchronous read of one recorder's settings; unlike GetRecorderInfo, the result goes to
        /// the caller and not to the Recorder object.
        /// </summary>
        public RecordingInfo GetRecorderSettings(string recorderName)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    return Client.GetRecordingInfo(recorderName);
                }
                catch (Exception ex)
                {
                    _logger.LogIt(LogLevel.Debug, "Error getting recorder information from {0} {1}. {2}", recorderName, Machine, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Synchronous label change; the configuration sent sets only Label.
        /// </summary>
        public void SetRecordLabel(string recorderName, string label)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    var config = new RecorderConfiguration();
                    config.Label = label;
                    Client.Configure(recorderName, config);
                    // The audit text is formatted with a null subfolder, matching the
                    // configuration sent, and is written only after Configure returns; on failure
                    // the catch writes the same text with the exception.
                    AuditAction(string.Format(Resources.AuditConfigureRecorder, label, null), recorderName);
                }
                catch (Exception ex)
                {
                    _logger.LogIt(LogLevel.Debug, "Error configuring recording {0} on {1}. {2}", recorderName, Machine, ex);
                    AuditAction(string.Format(Resources.AuditConfigureRecorder, label, null), recorderName, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the server's list directly; the Recorder's ScheduledRecordings collection is not
        /// updated here.
        /// </summary>
        public ScheduledRecording[] GetScheduledRecordings(string recorderName)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    return Client.GetScheduledRecordings(recorderName);

                }
                catch (Exception ex)
                {
                    _logger.LogIt(LogLevel.Debug, "Error getting scheduled recordings for {0} on {1}. {2}", recorderName, Machine, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Blocking add that returns the schedule the server created; unlike
        /// BeginAddScheduledRecording, it does not append that schedule to the Recorder's
        /// collection.
        /// </summary>
        public ScheduledRecording AddScheduledRecording(string recorderName, DateTime start, DateTime stop, string reference, RecurrenceType recurrence, bool overwrite)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    var result = Client.AddScheduledRecording(recorderName, start, stop, reference, recurrence, overwrite);
                    // The success entry is written only after the server accepted the schedule; a
                    // throwing call is audited only in the catch, with the exception.
                    var auditAction = string.Format(Resources.AuditAddSchedule, start, stop, reference, recurrence);
                    this.AuditAction(auditAction, recorderName);
                    return result;
                }
                catch (Exception ex)
                {
                    _logger.LogIt(LogLevel.Debug, "Error adding scheduled recording for {0} on {1}. {2}", recorderName, Machine, ex);
                    var auditAction = string.Format(Resources.AuditAddSchedule, start, stop, reference, recurrence);
                    this.AuditAction(auditAction, recorderName, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// The schedule carries its own recorder name, which selects both the trace identity and
        /// the audit identity.
        /// </summary>
        public void RemoveScheduledRecording(ScheduledRecording schedule)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(schedule.RecorderName)))
            {
                try
                {
                    Client.RemoveScheduledRecording(schedule);
                    // Start, stop, reference and recurrence all come from the schedule object, so
                    // the audit entry describes the exact schedule removed.
                    var auditAction = string.Format(Resources.AuditRemoveSchedule, schedule.Start, schedule.Stop, schedule.Reference, schedule.Recurrence);
                    this.AuditAction(auditAction, schedule.RecorderName);
                }
                catch (Exception ex)
                {
                    _logger.LogIt(LogLevel.Debug, "Error removing scheduled recording for {0} on {1}. {2}", schedule.RecorderName, Machine, ex);
                    var auditAction = string.Format(Resources.AuditRemoveSchedule, schedule.Start, schedule.Stop, schedule.Reference, schedule.Recurrence);
                    this.AuditAction(auditAction, schedule.RecorderName, ex);
                    throw;
                }
            }
        }

        #region IRecorderSubscribeCallback Members
        /// <summary>
        /// Live-listening callbacks only restamp the watchdog; nothing is forwarded to a Recorder.
        /// </summary>
        public void OnLiveListeningStarted(string recorder)
        {
            LastCallbackReceived = DateTime.Now;
        }

        public void OnLiveListeningStopped(string recorder, DateTime time, int code, string error)
        {
            LastCallbackReceived = DateTime.Now;
        }

        public void OnSealedStateChanged(string recorder, bool sealedMode, string folder)
        {
            using (new NLogTraceMethodPath(_logger, GetRecorderID(recorder)))
            {
                // Each callback restamps LastCallbackReceived before forwarding, and that rearms
                // the disconnect timer for another DisconnectTime.
                LastCallbackReceived = DateTime.Now;
                // Looked up through the indexer, which creates the Recorder when this name has not
                // been seen before.
                var rec = this[recorder];
                if (rec != null)
                    rec.SealedMode = sealedMode;
            }
        }

        public void OnRecordingStarted(string recorder, string user)
        {
            using (new NLogTraceMethodPath(_logger, GetRecorderID(recorder)))
            {
                LastCallbackReceived = DateTime.Now;
                var rec = this[recorder];
                if (rec != null)
                    rec.OnRecordingStarted(user);
            }
        }

        public void OnRecordingStopped(string recorder, DateTime end, int code, string message)
        {
            using (new NLogTraceMethodPath(_logger, GetRecorderID(recorder)))
            {
                LastCallbackReceived = DateTime.Now;
                var rec = this[recorder];
                if (rec != null)
                    rec.OnRecordingStopped(end, code, message);
            }
        }

        /// <summary>
        /// Record time and the two level callbacks run without a trace scope; they only restamp the
        /// watchdog and forward.
        /// </summary>
        public void OnRecordTimeChanged(string recorder, DateTime time)
        {
            LastCallbackReceived = DateTime.Now;
            var rec = this[recorder];
            if (rec != null)
                rec.RecordTime = time;
        }

        public void OnRecordLabelChanged(string recorder, string label)
        {
            using (new NLogTraceMethodPath(_logger, GetRecorderID(recorder)))
            {
                LastCallbackReceived = DateTime.Now;
                var rec = this[recorder];
                if (rec != null)
                    rec.Label = label;
            }
        }

        public void OnRecordDateChanged(string recorder, DateTime time)
        {
            using (new NLogTraceMethodPath(_logger, GetRecorderID(recorder)))
            {
                LastCallbackReceived = DateTime.Now;
                var rec = this[recorder];
                if (rec != null)
                    rec.OnRecordDateChanged(time);
            }
        }

        /// <summary>
        /// Time, duration and the level samples are passed to the Recorder unchanged.
        /// </summary>
        public void OnInputLevels(string recorder, DateTime time, long durationMs, short[] audioLevels)
        {
            LastCallbackReceived = DateTime.Now;
            var rec = this[recorder];
            if (rec != null)
                rec.OnInputLevels(time, durationMs, audioLevels);
        }

        public void OnRecordLevels(string recorder, DateTime time, long durationMs, short[] audioLevels)
        {
            LastCallbackReceived = DateTime.Now;
            var rec = this[recorder];
            if (rec != null)
                rec.OnRecordLevels(time, durationMs, audioLevels);
        }

        /// <summary>
        /// Heartbeats name no recorder, so they only keep the watchdog from firing; if a full
        /// DisconnectTime passes with no callback of any kind, TimerElapsed runs.
        /// </summary>
        public void OnHeartbeat()
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    Machine))
            {
                LastCallbackReceived = DateTime.Now;
            }
        }

        /// <summary>
        /// The channel number is passed to the Recorder unchanged.
        /// </summary>
        public void OnInputLost(string recorder, int channel)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorder)))
            {
                LastCallbackReceived = DateTime.Now;
                var rec = this[recorder];
                if (rec != null)
                    rec.OnInputLost(channel);
            }
        }

        public void OnInputRecovered(string recorder, int channel)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorder)))
            {
                LastCallbackReceived = DateTime.Now;
                var rec = this[recorder];
                if (rec != null)
                    rec.OnInputRecovered(channel);
            }
        }
        #endregion

        /// <summary>
        /// Tears down in order: first the timer, so no watchdog stays pending, then the subscribe
        /// proxy, then the control proxy.
        /// </summary>
        public void Dispose()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }

            if (_subscribeClient != null)
            {
                try
                {
                    // Only an Opened channel sends UnsubscribeAll and closes gracefully; any other
                    // state goes straight to Abort.
                    if (_subscribeClient.State == CommunicationState.Opened)
                    {
                        _subscribeClient.UnsubscribeAll();
                        // The binding's close timeout, as Close() takes on .NET; Mono's Close() of a
                        // duplex channel waits a fixed minute, and never ends sooner.
                        ((ICommunicationObject)_subscribeClient).Close(_subscribeClient.Endpoint.Binding.CloseTimeout);
                    }
                    else
                    {
                        _subscribeClient.Abort();
                    }
                }
                catch (Exception ex)
                {
                    // A failed unsubscribe or close still ends in Abort, so the channel's
                    // resources are released.
                    _logger.LogIt(LogLevel.Debug, "Error closing subscribe connection to {0}. {1}", Machine, ex);
                    _subscribeClient.Abort();
                }
                finally
                {
                    // Handlers are removed in finally, so completions raised after Dispose no
                    // longer reach this object.
                    _subscribeClient.SubscribeCompleted -= new EventHandler<AsyncCompletedEventArgs>(SubscribeCompleted);
                    _subscribeClient.UnsubscribeCompleted -= new EventHandler<AsyncCompletedEventArgs>(UnsubscribeCompleted);
                    _subscribeClient = null;
                }
            }

            if (_controlClient != null)
            {
                try
                {
                    // Closed gracefully when Opened and aborted otherwise, like the subscribe
                    // proxy but with no unsubscribe step and no explicit timeout.
                    if (_controlClient.State == System.ServiceModel.CommunicationState.Opened)
                    {
                        _controlClient.Close();
                    }
                    else
                    {
                        _controlClient.Abort();
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogIt(LogLevel.Debug, "Error closing control connection to {0}. {1}", Machine, ex );
                    _controlClient.Abort();
                }
                finally
                {
                    _controlClient.GetRecordingInfoCompleted -= new EventHandler<GetRecordingInfoCompletedEventArgs>(GetRecordingInfoCompleted);
                    _controlClient.StartRecordingCompleted -= new EventHandler<AsyncCompletedEventArgs>(StartRecordingCompleted);
                    _controlClient.StopRecordingCompleted -= new EventHandler<AsyncCompletedEventArgs>(StopRecordingCompleted);
                    _controlClient.ConfigureCompleted -= new EventHandler<AsyncCompletedEventArgs>(ConfigureCompleted);
                    _controlClient.GetRecorderNamesCompleted -= new EventHandler<GetRecorderNamesCompletedEventArgs>(GetRecorderNamesCompleted);
                    _controlClient.AddScheduledRecordingCompleted -= new EventHandler<AddScheduledRecordingCompletedEventArgs>(AddScheduledRecordingCompleted);
                    _controlClient.GetScheduledRecordingsCompleted -= new EventHandler<GetScheduledRecordingsCompletedEventArgs>(GetScheduledRecordingsCompleted);
                    _controlClient.RemoveScheduledRecordingCompleted -= new EventHandler<AsyncCompletedEventArgs>(RemoveScheduledRecordingCompleted);
                    _controlClient = null;
                }
            }
        }

        /// <summary>
        /// Starts an async info request; GetRecordingInfoCompleted receives the reply and hands it
        /// to the Recorder through SetRecordingInfo.
        /// </summary>
        internal void GetRecorderInfo(string recorderName)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    // Set before the call, so a watchdog that fires meanwhile rearms itself
                    // instead of aborting the subscription; the matching completion handler clears
                    // it.
                    IsOperationInProgress = true;
                    // The user state holds only the name, so the completion handler writes no
                    // audit entry for this request.
                    Client.GetRecordingInfoAsync(recorderName, new string[] { recorderName });
                }
                catch (Exception ex)
                {
                    // If starting the call throws, no completion will arrive. The flag is
                    // therefore cleared here, and the Recorder is told of the failure, before the
                    // exception propagates.
                    IsOperationInProgress = false;
                    _logger.LogIt(LogLevel.Debug, "Error getting recorder information from {0} {1}. {2}", recorderName, Machine, ex);
                    this[recorderName].OnOperationCompleted(OperationType.GetRecorderInfo, ex);
                    throw;
                }
            }
        }

        internal void StartRecording(string recorderName, string user, bool sealedMode)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    IsOperationInProgress = true;
                    // The user state is {name, audit text}; StartRecordingCompleted audits
                    // userState[1] with the reply's error, so both success and failure are audited
                    // when the reply arrives.
                    Client.StartRecordingAsync(recorderName, user, sealedMode, new string[] { recorderName, Resources.AuditStartRecording });
                }
                catch (Exception ex)
                {
                    IsOperationInProgress = false;
                    _logger.LogIt(LogLevel.Debug, "Error starting recording on {0} {1}. {2}", recorderName, Machine, ex);
                    // A failure to send is audited here instead, with the exception, because no
                    // reply will come.
                    AuditAction(Resources.AuditStartRecording, recorderName, ex);
                    this[recorderName].OnOperationCompleted(OperationType.StartRecording, ex);
                    throw;
                }
            }
        }

        internal void StopRecording(string recorderName)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    IsOperationInProgress = true;
                    // Same user-state layout as StartRecording; StopRecordingCompleted reads the
                    // name and the audit text from it.
                    Client.StopRecordingAsync(recorderName, new string[] { recorderName, Resources.AuditStopRecording });
                }
                catch (Exception ex)
                {
                    IsOperationInProgress = false;
                    _logger.LogIt(LogLevel.Debug, "Error stopping recording on {0} {1}. {2}", recorderName, Machine, ex);
                    AuditAction(Resources.AuditStopRecording, recorderName, ex);
                    this[recorderName].OnOperationCompleted(OperationType.StopRecording, ex);
                    throw;
                }
            }
        }

        internal void Configure(string recorderName, string label, string subfolder)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    var config = new RecorderConfiguration();
                    config.Label = label;
                    config.Subfolder = subfolder;
                    IsOperationInProgress = true;
                    // The audit text is built from both label and subfolder and travels in the
                    // user state to ConfigureCompleted.
                    Client.ConfigureAsync(recorderName, config, new string[] { recorderName, string.Format(Resources.AuditConfigureRecorder, label, subfolder) });
                }
                catch (Exception ex)
                {
                    IsOperationInProgress = false;
                    _logger.LogIt(LogLevel.Debug, "Error configuring recording {0} on {1}. {2}", recorderName, Machine, ex );
                    AuditAction(string.Format(Resources.AuditConfigureRecorder, label, subfolder), recorderName, ex);
                    this[recorderName].OnOperationCompleted(OperationType.Configure, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Starts schedule retrieval; GetScheduledRecordingsCompleted replaces the Recorder's
        /// ScheduledRecordings with the reply.
        /// </summary>
        internal void BeginGetScheduledRecordings(string recorderName)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    Client.GetScheduledRecordingsAsync(recorderName, new string[] { recorderName });
                }
                catch (Exception ex)
                {
                    IsOperationInProgress = false;
                    _logger.LogIt(LogLevel.Debug, "Error getting scheduled recordings from {0} on {1}. {2}", recorderName, Machine, ex);
                    this[recorderName].OnOperationCompleted(OperationType.RetrieveSchedule, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// end is nullable and is passed through as given; a null end formats as an empty string in
        /// the audit text.
        /// </summary>
        internal void BeginAddScheduledRecording(string recorderName, DateTime start, DateTime? end, string reference, RecurrenceType recurrence, bool overwrite)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                try
                {
                    var auditAction = string.Format(Resources.AuditAddSchedule, start, end, reference, recurrence);
                    // The audit text is computed before sending, so AddScheduledRecordingCompleted
                    // can write it together with the server's outcome.
                    Client.AddScheduledRecordingAsync(recorderName, start, end, reference, recurrence, overwrite, new string[] { recorderName, auditAction });
                }
                catch (Exception ex)
                {
                    IsOperationInProgress = false;
                    _logger.LogIt(LogLevel.Debug, "Error adding scheduled recording for {0} on {1}. {2}",recorderName, Machine, ex) ;
                    var auditAction = string.Format(Resources.AuditAddSchedule, start, end, reference, recurrence);
                    AuditAction(auditAction, recorderName, ex);
                    this[recorderName].OnOperationCompleted(OperationType.AddSchedule, ex);
                    throw;
                }
            }
        }

        internal void BeginRemoveScheduledRecording(ScheduledRecording schedule)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(schedule.RecorderName)))
            {
                try
                {
                    // The schedule object itself is the user state, so
                    // RemoveScheduledRecordingCompleted can rebuild the audit text and remove that
                    // same object from the Recorder's collection.
                    Client.RemoveScheduledRecordingAsync(schedule, schedule);
                }
                catch (Exception ex)
                {
                    IsOperationInProgress = false;
                    _logger.LogIt(LogLevel.Debug, "Error removing scheduled recording for {0} on {1}. {2}", schedule.RecorderName, Machine, ex);
                    var auditAction = string.Format(Resources.AuditRemoveSchedule, schedule.Start, schedule.Stop, schedule.Reference, schedule.Recurrence);
                    AuditAction(auditAction, schedule.RecorderName, ex);
                    this[schedule.RecorderName].OnOperationCompleted(OperationType.RemoveSchedule, ex);
                    throw;
                }
            }
        }

        #region Control Client async callback handlers
        void StartRecordingCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The casts of UserState assume the string[] layout set by the Begin methods; any
            // other user state throws InvalidCastException here.
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(((string[])e.UserState)[0])))
            {
                this.IsOperationInProgress = false;
                var userState = (string[])e.UserState;
                var recorderName = userState[0];
                // Audits only when audit text was supplied; e.Error is null on success, so the
                // entry records either success or the failure.
                if (userState.Length >= 2 )
                {
                    AuditAction(userState[1], recorderName, e.Error);
                }

                // The Recorder is notified whether or not the call failed; e.Error carries the
                // failure.
                this[recorderName].OnOperationCompleted(OperationType.StartRecording, e.Error);
            }
        }

        void StopRecordingCompleted(object sender, AsyncCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(((string[])e.UserState)[0])))
            {
                // Cleared first, so the watchdog stops deferring even if auditing or the Recorder
                // throws afterwards.
                IsOperationInProgress = false;
                var userState = (string[])e.UserState;
                var recorderName = userState[0];
                if (userState.Length >= 2)
                {
                    AuditAction(userState[1], recorderName, e.Error);
                }
                this[recorderName].OnOperationCompleted(OperationType.StopRecording, e.Error);
            }
        }

        void GetRecordingInfoCompleted(object sender, GetRecordingInfoCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(((string[])e.UserState)[0])))
            {
                IsOperationInProgress = false;
                var recorderName = ((string[])e.UserState)[0];
                // On success the returned info replaces the Recorder's state through
                // SetRecordingInfo.
                if (e.Error == null)
                {
                    this[recorderName].SetRecordingInfo(e.Result);
                }
                else if (!(e.Error is FaultException))
                {
                    // Mono leaves a channel whose connection broke Opened, not Faulted: it is aborted
                    // here so that Client makes a new one when the recorder reconnects.
                    ((ICommunicationObject)sender).Abort();
                }
                // Runs for success, service faults and broken connections alike, and reports
                // e.Error unchanged.
                this[recorderName].OnOperationCompleted(OperationType.GetRecorderInfo, e.Error);
            }
        }

        void GetRecorderNamesCompleted(object sender, GetRecorderNamesCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.Machine))
            {
                IsOperationInProgress = false;
                // On error the names are reset to null, which raises PropertyChanged and makes the
                // next read of RecorderNames start another fetch instead of returning the
                // placeholder.
                if (e.Error != null)
                {
                    _logger.LogError(e.Error, "Error getting recorder names from {0}", Machine);
                    RecorderNames = null;
                    return;
                }
                RecorderNames = e.Result;
            }
        }

        void RemoveScheduledRecordingCompleted(object sender, AsyncCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(((ScheduledRecording)e.UserState).RecorderName)))
            {
                // UserState is the ScheduledRecording that BeginRemoveScheduledRecording passed.
                var schedule = e.UserState as ScheduledRecording;
                var recorder = this[schedule.RecorderName];
                // The audit entry is written on success and on failure alike; only a success
                // removes the entry from the local collection.
                var auditAction = string.Format(Resources.AuditRemoveSchedule, schedule.Start, schedule.Stop, schedule.Reference, schedule.Recurrence);
                AuditAction(auditAction, schedule.RecorderName, e.Error);
                if (e.Error == null)
                {
                    recorder.ScheduledRecordings.Remove(schedule);
                }
                recorder.OnOperationCompleted(OperationType.RemoveSchedule, e.Error);
            }
        }

        void GetScheduledRecordingsCompleted(object sender, GetScheduledRecordingsCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(((string[])e.UserState)[0])))
            {
                var recorderName = ((string[])e.UserState)[0];

                if (e.Error == null)
                {
                    // The whole collection is replaced with a new ObservableCollection built from
                    // the result, so anyone holding the old instance sees no change.
                    this[recorderName].ScheduledRecordings = new ObservableCollection<ScheduledRecording>(e.Result);
                }
                this[recorderName].OnOperationCompleted(OperationType.RetrieveSchedule, e.Error);
            }
        }

        void AddScheduledRecordingCompleted(object sender, AddScheduledRecordingCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(((string[])e.UserState)[0])))
            {
                this.IsOperationInProgress = false;
                var userState = (string[])e.UserState;
                var recorderName = userState[0];
                if (userState.Length >= 2)
                {
                    AuditAction(userState[1], recorderName, e.Error);
                }

                var recorder = this[recorderName];
                if (e.Error == null)
                {
                    // The schedule the server returned is appended, so the local list matches the
                    // server without a refetch.
                    recorder.ScheduledRecordings.Add(e.Result);
                }
                recorder.OnOperationCompleted(OperationType.AddSchedule, e.Error);
            }
        }

        void ConfigureCompleted(object sender, AsyncCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(((string[])e.UserState)[0])))
            {
                // Same pattern as the other handlers: clear the flag, audit with the reply's
                // error, then notify the Recorder.
                IsOperationInProgress = false;
                var userState = (string[])e.UserState;
                var recorderName = userState[0];
                if (userState.Length >= 2)
                {
                    AuditAction(userState[1], recorderName, e.Error);
                }
                this[recorderName].OnOperationCompleted(OperationType.Configure, e.Error);
            }
        }
        #endregion

        #region Subscription
        #region Subscribe methods
        /// <summary>
        /// Subscribes to notification from the recorder
        /// </summary>
        /// <param name="recorderName">Name of the recorder.</param>
        internal void Subscribe(string recorderName, EventTypeFlags eventFlags)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    string.Format("{0} {1} ({2})", recorderName, Machine, eventFlags)))
            {
                // Going through SubscribeClient creates the duplex proxy when none exists, or
                // replaces a faulted one, before either call below.
                RecorderSubscribeClient subscribeClient = SubscribeClient;
                // None means no events are wanted, so it is sent as an unsubscribe; in both cases
                // the recorder name is the user state that reaches the completion handlers.
                if (eventFlags == EventTypeFlags.None)
                {
                    _logger.LogIt(LogLevel.Debug, "Unsubscribing for events from {0} on {1}", recorderName, Machine);
                    subscribeClient.UnsubscribeAsync(recorderName, recorderName);
                    return;
                }
                _logger.LogIt(LogLevel.Debug, "Subscribing for events from {0} on {1} ({2})", recorderName, Machine, eventFlags);
                subscribeClient.SubscribeAsync(recorderName, eventFlags, (object)recorderName);
            }
        }

        internal void Unsubscribe(string recorderName)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(recorderName)))
            {
                // Unlike Subscribe, this reads the field directly and does nothing when there is
                // no subscribe proxy, so it never opens a connection just to unsubscribe.
                if (_subscribeClient != null)
                {
                    _logger.LogIt(LogLevel.Debug, "Unsubscribing for events from {0} on {1}", recorderName, Machine);
                    _subscribeClient.UnsubscribeAsync(recorderName, recorderName);
                }
            }
        }
        #endregion

        #region Subscribe audit completed handlers
        /// <summary>
        /// Handles the SubscribeCompleted event of the Client control.
        /// Start up a new timer.
        /// When this timer elapses, we change the state of all recorders to indicate connection was aborted
        /// This is also reset on any callback since a callback indicates that there is a connection
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.AsyncCompletedEventArgs"/> instance containing the event data.</param>
        void SubscribeCompleted(object sender, AsyncCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(e.UserState.ToString())))
            {
                // A successful subscribe stamps the callback time, which starts or rearms the
                // watchdog; a failed one leaves the timer as it was.
                if (e.Error == null)
                {
                    LastCallbackReceived = DateTime.Now;
                }
                else
                {
                    _logger.LogIt(LogLevel.Debug, "Error subscribing for events from {0} on {1}.\n{2}", e.UserState, Machine, e.Error);
                }

                // UserState is the recorder name given to SubscribeAsync or UnsubscribeAsync.
                var recorder = e.UserState as string;
                this[recorder].OnOperationCompleted(OperationType.Subscribe, e.Error);
            }
        }

        void UnsubscribeCompleted(object sender, AsyncCompletedEventArgs e)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    this.GetRecorderID(e.UserState.ToString())))
            {
                if (e.Error != null)
                {
                    _logger.LogIt(LogLevel.Debug, "Error unsubscribing for events from {0} on {1}.\n{2}", e.UserState, Machine, e.Error);
                }

                // An unsubscribe does not touch the watchdog; the Recorder is only told the
                // outcome.
                var recorder = e.UserState as string;
                this[recorder].OnOperationCompleted(OperationType.Unsubscribe, e.Error);
            }
        }
        #endregion
        #endregion

        #region Binding names
        /// <summary>
        /// Names of the endpoint configurations used when Client and SubscribeClient build their
        /// proxies; only the constructor sets them.
        /// </summary>
        private string BindingConfigName
        {
            get;
            set;
        }

        private string SubscribeBindingConfigName
        {
            get;
            set;
        }
        #endregion

        #region Timer methods
        /// <summary>
        /// Gets or sets the last time we received a callback
        /// </summary>
        /// <value>
        /// The last time we received a callback.
        /// </value>
        /// <remarks>
        /// When set, this will reset a timer for the disconnect time.  If no callbacks are received in this time,
        /// we consider the subscribe connection down and start polling instread, attempting to resubscribe when it comes back
        /// </remarks>
        private DateTime? LastCallbackReceived
        {
            get
            {
                return _lastCallbackTime;
            }
            set
            {
                // Only a changed value has any effect, so assigning the same time twice does not
                // rearm the timer.
                if (_lastCallbackTime != value)
                {
                    _lastCallbackTime = value;
                    // Setting null does not stop a pending timer; it only clears the stamp, so the
                    // next callback counts as a change.
                    if (_lastCallbackTime != null)
                    {
                        _logger.LogIt(LogLevel.Debug, "{0}: Resetting timer for {1} seconds", Machine, DisconnectTime );
                        if (_timer != null)
                        {
                            // A period of zero makes the timer one-shot, firing once
                            // DisconnectTime after the latest stamp. Example: with 30 seconds,
                            // callbacks at 0 s and 20 s move the firing from 30 s to 50 s.
                            _timer.Change(DisconnectTime, TimeSpan.Zero);
                        }
                        else
                        {
                            // The client is passed as the timer state, although TimerElapsed does
                            // not read it.
                            _timer = new Timer(new TimerCallback(TimerElapsed), this, DisconnectTime, TimeSpan.Zero);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the elapsed callback of the _timer.
        /// </summary>
        /// <param name="stateInfo">The timer state.</param>
        private void TimerElapsed(object stateInfo)
        {
            using (
                new NLogTraceMethodPath(
                    _logger,
                    Machine))
            {
                _logger.LogIt(LogLevel.Debug, "Timer elapsed at {0}", DateTime.Now);
                // While an operation is outstanding, the watchdog rearms for another
                // DisconnectTime instead of tearing down; completion handlers or the Begin
                // methods' catch blocks clear the flag.
                if (IsOperationInProgress)
                {
                    _logger.LogIt(LogLevel.Debug, "{0}: Operation in progress. Restarting timer for {1} seconds", Machine, DisconnectTime);
                    if (_timer != null)
                    {
                        _timer.Change(DisconnectTime, TimeSpan.Zero);
                    }
                    else
                    {
                        // Reached when _timer is null, for example after Dispose cleared it; a new
                        // one-shot timer is created.
                        _timer = new Timer(new TimerCallback(TimerElapsed), this, DisconnectTime, TimeSpan.Zero);
                    }
                    return;
                }

                _logger.LogIt(LogLevel.Debug, "{0}: Aborting subscribe connection", Machine);

                // Abort the channel so we can reestablish later
                if (_subscribeClient != null)
                {
                    _subscribeClient.Abort();
                }
                // Clearing the field makes the next Subscribe build a fresh proxy through
                // SubscribeClient.
                _subscribeClient = null;
                // Clearing the stamp means the first callback or successful subscribe afterwards
                // counts as a change and rearms the timer.
                LastCallbackReceived = null;

                // Let all recorders know the subscription is down; they will poll about whether it comes back up
                Context.Post(s =>
                {
                    // Runs on the captured context instead of the timer's thread-pool thread, so
                    // Recorder.OnTimeout and whatever it updates stay on that context's thread.
                    foreach (var rec in _recorders)
                        rec.Value.OnTimeout();
                }, null);
            }
        }
        #endregion

        #region Service connection instances
        private RecorderControlClient Client
        {
            get
            {
                #region Recreate Client if there is an error
                // A Faulted or Closed proxy cannot be reused, so it is aborted, unhooked and
                // dropped; the block below then builds a new one.
                if (_controlClient != null
                    && (_controlClient.State == CommunicationState.Faulted || _controlClient.State == CommunicationState.Closed))
                {
                    _logger.LogIt(LogLevel.Debug, "Aborting connection to client on {0}", Machine);
                    _controlClient.Abort();
                    _controlClient.GetRecordingInfoCompleted -= new EventHandler<GetRecordingInfoCompletedEventArgs>(GetRecordingInfoCompleted);
                    _controlClient.StartRecordingCompleted -= new EventHandler<AsyncCompletedEventArgs>(StartRecordingCompleted);
                    _controlClient.StopRecordingCompleted -= new EventHandler<AsyncCompletedEventArgs>(StopRecordingCompleted);
                    _controlClient.ConfigureCompleted -= new EventHandler<AsyncCompletedEventArgs>(ConfigureCompleted);
                    _controlClient.GetRecorderNamesCompleted -= new EventHandler<GetRecorderNamesCompletedEventArgs>(GetRecorderNamesCompleted);
                    _controlClient.AddScheduledRecordingCompleted -= new EventHandler<AddScheduledRecordingCompletedEventArgs>(AddScheduledRecordingCompleted);
                    _controlClient.GetScheduledRecordingsCompleted -= new EventHandler<GetScheduledRecordingsCompletedEventArgs>(GetScheduledRecordingsCompleted);
                    _controlClient.RemoveScheduledRecordingCompleted -= new EventHandler<AsyncCompletedEventArgs>(RemoveScheduledRecordingCompleted);
                    _controlClient = null;
                }
                #endregion

                #region Create Client if is does not exist yet
                if (_controlClient == null)
                {
                    _logger.LogIt(LogLevel.Debug, "Creating connection to client on {0}", Machine);
                    // Built from the named endpoint configuration; its address is adjusted next.
                    _controlClient = new RecorderControlClient(BindingConfigName);

                    // Set machine to send request to
                    UriBuilder builder = new UriBuilder(_controlClient.Endpoint.Address.Uri);
                    // Only the host is replaced with Machine; the scheme, port and path stay as
                    // configured.
                    builder.Host = Machine;
                    _controlClient.Endpoint.Address = new EndpointAddress(builder.Uri);

                    // Attach handlers
                    _controlClient.GetRecordingInfoCompleted += new EventHandler<GetRecordingInfoCompletedEventArgs>(GetRecordingInfoCompleted);
                    _controlClient.StartRecordingCompleted += new EventHandler<AsyncCompletedEventArgs>(StartRecordingCompleted);
                    _controlClient.StopRecordingCompleted += new EventHandler<AsyncCompletedEventArgs>(StopRecordingCompleted);
                    _controlClient.ConfigureCompleted += new EventHandler<AsyncCompletedEventArgs>(ConfigureCompleted);
                    _controlClient.GetRecorderNamesCompleted += new EventHandler<GetRecorderNamesCompletedEventArgs>(GetRecorderNamesCompleted);
                    _controlClient.AddScheduledRecordingCompleted += new EventHandler<AddScheduledRecordingCompletedEventArgs>(AddScheduledRecordingCompleted);
                    _controlClient.GetScheduledRecordingsCompleted += new EventHandler<GetScheduledRecordingsCompletedEventArgs>(GetScheduledRecordingsCompleted);
                    _controlClient.RemoveScheduledRecordingCompleted += new EventHandler<AsyncCompletedEventArgs>(RemoveScheduledRecordingCompleted);
                }
                #endregion

                return _controlClient;
            }
        }

        private RecorderSubscribeClient SubscribeClient
        {
            get
            {
                // If there was an error, revert the connection and attempt to recreate
                if (_subscribeClient != null
                    && _subscribeClient.State == CommunicationState.Faulted)
                {
                    // Only Faulted triggers a rebuild here, whereas the control proxy also
                    // rebuilds on Closed.
                    _logger.LogIt(LogLevel.Debug, "Aborting connection to subscribe client on {0}", Machine);
                    _subscribeClient.Abort();
                    _subscribeClient.SubscribeCompleted -= new EventHandler<AsyncCompletedEventArgs>(SubscribeCompleted);
                    _subscribeClient.UnsubscribeCompleted -= new EventHandler<AsyncCompletedEventArgs>(UnsubscribeCompleted);

                    _subscribeClient = null;
                }

                #region Create Client if it doesn't exist
                if (_subscribeClient == null)
                {
                    _logger.LogIt(LogLevel.Debug, "Creating proxy for subscribe client on {0}", Machine);
                    // The InstanceContext dispatches service callbacks to this object, which
                    // implements IRecorderSubscribeCallback.
                    var instanceContext = new InstanceContext(this);
                    _subscribeClient = new RecorderSubscribeClient(instanceContext, SubscribeBindingConfigName);

                    // Set machine to send request to
                    UriBuilder builder = new UriBuilder(_subscribeClient.Endpoint.Address.Uri);
                    // As for the control proxy, only the host changes to Machine.
                    builder.Host = Machine;
                    _subscribeClient.Endpoint.Address = new EndpointAddress(builder.Uri);

                    // Attach completed handlers
                    _subscribeClient.SubscribeCompleted += new EventHandler<AsyncCompletedEventArgs>(SubscribeCompleted);
                    _subscribeClient.UnsubscribeCompleted += new EventHandler<AsyncCompletedEventArgs>(UnsubscribeCompleted);
                }
                #endregion

                return _subscribeClient;
            }
        }
        #endregion

        private void AuditAction(string action, string recorder, Exception ex = null)
        {
            // The recorder identity comes from the resource format with the recorder name and
            // Machine; ex is passed on unchanged, null for a successful action.
            var recorderIdentity = string.Format(Resources.AuditRecorderIdentity, recorder, this.Machine);
            Audit.Log(action, recorderIdentity, ex);
        }

        private string GetRecorderID(string recorderName)
        {
            // Identity used for trace scopes; recorder R1 on machine M1 gives "R1 on M1".
            return string.Format("{0} on {1}", recorderName, Machine);
        }
    }
}
