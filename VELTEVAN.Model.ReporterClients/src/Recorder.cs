/*
 * Keeps the client-side state of one named recorder reached through a parent RecorderClient, and
 * turns service calls and callbacks into a RecordState state machine, typed events and
 * property-change notifications. Public requests such as StartRecording, Configure or Refresh go
 * straight to the parent only when the recorder is free; otherwise they are stored as queue
 * entries and replayed one at a time. Each finished call is reported to OnOperationCompleted,
 * which lowers the operation counter, reports any failure, rolls back or drops the state, and then
 * replays the next queued entry or clears the queue. Callbacks such as OnRecordingStarted,
 * SetRecordingInfo and OnInputLost update state and raise events. Two one-shot timers re-subscribe
 * after a disconnect and refresh the status when a start or stop callback is late, and both post
 * their work to the parent's synchronization context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using System.Collections.ObjectModel;

using NLog;
using VELTEVAN.Model.Player;

using VELTEVAN.Model.ReporterClients.RecorderService;
using VELTEVAN.Model.ReporterClients.Properties;

namespace VELTEVAN.Model.ReporterClients
{
    /// <summary>
    /// One instance stands for the recorder named RecorderName on Parent.Machine. Listeners attach
    /// through the custom event accessors below, which store handlers in the per-instance Events
    /// list and record in EventFlags which event groups are wanted.
    /// </summary>
    public class Recorder : INotifyPropertyChanged
    {
        /// <summary>
        /// Possible recorder states
        /// </summary>
        public enum RecordStatus
        {
            Disconnected,
            Connecting,
            /// <summary>
            /// The declared order matters: IsConnected tests Connected through Stopping as a
            /// numeric range, so a value inserted between them would change which states count as
            /// connected.
            /// </summary>
            Connected,
            Starting,
            Started,
            Stopping,
            Disconnecting
        }

        #region Events

        /// <summary>
        /// Raised through OnPropertyChanged by the property setters whenever a stored value
        /// actually changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static key objects are shared by all instances. They only identify an entry in each
        /// instance's own EventHandlerList, so the handlers themselves stay per recorder.
        /// </summary>
        private static readonly object RecordStateChangedEvent = new object();

        /// <summary>
        /// Occurs when obvitia state changes.
        /// </summary>
        /// <remarks>
        /// Initially, obvitia state is Disconnected.  
        /// When monitoring is enabled, the state will change to Connecting and then either to Connected (if no errors) 
        /// or remain in the Disconnected state (if any error occurs).
        /// When the StartRecording() function is called,
        /// the recorder switches to Starting state and then goes to Started state (or Connected if recording could not be started).
        /// StopRecording() similarly switches the recorder to Stopping state and then either 
        /// to Connected if stopping succeeded or back to Started if stopping failed.
        /// 
        /// Note: the Started event handler is invoked after the recorder is actually started,
        /// i.e. the state changes from Starting to Started.  One can also query the rerorder
        /// at any time for the IsStarted flag, which turns pue as soon as the recorder is
        /// started, although it may not be recording audio yet.
        /// </remarks>
        public event EventHandler<RecordStatusEventArgs> RecordStateChanged
        {
            add
            {
                // Setting the Standard bit marks that state events are wanted. EventFlags is the
                // value handed to Parent.Subscribe when Subscribe runs.
                EventFlags |= EventTypeFlags.Standard;
                Events.AddHandler(RecordStateChangedEvent, value);
            }
            remove
            {
                // Removing a handler leaves the Standard bit set, even when the last handler goes.
                using (new NLogTraceMethodPath(_logger))
                {
                    Events.RemoveHandler(RecordStateChangedEvent, value);
                }
            }
        }

        /// <summary>
        /// Key for errors the recorder service reports, as opposed to transport failures, which use
        /// CommunicationErrorEvent.
        /// </summary>
        private static readonly object RecordErrorEvent = new object();

        public event EventHandler<ErrorEventArgs> RecordError
        {
            add
            {
                using (new NLogTraceMethodPath(_logger))
                {
                    EventFlags |= EventTypeFlags.Standard;
                    Events.AddHandler(RecordErrorEvent, value);
                }
            }
            remove
            {
                using (new NLogTraceMethodPath(_logger))
                {
                    Events.RemoveHandler(RecordErrorEvent, value);
                }
            }
        }


        private static readonly object RecordTimeChangedEvent = new object();

        public event EventHandler<RecordTimeEventArgs> RecordTimeChanged
        {
            add
            {
                EventFlags |= EventTypeFlags.Standard;
                Events.AddHandler(RecordTimeChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(RecordTimeChangedEvent, value);
            }
        }

        private static readonly object RecordLabelChangedEvent = new object();

        public event EventHandler<StringEventArgs> RecordLabelChanged
        {
            add
            {
                EventFlags |= EventTypeFlags.Standard;
                Events.AddHandler(RecordLabelChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(RecordLabelChangedEvent, value);
            }
        }


        private static readonly object RecordDateChangedEvent = new object();

        public event EventHandler<RecordTimeEventArgs> RecordDateChanged
        {
            add
            {
                EventFlags |= EventTypeFlags.Standard;
                Events.AddHandler(RecordDateChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(RecordDateChangedEvent, value);
            }
        }

        private static readonly object SealedStateChangedEvent = new object();

        public event EventHandler<SealedStateEventArgs> SealedStateChanged
        {
            add
            {
                EventFlags |= EventTypeFlags.Standard;
                Events.AddHandler(SealedStateChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(SealedStateChangedEvent, value);
            }
        }


        private static readonly object RecordLevelsChangedEvent = new object();

        public event EventHandler<AudioLevelEventArgs> RecordLevelsChanged
        {
            add
            {
                // The RecordLevels bit tracks whether any level handler is attached, so it is set
                // on add and cleared on the last remove below.
                EventFlags |= EventTypeFlags.RecordLevels;
                Events.AddHandler(RecordLevelsChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(RecordLevelsChangedEvent, value);
                // EventHandlerList returns null for a key once its last delegate has been removed,
                // which is how an empty subscriber list is detected here.
                if (Events[RecordLevelsChangedEvent] == null)
                {
                    EventFlags &= ~EventTypeFlags.RecordLevels;
                }
            }
        }


        private static readonly object InputLevelsChangedEvent = new object();

        public event EventHandler<AudioLevelEventArgs> InputLevelsChanged
        {
            add
            {
                EventFlags |= EventTypeFlags.InputLevels;
                Events.AddHandler(InputLevelsChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(InputLevelsChangedEvent, value);
                if (Events[InputLevelsChangedEvent] == null)
                {
                    EventFlags &= ~EventTypeFlags.InputLevels;
                }
            }
        }


        private static readonly object InputLostEvent = new object();

        public event EventHandler<ChannelEventArgs> InputLost
        {
            add
            {
                // Input-lost and input-recovered notifications share the single InputLost bit in
                // EventFlags.
                EventFlags |= EventTypeFlags.InputLost;
                Events.AddHandler(InputLostEvent, value);
            }
            remove
            {
                Events.RemoveHandler(InputLostEvent, value);
            }
        }

        /// <summary>
        /// Carries a zero-based input index, the same index used into the _inputAlarm array.
        /// </summary>
        public class ChannelEventArgs : EventArgs
        {
            internal ChannelEventArgs(int chan)
            {
                Channel = chan;
            }

            public int Channel
            {
                get;
                private set;
            }
        }

        private static readonly object InputRecoveredEvent = new object();

        public event EventHandler<ChannelEventArgs> InputRecovered
        {
            add
            {
                // Uses the InputLost bit as well, so attaching either handler asks for both kinds
                // of notification.
                EventFlags |= EventTypeFlags.InputLost;
                Events.AddHandler(InputRecoveredEvent, value);
            }
            remove
            {
                Events.RemoveHandler(InputRecoveredEvent, value);
            }
        }

        private static readonly object CommunicationErrorEvent = new object();

        public event EventHandler<ErrorEventArgs> CommunicationError
        {
            // Unlike the other events, attaching a communication-error handler sets no bit in
            // EventFlags.
            add
            {
                using (new NLogTraceMethodPath(_logger))
                {
                    Events.AddHandler(CommunicationErrorEvent, value);
                }
            }
            remove
            {
                using (new NLogTraceMethodPath(_logger))
                {
                    Events.RemoveHandler(CommunicationErrorEvent, value);
                }
            }
        }

        /// <summary>
        /// Built by OnInputLevels and OnRecordLevels from the arguments those callbacks receive.
        /// </summary>
        public class AudioLevelEventArgs : EventArgs
        {
            private short[] m_levels;
            private DateTime m_time;
            /// <summary>
            /// in milliseconds
            /// </summary>
            private long m_duration;

            internal AudioLevelEventArgs(DateTime time, long duration, short[] levels)
            {
                // The array is stored as given and returned by Levels as is, so any later change
                // made by the caller is visible to handlers.
                m_levels = levels;
                m_duration = duration;
                m_time = time;
            }

            /// <summary>
            /// Array of 0-32767 values, one for each channel (or input)
            /// </summary>
            public short[] Levels
            {
                get { return m_levels; }
            }

            /// <summary>
            /// Timestamp for start of calculation interval
            /// </summary>
            public DateTime Time
            {
                get { return m_time; }   
            }

            /// <summary>
            /// Duration of calculation interval, in milliseconds
            /// </summary>
            public long Duration
            {
                get { return m_duration; }
            }
        }

        public class StringEventArgs : EventArgs
        {
            internal StringEventArgs(string s)
            {
                Value = s;
            }

            public String Value
            {
                get;
                private set;
            }
        }

        public class RecordTimeEventArgs : EventArgs
        {
            internal RecordTimeEventArgs(DateTime dt)
            {
                DateTime = dt;
            }

            public DateTime DateTime
            {
                get;
                private set;
            }
        }

        public class RecordStatusEventArgs : EventArgs
        {
            internal RecordStatusEventArgs(RecordStatus status)
            {
                RecordState = status;
            }

            public RecordStatus RecordState
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Pairs the failed operation with its exception. For service faults this is a
        /// RecorderException built from the fault detail; for transport failures it is the original
        /// exception.
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            internal ErrorEventArgs(RecorderClient.OperationType op, Exception ex)
            {
                Operation = op;
                Error = ex;
            }

            public Exception Error
            {
                get;
                private set;
            }

            public RecorderClient.OperationType Operation
            {
                get;
                private set;
            }
        }

        public class SealedStateEventArgs : EventArgs
        {
            internal SealedStateEventArgs(bool isSealed)
            {
                IsSealed = isSealed;
            }

            public bool IsSealed
            {
                get;
                private set;
            }
        }
        #endregion
        #region Fields

        /// <summary>
        /// Only ever holds a value while RecordState is Started, because the setter ignores
        /// non-null values in other states.
        /// </summary>
        private DateTime? _recordTime;
        private bool _monitor;
        private string _label;
        private int _channels;
        private int _inputs;
        private bool _sealedMode;
        /// <summary>
        /// Created on first use and then re-armed with Change; fires once per arming and calls
        /// ReconnectTimerElapsed.
        /// </summary>
        private Timer _reconnectTimer;
        /// <summary>
        /// One-shot timeout armed after a successful start or stop call; it is stopped when the
        /// matching callback arrives.
        /// </summary>
        private Timer _recordTimer;
        private string _folder;
        /// <summary>
        /// A counter rather than a flag, because an operation can begin while another is still
        /// counted, such as the GetRecorderInfo chained after Subscribe.
        /// </summary>
        private int _operationInProgress = 0;
        private RecordStatus _recordStatus;
        private EventTypeFlags _eventFlags;
        /// <summary>
        /// One lost flag per recorder input, indexed by input number. It stays null until the first
        /// SetRecordingInfo and is used to raise lost or recovered events only on change.
        /// </summary>
        private bool[] _inputAlarm = null;
        /// <summary>
        /// Null until ScheduledRecordings is first read; while it is null, Refresh does not queue a
        /// schedule fetch.
        /// </summary>
        private ObservableCollection<ScheduledRecording> _scheduledRecordings;

        #endregion
        #region Constructor

        /// <summary>
        /// Only code in this assembly creates recorders. The handler list must exist before any
        /// event accessor runs, because every accessor writes into it.
        /// </summary>
        internal Recorder(RecorderClient parent, string name)
        {
            Events = new EventHandlerList();
            Parent = parent;
            RecorderName = name;
            // The setting is read as whole seconds: a value of 2 gives a TimeSpan of two seconds.
            ReconnectTime = new TimeSpan(0, 0, Settings.Default.ReconnectTime);
            RecordStartStopTimeout = new TimeSpan(0, 0, Settings.Default.RecordStartStopTimeout);
            // Requests that arrive while the recorder is busy wait here in arrival order until a
            // completion replays them.
            PendingActions = new Queue<Action>();
        }
        #endregion
        #region Properties

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Holds every event handler of this instance, keyed by the static key objects declared
        /// with the events.
        /// </summary>
        internal System.ComponentModel.EventHandlerList Events
        {
            get;
            set;
        }

        private RecorderClient Parent
        {
            get;
            set;
        }

        private string RecorderName
        {
            get;
            set;
        }

        /// <summary>
        /// Time between callbacks on monitored inputs which indicates connection has been lost.  Default is two seconds.
        /// </summary>
        public TimeSpan ReconnectTime
        {
            get;
            set;
        }

        /// <summary>
        /// Time to wait after StartRecording or StopRecording before querying the recorder for its current status.
        /// Typically, VELTEVAN.COM takes a little over half a second to start recording.  StopRecording typically takes only
        /// a few milliseconds until the Programme.xml is initially updated.  But it takes a few seconds to generate the metadata
        /// and copy the wave file to the recordings folder.  Until then, the GetRecordingInfo operation will include the word
        /// 'sealed' in the Label property.  Default is 2000 milliseconds.
        /// </summary>
        public TimeSpan RecordStartStopTimeout
        {
            get;
            set;
        }

        /// <summary>
        /// True if the Recorder is sending periodic events.  Typically, setting MonitorInputs will cause the client class
        /// to subscribe to the recorder and connect by sending the SubscribeToRecorderEvents message and, if successful, marshalling a 
        /// callback delegate back to the reporter read point object. 
        /// </summary>
        public bool Monitor
        {
            get
            {
                return _monitor;
            }

            // Acts only on a real change. Turning monitoring on calls Subscribe, which does
            // nothing unless the state is Disconnected; turning it off calls Unsubscribe, which
            // does nothing unless IsConnected. OnOperationCompleted checks Monitor again at its
            // end, so a toggle made while an operation runs is applied later.
            set
            {
                if (_monitor != value)
                {
                    _logger.LogIt(LogLevel.Debug, "Setting Monitor to {0} on {1}", value, RecorderID);
                    _monitor = value;
                    if (_monitor)
                    {
                        Subscribe();
                    }
                    else 
                    {
                        Unsubscribe();
                    }
                }
            }
        }


        public int RecordChannels
        {
            get
            {
                return _channels;
            }

            // Set only from SetRecordingInfo, from the recorder's own report.
            private set
            {
                if (_channels != value)
                {
                    _channels = value;
                    OnPropertyChanged("RecordChannels");
                }
            }
        }

        public int RecordInputs
        {
            get
            {
                return _inputs;
            }
            
            private set
            {
                if (_inputs != value)
                {
                    _inputs = value;
                    OnPropertyChanged("RecordInputs");
                }
            }
        }

        public string RecordFolder
        {
            get
            {
                return _folder;
            }

            set
            {
                if (_folder != value)
                {
                    _folder = value;
                    OnPropertyChanged("RecordFolder");
                }
            }
        }

        public RecordStatus RecordState
        {
            get
            {
                return _recordStatus;
            }
            // On a change the typed RecordStateChanged event is raised first, then PropertyChanged
            // for RecordState and for IsConnected. No notification is sent for IsIdle or
            // CanConfigure, which also depend on the state.
            set
            {
                if (_recordStatus != value)
                {
                    _logger.LogIt(LogLevel.Debug, "Setting RecordState to {0} on {1}", value, RecorderID);
                    _recordStatus = value;

                    // check for subscribers: 
                    EventHandler<RecordStatusEventArgs> recordState = (EventHandler<RecordStatusEventArgs>)Events[RecordStateChangedEvent];
                    if (recordState != null)
                    {
                        recordState(this, new RecordStatusEventArgs(value));
                    }
                    OnPropertyChanged("RecordState");
                    OnPropertyChanged("IsConnected");
                }
            }
        }

        public bool CanConfigure
        {
            get
            {
                return RecordState == RecordStatus.Connected;
            }
        }

        public bool IsConnected
        {
            get
            {
                // True for Connected, Starting, Started and Stopping; false for Disconnected,
                // Connecting and Disconnecting.
                return RecordState >= RecordStatus.Connected && RecordState <= RecordStatus.Stopping;
            }
        }

        public bool IsIdle
        {
            get
            {
                // Starting and Stopping are not idle even when no operation is counted, so
                // requests made during a start or stop are queued instead of sent.
                return !IsOperationInProgress && (RecordState == RecordStatus.Connected || RecordState == RecordStatus.Started);
            }
        }

        public bool IsOperationInProgress
        {
            get
            {
                return _operationInProgress != 0;
            }
            // True increments the counter and false decrements it. Notifications go out only when
            // the new count is 0 or 1. For example, 0 to 1 notifies and 1 to 2 does not; 2 to 1
            // notifies as well, although the recorder stays busy.
            private set
            {
                if (value)
                {
                    _operationInProgress++;
                }
                else
                {
                    _operationInProgress--;
                }
                _logger.LogIt(LogLevel.Debug, "Number of operations in progress = {0}", _operationInProgress);
                if (_operationInProgress == 0 || _operationInProgress == 1)
                {
                    OnPropertyChanged("IsOperationInProgress");
                    OnPropertyChanged("IsIdle");
                }
            }
        }


        public string Label
        {
            get
            {
                return _label;
            }

            // Assigned from SetRecordingInfo; subscribers get RecordLabelChanged before
            // PropertyChanged.
            internal set
            {
                if (_label != value)
                {
                    _label = value;
                    // check for subscribers: 
                    EventHandler<StringEventArgs> recordLabel = (EventHandler<StringEventArgs>)Events[RecordLabelChangedEvent];
                    if (recordLabel != null)
                    {
                        recordLabel(this, new StringEventArgs(value));
                    }
                    OnPropertyChanged("Label");
                }
            }
        }

        public bool SealedMode
        {
            get
            {
                return _sealedMode;
            }

            internal set
            {
                if (_sealedMode != value)
                {
                    _sealedMode = value;
                    // check for subscribers: 
                    EventHandler<SealedStateEventArgs> sealedState = (EventHandler<SealedStateEventArgs>)Events[SealedStateChangedEvent];
                    if (sealedState != null)
                    {
                        sealedState(this, new SealedStateEventArgs(value));
                    }
                    OnPropertyChanged("SealedMode");
                }
            }
        }

        /// <summary>
        /// Not applicable to VELTEVAN.COM
        /// </summary>
        public DateTime? RecordTime
        {
            get
            {
                return _recordTime;
            }
            // Null is accepted in any state, but a time is accepted only while Started. For
            // example, assigning a time while Connected leaves the value unchanged and raises
            // nothing. RecordTimeChanged is raised only for non-null values, while PropertyChanged
            // is raised on every accepted change.
            set
            {
                if (_recordTime != value)
                {
                    if (!value.HasValue || RecordState == RecordStatus.Started)
                    {
                        _recordTime = value;
                        if (_recordTime.HasValue)
                        {
                            // check for subscribers: 
                            EventHandler<RecordTimeEventArgs> recordTime = (EventHandler<RecordTimeEventArgs>)Events[RecordTimeChangedEvent];
                            if (recordTime != null)
                            {
                                recordTime(this, new RecordTimeEventArgs(_recordTime.Value));
                            }
                        }
                        OnPropertyChanged("RecordTime");
                    }
                }
            }
        }

        public ObservableCollection<ScheduledRecording> ScheduledRecordings
        {
            // The first read creates an empty collection and returns it at once. The schedule
            // fetch is only started here when the recorder is idle, or queued as a
            // RetrieveSchedule entry otherwise.
            get
            {
                using (new NLogTraceMethodPath(_logger, RecorderID))
                {
                    if (_scheduledRecordings == null)
                    {
                        _scheduledRecordings = new ObservableCollection<ScheduledRecording>();
                        if (IsIdle)
                        {
                            GetScheduledRecordings();
                        }
                        else
                        {
                            _logger.LogIt(LogLevel.Debug, "Queueing GetScheduledRecordings for {0}", RecorderID);
                            PendingActions.Enqueue(new Action(RecorderClient.OperationType.RetrieveSchedule));
                        }
                    }
                }
                return _scheduledRecordings;
            }
            // Replacing the collection does not fetch anything. A later Refresh queues schedule
            // fetches as long as the field is non-null.
            set
            {
                if (_scheduledRecordings != value)
                {
                    _scheduledRecordings = value;
                    OnPropertyChanged("ScheduledRecordings");
                }
            }
        }

        /// <summary>
        /// Bits are set by the event accessors and read when Subscribe passes them to the parent.
        /// Assigning them has no other side effect.
        /// </summary>
        internal EventTypeFlags EventFlags
        {
            get
            {
                return _eventFlags;
            }
            set
            {
                if (_eventFlags != value)
                {
                    _eventFlags = value;
                }
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Cancels the start/stop timeout, because the callback makes the status refresh
        /// unnecessary. A nonzero code is reported as a StopRecording error, and the state always
        /// returns to Connected.
        /// </summary>
        internal void OnRecordingStopped(DateTime time, int code, string message)
        {
            if (_recordTimer != null)
            {
                _recordTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            // The RecordTime setter accepts null in any state, so this always clears a stored
            // time.
            RecordTime = null;
            if (code != 0)
            {
                // check for subscribers: 
                EventHandler<ErrorEventArgs> recordError = (EventHandler<ErrorEventArgs>)Events[RecordErrorEvent];
                if (recordError != null)
                {
                    // The callback's numeric code and message are wrapped so that handlers get the
                    // same exception type as for service faults.
                    RecorderException ex = new RecorderException(code, message);
                    recordError(this, new ErrorEventArgs(RecorderClient.OperationType.StopRecording, ex));
                }
            }
            // Set after the error event, so handlers of RecordError still see the state from
            // before the stop completed.
            RecordState = RecordStatus.Connected;
        }

        internal void OnRecordingStarted(string user)
        {
            if (_recordTimer != null)
            {
                _recordTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            // A start callback moves the state to Started whatever the state was before, without a
            // check.
            RecordState = RecordStatus.Started;
        }

        internal void OnRecordDateChanged(DateTime time)
        {
            // Pass-through: the time given by the callback is forwarded unchanged to
            // RecordDateChanged handlers.
            EventHandler<RecordTimeEventArgs> recordDate = (EventHandler<RecordTimeEventArgs>)Events[RecordDateChangedEvent];
            if (recordDate != null)
            {
                recordDate(this, new RecordTimeEventArgs(time));
            }
        }

        internal void OnInputLevels(DateTime time, long durationMs, short[] audioLevels)
        {
            // Level arrays are forwarded only when a handler exists; nothing is stored on the
            // recorder.
            EventHandler<AudioLevelEventArgs> inputLevels = (EventHandler<AudioLevelEventArgs>)Events[InputLevelsChangedEvent];
            if (inputLevels != null)
            {
                inputLevels(this, new AudioLevelEventArgs(time, durationMs, audioLevels));
            }

        }

        internal void OnRecordLevels(DateTime time, long durationMs, short[] audioLevels)
        {
            // Check for subscribers first:
            EventHandler<AudioLevelEventArgs> recordLevels = (EventHandler<AudioLevelEventArgs>)Events[RecordLevelsChangedEvent];
            if (recordLevels != null)
            {
                recordLevels(this, new AudioLevelEventArgs(time, durationMs, audioLevels));
            }
        }

        internal void OnInputLost(int channel)
        {
            // Before the first SetRecordingInfo there is no array yet. Channels past the array end
            // still raise the event but are not recorded.
            if (_inputAlarm != null && channel < _inputAlarm.Length)
            {
                // Marking the flag before raising the event keeps SetRecordingInfo from announcing
                // the same loss again.
                _inputAlarm[channel] = true;
            }
            EventHandler<ChannelEventArgs> inputLost = (EventHandler<ChannelEventArgs>)Events[InputLostEvent];
            if (inputLost != null)
            {
                inputLost(this, new ChannelEventArgs(channel));
            }
        }

        internal void OnInputRecovered(int channel)
        {
            // Same bounds rule as OnInputLost: the flag is cleared only for indexes inside the
            // array, but the event is raised for any channel.
            if (_inputAlarm != null && channel < _inputAlarm.Length)
            {
                _inputAlarm[channel] = false;
            }
            EventHandler<ChannelEventArgs> inputRecovered = (EventHandler<ChannelEventArgs>)Events[InputRecoveredEvent];
            if (inputRecovered != null)
            {
                inputRecovered(this, new ChannelEventArgs(channel));
            }
        }

        /// <summary>
        /// Applies a status snapshot. While Starting, a snapshot that is not recording raises a
        /// StartRecording error; while Stopping, one that is still recording raises a StopRecording
        /// error. In both cases the state is then set from IsRecording, so Starting with
        /// IsRecording false ends in Connected.
        /// </summary>
        internal void SetRecordingInfo(RecordingInfo info)
        {
            if (RecordState == RecordStatus.Starting)
            {
                if (!info.IsRecording)
                {
                    // check for subscribers: 
                    EventHandler<ErrorEventArgs> recordError = (EventHandler<ErrorEventArgs>)Events[RecordErrorEvent];
                    if (recordError != null)
                    {
                        RecorderException ex = new RecordingNotStartedException(RecorderName, Parent.Machine);
                        recordError(this, new ErrorEventArgs(RecorderClient.OperationType.StartRecording, ex));
                    }
                }
            }
            else if (RecordState == RecordStatus.Stopping)
            {
                if (info.IsRecording)
                {
                    // check for subscribers: 
                    EventHandler<ErrorEventArgs> recordError = (EventHandler<ErrorEventArgs>)Events[RecordErrorEvent];
                    if (recordError != null)
                    {
                        RecorderException ex = new RecordingNotStoppedException(RecorderName, Parent.Machine);
                        recordError(this, new ErrorEventArgs(RecorderClient.OperationType.StopRecording, ex));
                    }
                }
            }

            // Each property setter below raises its own notification only when its value differs,
            // so repeated identical snapshots stay quiet.
            Label = info.Label;
            RecordInputs = info.RecordInputs;
            RecordChannels = info.RecordChannels;
            RecordFolder = info.RecordingsFolderUNC;
            // Setting the state here is what moves it out of Starting or Stopping when the start
            // or stop callback never arrives.
            RecordState = info.IsRecording ? RecordStatus.Started : RecordStatus.Connected;
            // The array grows but never shrinks. For example, a first snapshot with 4 inputs gives
            // bool[4]; a later one with 6 resizes it and keeps the first four flags; a later one
            // with 2 keeps length 4, and the loop checks only inputs 0 and 1.
            if (_inputAlarm == null)
            {
                _inputAlarm = new bool[RecordInputs];
            }
            else if (_inputAlarm.Length < RecordInputs)
            {
                Array.Resize(ref _inputAlarm, RecordInputs);
            }

            // Only inputs whose lost state differs from the stored flag raise events. For example,
            // flags [false, true] with LostInputs {0} raise InputLost for 0 and InputRecovered for
            // 1, and those calls update the flags.
            for (int i = 0; i < RecordInputs; i++)
            {
                bool lost = info.LostInputs.Contains(i);
                if (_inputAlarm[i] != lost)
                {
                    if (lost)
                    {
                        OnInputLost(i);
                    }
                    else
                    {
                        OnInputRecovered(i);
                    }
                }
            }
        }

        /// <summary>
        /// Inside Recorder this name hides System.Action, so every Action here is a queue entry
        /// that records which operation to replay.
        /// </summary>
        private class Action
        {
            public Action(RecorderClient.OperationType op)
            {
                Operation = op;
            }
            public RecorderClient.OperationType Operation
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Keeps the user name after StartRecording has filled in a default, so a replay sends the
        /// same name.
        /// </summary>
        private class StartRecordingAction : Action
        {
            public StartRecordingAction(string user)
                : base(RecorderClient.OperationType.StartRecording)
            {
                User = user;
            }

            public string User
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Keeps the Configure arguments so ProcessNextPendingAction can call Configure again with
        /// them.
        /// </summary>
        private class ConfigureAction : Action
        {
            public ConfigureAction(string label, string subfolder)
                : base(RecorderClient.OperationType.Configure)
            {
                Label = label;
                Subfolder = subfolder;
            }

            public string Label
            {
                get;
                private set;
            }

            public string Subfolder
            {
                get;
                private set;
            }
        }

        private class ScheduleAction : Action
        {
            public ScheduleAction(RecorderClient.OperationType op, ScheduledRecording schedule)
                : base(op)
            {
                Schedule = schedule;
            }

            public ScheduledRecording Schedule
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// The schedule is built by AddScheduledRecording from its arguments; its Stop holds end,
        /// or start when end was null. For example, start 10:00 with end null is replayed with
        /// 10:00 passed as the end.
        /// </summary>
        private class AddScheduleAction : ScheduleAction
        {
            public AddScheduleAction(ScheduledRecording schedule, bool overwrite)
                : base(RecorderClient.OperationType.AddSchedule, schedule)
            {
                Overwrite = overwrite;
            }
            public bool Overwrite
            {
                get;
                private set;
            }
        }

        private class RemoveScheduleAction : ScheduleAction
        {
            public RemoveScheduleAction(ScheduledRecording schedule)
                : base(RecorderClient.OperationType.RemoveSchedule, schedule)
            {
            }
        }


        private void StartRecordingInternal(String user)
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
            }
        }


        /// <summary>
        /// Records the current state as PreviousRecordState, which is always Disconnected here, so
        /// a service fault rolls back to Disconnected. A synchronous exception from the parent goes
        /// through OnOperationCompleted like an asynchronous failure, so the reconnect timer is
        /// armed as well.
        /// </summary>
        private void Subscribe()
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                try
                {
                    // Monitor is checked again because Subscribe is also called from the reconnect
                    // timer and after an unsubscribe completes.
                    if (Monitor && RecordState == RecordStatus.Disconnected)
                    {
                        PreviousRecordState = RecordState;
                        RecordState = RecordStatus.Connecting;
                        IsOperationInProgress = true;
                        Parent.Subscribe(RecorderName, EventFlags);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogIt(LogLevel.Debug, "Error subscribing for events from {0}. {1}", RecorderID, ex.Message);
                    OnOperationCompleted(RecorderClient.OperationType.Subscribe, ex);
                }
            }
        }

        private void Unsubscribe()
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                try
                {
                    // Nothing is sent while Connecting; in that case the final check in
                    // OnOperationCompleted calls Unsubscribe again after a later completion.
                    if (IsConnected)
                    {
                        PreviousRecordState = RecordState;
                        // Disconnecting is outside the IsConnected range, so requests made from
                        // now on throw NotConnectedException instead of being queued.
                        RecordState = RecordStatus.Disconnecting;
                        IsOperationInProgress = true;
                        Parent.Unsubscribe(RecorderName);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogIt(LogLevel.Debug, "Error unsubscribing for events from {0}. {1}", RecorderID, ex.Message);
                    OnOperationCompleted(RecorderClient.OperationType.Unsubscribe, ex);
                }
            }
        }

        /// <summary>
        /// Checks the operation counter and IsConnected rather than IsIdle, so a refresh can be
        /// sent while Starting or Stopping; the record timer depends on this. When the recorder is
        /// busy the requests are queued, and when it is not connected a NotConnectedException is
        /// thrown.
        /// </summary>
        public void Refresh()
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                if (!IsOperationInProgress && IsConnected)
                {
                    IsOperationInProgress = true;
                    Parent.GetRecorderInfo(RecorderName);
                    // The schedule fetch is queued behind the info request so that the two never
                    // run at the same time.
                    if (_scheduledRecordings != null)
                    {
                        _logger.LogIt(LogLevel.Debug, "Queueing GetScheduledRecordings for {0}", RecorderID);
                        PendingActions.Enqueue(new Action(RecorderClient.OperationType.RetrieveSchedule));
                    }
                }
                else if (IsConnected)
                {
                    _logger.LogIt(LogLevel.Debug, "Queueing GetRecorderInfo  for {0}", RecorderID);
                    PendingActions.Enqueue(new Action(RecorderClient.OperationType.GetRecorderInfo));
                    if (_scheduledRecordings != null)
                    {
                        _logger.LogIt(LogLevel.Debug, "Queueing GetScheduledRecordings for {0}", RecorderID);
                        PendingActions.Enqueue(new Action(RecorderClient.OperationType.RetrieveSchedule));
                    }
                }
                else
                {
                    throw new NotConnectedException(RecorderName, Parent.Machine);
                }
            }
        }


        /// <summary>
        /// Sent at once when idle. While busy but connected the arguments are kept in an
        /// AddScheduleAction; when not connected a NotConnectedException is thrown.
        /// </summary>
        public void AddScheduledRecording(DateTime start, DateTime? end, String reference, RecurrenceType recurrence, bool overwrite)
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                if (IsIdle)
                {
                    IsOperationInProgress = true;
                    Parent.BeginAddScheduledRecording(RecorderName, start, end, reference, recurrence, overwrite);
                }
                else
                {
                    if (IsConnected)
                    {
                        ScheduledRecording schedule = new ScheduledRecording();
                        schedule.Start = start;
                        schedule.Stop = end.GetValueOrDefault(start);
                        schedule.Reference = reference;
                        schedule.Recurrence = recurrence;
                        _logger.LogIt(LogLevel.Debug, "Queueing AddSchedule  for {0}", RecorderID);
                        PendingActions.Enqueue(new AddScheduleAction(schedule, overwrite));
                    }
                    else
                    {
                        throw new NotConnectedException(RecorderName, Parent.Machine);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same send, queue or throw pattern as AddScheduledRecording, and the queued
        /// entry holds the given schedule object itself.
        /// </summary>
        public void RemoveScheduledRecording(ScheduledRecording schedule)
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                if (IsIdle)
                {
                    IsOperationInProgress = true;
                    Parent.BeginRemoveScheduledRecording(schedule);
                }
                else
                {
                    if (IsConnected)
                    {
                        _logger.LogIt(LogLevel.Debug, "Queueing RemoveSchedule  for {0}", RecorderID);
                        PendingActions.Enqueue(new RemoveScheduleAction(schedule));
                    }
                    else
                    {
                        throw new NotConnectedException(RecorderName, Parent.Machine);
                    }
                }
            }
        }

        /// <summary>
        /// Gated on IsIdle and not on CanConfigure, so a call made while Started is sent too, and a
        /// call made while Starting or Stopping is queued.
        /// </summary>
        public void Configure(string label, string subfolder)
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                if (IsIdle)
                {
                    IsOperationInProgress = true;
                    Parent.Configure(RecorderName, label, subfolder);
                }
                else
                {
                    if (IsConnected)
                    {
                        _logger.LogIt(LogLevel.Debug, "Queueing Configure for {0}", RecorderID);
                        PendingActions.Enqueue(new ConfigureAction(label, subfolder));
                    }
                    else
                    {
                        throw new NotConnectedException(RecorderName, Parent.Machine);
                    }
                }
            }
        }


        /// <summary>
        /// First in, first out. Each successful completion takes one entry, and a replayed call
        /// that finds the recorder busy again puts its entry back at the tail.
        /// </summary>
        private Queue<Action> PendingActions
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the state from before the last Subscribe, Unsubscribe, StartRecording or
        /// StopRecording, and OnOperationCompleted restores it when that call fails with a service
        /// fault.
        /// </summary>
        private RecordStatus PreviousRecordState
        {
            get;
            set;
        }

        public void StartRecording(String user)
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                // A null, empty or blank user is replaced by the current Windows account name
                // before the request is sent or queued.
                if (string.IsNullOrWhiteSpace(user))
                {     
                    user = System.Environment.UserName;
                }
                if (IsIdle)
                {
                    PreviousRecordState = RecordState;                    
                    RecordState = RecordStatus.Starting;
                    IsOperationInProgress = true;
                    Parent.StartRecording(RecorderName, user, false);
                }
                else
                {
                    // Also accepts Connecting, unlike the other requests, so a start asked for
                    // during connection waits in the queue and is replayed after the subscription
                    // and the first status fetch.
                    if (IsConnected || RecordState == RecordStatus.Connecting)
                    {
                        _logger.LogIt(LogLevel.Debug, "Queueing StartRecording for {0}", RecorderID);
                        PendingActions.Enqueue(new StartRecordingAction(user));
                    }
                    else
                    {
                        throw new NotConnectedException(RecorderName, Parent.Machine);
                    }
                }
            }
        }

        /// <summary>
        /// Requires Started at the moment of the call, so a connected recorder that is not
        /// recording throws NotConnectedException. A queued stop is checked again when it is
        /// replayed.
        /// </summary>
        public void StopRecording()
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                if (RecordState == RecordStatus.Started)
                {
                    if (IsIdle)
                    {
                        PreviousRecordState = RecordState;
                        RecordState = RecordStatus.Stopping;
                        IsOperationInProgress = true;
                        Parent.StopRecording(RecorderName);
                    }
                    else
                    {
                        {
                            _logger.LogIt(LogLevel.Debug, "Queueing StopRecording for {0}", RecorderID);
                            PendingActions.Enqueue(new Action(RecorderClient.OperationType.StopRecording));
                        }

                    }
                }
                else
                {
                    throw new NotConnectedException(RecorderName, Parent.Machine);
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot leave a null to be invoked.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        /// <summary>
        /// Calls to this method take place only in builds that define DEBUG. It checks that a name
        /// matches a property visible through TypeDescriptor.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object.
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;

                // With the flag false, an unknown name builds the message and then has no further
                // effect.
                if (this.ThrowOnInvalidPropertyName)
                {
                    throw new ArgumentException(msg);
                }
            }
        }

        /// <summary>
        /// An auto-property that defaults to false; being virtual, a derived class can override it
        /// to make VerifyPropertyName throw.
        /// </summary>
        protected virtual bool ThrowOnInvalidPropertyName
        {
            get;
            private set;
        }

        /// <summary>
        /// Central completion handler for every operation, also called from the catch blocks of
        /// Subscribe and Unsubscribe. The counter is lowered first, so IsIdle can be true again
        /// before the next queued request is replayed.
        /// </summary>
        internal void OnOperationCompleted(RecorderClient.OperationType operation, Exception ex)
        {
            IsOperationInProgress = false;

            if (ex != null)
            {
                _logger.LogIt(LogLevel.Debug, "Operation {0} failed for {1}. RecordState = {2}\n{3}", operation, RecorderID, RecordState, ex.ToString());
                // A FaultException with ErrorDetail means the service answered with an error, so
                // the connection is kept and only the operation failed. Any other exception is
                // treated as a lost connection.
                if (ex is FaultException<ErrorDetail>)
                {
                    EventHandler<ErrorEventArgs> recordError = (EventHandler<ErrorEventArgs>)Events[RecordErrorEvent];
                    if (recordError != null)
                    {
                        var f = (FaultException<ErrorDetail>)ex;
                        RecorderException rex = new RecorderException(f.Detail.ErrorCode, f.Detail.ErrorMessage, ex);
                        recordError(this, new ErrorEventArgs(operation, rex));
                    }
                    // Only these four operations change RecordState when they begin, so only they
                    // are rolled back. For example, a faulted StartRecording returns Starting to
                    // the Connected or Started state it came from.
                    if (operation == RecorderClient.OperationType.StartRecording
                        || operation == RecorderClient.OperationType.StopRecording
                        || operation == RecorderClient.OperationType.Subscribe
                        || operation == RecorderClient.OperationType.Unsubscribe)
                    {
                        RecordState = PreviousRecordState;
                    }
                    // After a rollback to Disconnected, such as a faulted Subscribe, queued
                    // requests cannot run and are failed through ClearPendingActions.
                    if (IsConnected)
                    {
                        ProcessNextPendingAction();
                    }
                    else
                    {
                        ClearPendingActions(ex);
                    }
                }
                else
                {
                    EventHandler<ErrorEventArgs> communicationError = (EventHandler<ErrorEventArgs>)Events[CommunicationErrorEvent];
                    if (communicationError != null)
                    {
                        communicationError(this, new ErrorEventArgs(operation, ex));
                    }
                    // Any other failure drops the connection: state goes to Disconnected and every
                    // waiting request is failed or dropped.
                    RecordState = RecordStatus.Disconnected;
                    ClearPendingActions(ex);
                }
                if (RecordState == RecordStatus.Disconnected && Monitor)
                {
                    _logger.LogIt(LogLevel.Debug, "Error connecting to {0}. Setting timer for retry.", RecorderID);
                    if (_reconnectTimer == null)
                    {
                        // A one-shot retry after 2000 milliseconds; a period of zero means the
                        // callback runs once per arming.
                        _reconnectTimer = new Timer(ReconnectTimerElapsed, null, 2000, 0);
                    }
                    else
                    {
                        _reconnectTimer.Change(2000, 0);
                    }
                }
            }
            else
            {
                _logger.LogIt(LogLevel.Debug, "Operation {0} succeeded on {1}. RecordState = {2}", operation, RecorderID, RecordState);
                switch (operation)
                {
                    // A successful subscription is followed at once by a status fetch. Queued
                    // requests wait for that fetch to complete, and RecordState is not changed in
                    // this method.
                    case RecorderClient.OperationType.Subscribe:
                        IsOperationInProgress = true;
                        Parent.GetRecorderInfo(RecorderName);
                        break;
                    case RecorderClient.OperationType.GetRecorderInfo:
                    case RecorderClient.OperationType.Configure:
                    case RecorderClient.OperationType.AddSchedule:
                    case RecorderClient.OperationType.RemoveSchedule:
                    case RecorderClient.OperationType.RetrieveSchedule:
                        ProcessNextPendingAction();
                        break;
                    // The call only being accepted is not the start itself, so the timer makes
                    // sure a status refresh happens if the OnRecordingStarted callback is late.
                    case RecorderClient.OperationType.StartRecording:
                        _logger.LogIt(LogLevel.Debug, "StartRecording function completed successfully, waiting for callback from {0}", RecorderID);
                        StartRecordingTimer();
                        // Because Starting and Stopping are not idle, most replayed requests put
                        // themselves back in the queue here; Refresh and schedule fetches are sent
                        // straight away.
                        ProcessNextPendingAction();
                        break;
                    case RecorderClient.OperationType.StopRecording:
                        _logger.LogIt(LogLevel.Debug, "StopRecording function completed successfully, waiting for callback from {0}", RecorderID);
                        StartRecordingTimer();
                        ProcessNextPendingAction();
                        break;
                    // After an unsubscribe succeeds, Monitor may already have been switched back
                    // on, in which case the recorder subscribes again straight away. With no
                    // events attached, subscribing is itself an unsubscribe, so it stops here.
                    case RecorderClient.OperationType.Unsubscribe:
                        // Disconnected is set before the Monitor test so that Subscribe, which
                        // requires Disconnected, can run.
                        RecordState = RecordStatus.Disconnected;
                        if (Monitor && EventFlags != EventTypeFlags.None)
                        {
                            Subscribe();
                        }
                        break;

                }
            }

            // Catches a Monitor switched off while the operation ran. Unsubscribe acts only when
            // IsConnected, so a recorder still Connecting is handled by a later completion.
            if (!Monitor && RecordState != RecordStatus.Disconnected)
            {
                Unsubscribe();
            }
        }

        /// <summary>
        /// Arms the timer once for RecordStartStopTimeout, creating it on first use;
        /// OnRecordingStarted and OnRecordingStopped stop it when their callback arrives.
        /// </summary>
        private void StartRecordingTimer()
        {
            if (_recordTimer == null)
            {
                _recordTimer = new Timer(RecordTimerElapsed, null, RecordStartStopTimeout, TimeSpan.Zero);
            }
            else
            {
                _recordTimer.Change(RecordStartStopTimeout, TimeSpan.Zero);
            }
        }

        /// <summary>
        /// Empties the queue after a failure. User requests are each reported through
        /// CommunicationError with the causing exception; status, subscribe and unsubscribe entries
        /// are dropped silently; any number of schedule fetches collapse into one that stays
        /// queued. For example, [RetrieveSchedule, Configure, RetrieveSchedule] gives one error for
        /// Configure and leaves [RetrieveSchedule].
        /// </summary>
        private void ClearPendingActions(Exception ex)
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                bool requeueGetSchedules = false;
                while (PendingActions.Count > 0)
                {
                    var action = PendingActions.Dequeue();
                    switch (action.Operation)
                    {
                        case RecorderClient.OperationType.RetrieveSchedule:
                            requeueGetSchedules = true;
                            break;
                        case RecorderClient.OperationType.Configure:
                        case RecorderClient.OperationType.StartRecording:
                        case RecorderClient.OperationType.StopRecording:
                        case RecorderClient.OperationType.AddSchedule:
                        case RecorderClient.OperationType.RemoveSchedule:
                            EventHandler<ErrorEventArgs> communicationError = (EventHandler<ErrorEventArgs>)Events[CommunicationErrorEvent];
                            if (communicationError != null)
                            {
                                communicationError(this, new ErrorEventArgs(action.Operation, ex));
                            }
                            break;
                        case RecorderClient.OperationType.GetRecorderInfo:
                        case RecorderClient.OperationType.Subscribe:     
                        case RecorderClient.OperationType.Unsubscribe:
                            break;
                    }
                }
                if (requeueGetSchedules)
                {
                    // Kept so the schedule is fetched again once a new subscription has completed
                    // its status fetch.
                    PendingActions.Enqueue(new Action(RecorderClient.OperationType.RetrieveSchedule));
                }
            }
        }

        /// <summary>
        /// Replays at most one entry per call by calling the matching public method, which sends
        /// the request, queues it again or throws.
        /// </summary>
        private void ProcessNextPendingAction()
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
            if (PendingActions.Count > 0)
            {
                var action = PendingActions.Dequeue();
                switch (action.Operation)
                {
                    case RecorderClient.OperationType.Subscribe:
                    case RecorderClient.OperationType.Unsubscribe:
                        break;
                    case RecorderClient.OperationType.GetRecorderInfo:
                        Refresh();
                        break;
                    case RecorderClient.OperationType.Configure:
                        // The casts hold because each operation type is only queued with its
                        // matching subclass by the methods above.
                        var c = (ConfigureAction)action;
                        Configure(c.Label, c.Subfolder);
                        break;
                    case RecorderClient.OperationType.StartRecording:
                        var s = (StartRecordingAction)action;
                        StartRecording(s.User);
                        break;
                    case RecorderClient.OperationType.StopRecording:
                        StopRecording();
                        break;
                    case RecorderClient.OperationType.AddSchedule:
                        var a = (AddScheduleAction)action;
                        AddScheduledRecording(a.Schedule.Start, a.Schedule.Stop, a.Schedule.Reference, a.Schedule.Recurrence, a.Overwrite);
                        break;
                    case RecorderClient.OperationType.RemoveSchedule:
                        var r = (RemoveScheduleAction)action;
                        RemoveScheduledRecording(r.Schedule);
                        break;
                    case RecorderClient.OperationType.RetrieveSchedule:
                        GetScheduledRecordings();
                        break;
                }
            }
            }
        }


        /// <summary>
        /// Checks neither idle nor connection state; callers reach it only from the idle branch of
        /// ScheduledRecordings or from a replayed queue entry.
        /// </summary>
        private void GetScheduledRecordings()
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                IsOperationInProgress = true;
                Parent.BeginGetScheduledRecordings(RecorderName);
            }
        }

        /// <summary>
        /// Used when events stop arriving within Parent.DisconnectTime. It sets Disconnected
        /// directly without going through OnOperationCompleted, so the queue and the counter are
        /// left as they are, and it re-subscribes after ReconnectTime.
        /// </summary>
        internal void OnTimeout()
        {
            RecordState = RecordStatus.Disconnected;
            _logger.LogIt(LogLevel.Debug, "No events received for {0} ms. Setting timer to reconnect to {1}.", Parent.DisconnectTime, RecorderID);
            if (_reconnectTimer == null)
            {
                // Uses ReconnectTime here, while failures in OnOperationCompleted re-arm the same
                // timer with a fixed 2000 milliseconds.
                _reconnectTimer = new Timer(ReconnectTimerElapsed, null, ReconnectTime, TimeSpan.Zero);
            }
            else
            {
                _reconnectTimer.Change(ReconnectTime, TimeSpan.Zero);
            }
        }

        private string RecorderID
        {
            get
            {
                // Text of the form "name on machine", used in log lines.
                return string.Format("{0} on {1}", RecorderName, Parent.Machine);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Subscribe is posted to Parent.Context so that state
        /// changes and events happen on that context, and Subscribe checks its own conditions again
        /// because the state may change before the posted call runs.
        /// </summary>
        private void ReconnectTimerElapsed(Object stateInfo)
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                if (RecordState == RecordStatus.Disconnected && Monitor)
                {
                    Parent.Context.Post(
                        (state) =>
                        {
                            Subscribe();
                        },
                        null);
                }
            }
        }

        private void RecordTimerElapsed(Object stateInfo)
        {
            using (new NLogTraceMethodPath(_logger, RecorderID))
            {
                // The state is still Starting or Stopping only when the start or stop callback has
                // not arrived. The refresh then fetches the real state, and SetRecordingInfo
                // raises the error when recording did not start or stop.
                if (RecordState == RecordStatus.Starting || RecordState == RecordStatus.Stopping)
                {
                    Parent.Context.Post(
                        (state) =>
                        {
                            try
                            {
                                Refresh();
                            }
                            catch (Exception ex)
                            {
                                // An exception in the posted callback has no caller to reach, so
                                // it is logged and dropped; Refresh throws NotConnectedException
                                // if the connection was lost in the meantime.
                                _logger.LogIt(LogLevel.Debug, "Error doing automatic refresh after RecordTimer elapsed {0}", ex.ToString());
                            }
                        },
                        null);
                }
            }
        }

        #endregion
    }
}
