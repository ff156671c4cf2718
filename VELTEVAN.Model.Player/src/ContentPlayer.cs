using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using VELTEVAN.Interop.CommonInterfaces;
using VELTEVAN.Interop.ContentPlayer;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using NLog;

namespace VELTEVAN.Model.Player
{
    /// <summary>
    /// Provides a playback agent for recorded content.
    /// </summary>
    public class ContentPlayer : ObservableObject, IDisposable
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        #region Public Nested Classes

        /// <summary>
        /// Encapsulates information about the loaded playback content.
        /// </summary>
        public class ContentInfo : ObservableObject
        {
            private string _label;
            private string _path;
            private long _start;
            private long _end;
            private long _rangeStart;
            private long _rangeEnd;
            private long _playTime;

            /// <summary>
            /// Initializes a new instance of the <see cref="ContentInfo"/> class.
            /// </summary>
            /// <param name="label">The label for this content.</param>
            /// <param name="day">The day covered by this content</param>
            /// <param name="path">The full path to this content (typically UNC).</param>
            public ContentInfo(string label, DateTime day, string path)
            {
                Label = label;
                Path = path;
                // These are placeholder bounds for the whole UTC day of the argument. Load
                // replaces Start and End with the engine's DayStart and DayEnd right after
                // construction.
                Start = day.Date.ToFileTimeUtc();
                // End is the last millisecond of the day. For example, a day of 10 March gives 10
                // March 00:00:00.000 as Start and 10 March 23:59:59.999 as End, both converted
                // with ToFileTimeUtc.
                End = (day.Date + new TimeSpan(0, 23, 59, 59, 999)).ToFileTimeUtc();
                // Start with the unset values (-1 for the end, 0 for the start) so that
                // RangeStartTime and RangeEndTime report null until the engine range is copied in.
                RangeEnd = -1;
                RangeStart = 0;
                Current = Start;
            }

            /// <summary>
            /// Gets the label to be used on visualizers for this content.
            /// </summary>
            /// <remarks>
            /// This is the name of the session, usually something like "Session 09:00 - 11:45"
            /// </remarks>
            public string Label
            {
                get { return _label; }
                private set
                {
                    if (_label != value)
                    {
                        _label = value;
                        OnPropertyChanged("Label");
                    }
                }
            }
            /// <summary>
            /// Gets the UNC path to the content.
            /// </summary>
            public string Path
            {
                get { return _path; }
                private set
                {
                    if (_path != value)
                    {
                        _path = value;
                        OnPropertyChanged("Path");
                    }
                }
            }

            /// <summary>
            /// Gets the start time, in absolute, file format.
            /// </summary>
            /// <remarks>
            /// Use this value to create <see cref="DateTime"/> in the local time to 
            /// program your UI. It will be synchronized with <see cref="End"/> and 
            /// <see cref="Current"/>, since all sessions will have the same time,along 
            /// with <see cref="RangeEnd"/> and <see cref="RangeStart"/>, which will 
            /// determine what timespan within the full content you should use for UI 
            /// components. Those values are mutable, knowing start and end time won't 
            /// help you.
            /// </remarks>
            public long Start
            {
                get { return _start; }
                internal set
                {
                    if (_start != value)
                    {
                        _start = value;
                        OnPropertyChanged("Start");
                        // Raise the change event for the derived DateTime property as well, so
                        // bindings to StartTime refresh together with Start. The other setters in
                        // this class follow the same pairing.
                        OnPropertyChanged("StartTime");
                    }
                }
            }
            /// <summary>
            /// Gets the end time, in absolute, file format.
            /// </summary>
            /// <remarks>
            /// Use this value to create <see cref="DateTime"/> in the local time to 
            /// program your UI. It will be synchronized with<see cref="Start"/> and 
            /// <see cref="Current"/>, since all sessions will have the same time, along 
            /// with <see cref="RangeEnd"/>and <see cref="RangeStart"/>, which will 
            /// determine what timespan within the full content you should use for UI 
            /// components. Those values are mutable, knowing start and end time won't 
            /// help you.
            /// </remarks>
            public long End
            {
                get { return _end; }
                internal set
                {
                    if (_end != value)
                    {
                        _end = value;
                        OnPropertyChanged("End");
                        OnPropertyChanged("EndTime");
                    }
                }
            }
            /// <summary>
            /// Gets the current start time, in absolute, file format.
            /// </summary>
            /// <remarks>
            /// Use this value to create <see cref="DateTime"/> in the local time to 
            /// program your UI. UI for a recording timeline component. This represents
            /// the start (left edge) of the visible range. The actual file begins at <see cref="Start"/>, 
            /// which you can use to set up the ruler span within the control. 
            /// <see cref="RangeEnd"/> represents the end (right edge) of the same visible range.
            /// </remarks>
            public long RangeStart
            {
                get { return _rangeStart; }
                internal set
                {
                    if (_rangeStart != value)
                    {
                        _rangeStart = value;
                        OnPropertyChanged("RangeStart");
                        OnPropertyChanged("RangeStartTime");
                    }
                }
            }
            /// <summary>
            /// Gets the current end time, in absolute, file format.
            /// </summary>
            /// <remarks>
            /// Use this value to create <see cref="DateTime"/> in the local time to 
            /// program your UI. UI for a recording timeline component. This represents
            /// the end (right edge) of the visible range. The actual file ends at <see cref="End"/>, 
            /// which you can use to set up the ruler span within the control. 
            /// <see cref="RangeStart"/> represents the start (left edge) of the same visible range.
            /// </remarks>
            public long RangeEnd
            {
                get { return _rangeEnd; }
                internal set
                {
                    if (_rangeEnd != value)
                    {
                        _rangeEnd = value;
                        OnPropertyChanged("RangeEnd");
                        OnPropertyChanged("RangeEndTime");
                    }
                }
            }
            /// <summary>
            /// Gets the current playback time, in absolute, file format.
            /// </summary>
            /// <remarks>
            /// Use this value to create <see cref="DateTime"/> in the local time to 
            /// program your UI. UI for a recording timeline component. This property
            /// changes during playback.
            /// </remarks>
            public long Current
            {
                get { return _playTime; }
                // Raising "PlayTime" here drives ContentPropertyChanged in the player, which is
                // how the PlayTimeChanged event is raised when Current is updated.
                internal set 
                {
                    if (_playTime != value)
                    {
                        _playTime = value; 
                        OnPropertyChanged("Current");
                        OnPropertyChanged("PlayTime");
                    }
                }
            }
            /// <summary>
            /// Gets the <see cref="DateTime"/> equivalent for <see cref="Start"/>.
            /// </summary>
            public DateTime StartTime
            {
                get { return DateTime.FromFileTimeUtc(Start); }
            }
            /// <summary>
            /// Gets the <see cref="DateTime"/> equivalent for <see cref="End"/>.
            /// </summary>
            public DateTime EndTime
            {
                get { return DateTime.FromFileTimeUtc(End); }
            }
            /// <summary>
            /// Gets the <see cref="DateTime"/> equivalent for <see cref="RangeStart"/>.
            /// </summary>
            public DateTime? RangeStartTime
            {
                get
                {
                    DateTime? result = null;
                    // 0 is the "no range start" value, the same one SetRange sends when startTime
                    // is null, so it maps to null and not to the 1601 file-time epoch.
                    if (RangeStart != 0)
                        result = DateTime.FromFileTimeUtc(RangeStart);
                    return result;
                }
            }
            /// <summary>
            /// Gets the <see cref="DateTime"/> equivalent for <see cref="RangeEnd"/>.
            /// </summary>
            public DateTime? RangeEndTime
            {
                get
                {
                    DateTime? result = null;
                    // -1 is the "no range end" value, the same one SetRange sends when endTime is
                    // null. Converting it would throw, because FromFileTimeUtc rejects negative
                    // values.
                    if (RangeEnd != -1)
                        result = DateTime.FromFileTimeUtc(RangeEnd);
                    return result;
                }
            }
            /// <summary>
            /// Gets the <see cref="DateTime"/> equivalent for <see cref="Current"/>.
            /// </summary>
            public DateTime PlayTime
            {
                get
                {
                    return DateTime.FromFileTimeUtc(Current);
                }
            }
            /// <summary>
            /// Gets or sets a value indicating whether this<see cref="ContentInfo"/> has video.
            /// </summary>
            /// <value><c>true</c> if video; otherwise, <c>false</c>.</value>
            public bool HasVideo { get; set; }

            /// <summary>
            /// Returns a <see cref="System.String"/> that represents this instance.
            /// </summary>
            /// <returns>
            /// A <see cref="System.String"/> that represents this instance.
            /// </returns>
            public override string ToString()
            {
                return string.Format("{0} {1} -> {2} from {3}", Label, DateTime.FromFileTimeUtc(Start), DateTime.FromFileTimeUtc(End), Path);
            }
        }

        /// <summary>
        /// Encapsulates information about a given audio channel in the loaded playback content.
        /// </summary>
        /// <remarks>
        /// You can use values in implementations of <see cref="IChannelControl"/> to allow the
        /// user to configure individual channel volumes.
        /// </remarks>
        public class ChannelInfo : ObservableObject
        {
            private bool _muted;
            private int _volume;

            /// <summary>
            /// Initializes a new instance of the <see cref="ChannelInfo"/> class.
            /// </summary>
            /// <param name="parent">The <see cref="ContentPlayer"/> to which this 
            /// channel belongs.</param>
            /// <param name="channel">The channel number.</param>
            public ChannelInfo(ContentPlayer parent, short channel)
            {
                Parent = parent;
                Channel = channel;
                _volume = parent._player[channel];
            }

            /// <summary>
            /// Gets the number of this <see cref="ChannelInfo"/>.
            /// </summary>
            public short Channel { get; set; }
            /// <summary>
            /// Gets the <see cref="ContentPlayer"/> to which this 
            /// channel belongs.
            /// </summary>
            public ContentPlayer Parent { get; set; }
            /// <summary>
            /// Gets or sets the volume for this <see cref="ChannelInfo"/>.
            /// </summary>
            public int Volume
            {
                get { return _volume; }
                set
                {
                    // The engine is only called when the value actually changes. Note that the
                    // local field is set before the engine call, so if the call throws, the cached
                    // value still holds the new volume.
                    if (_volume != value)
                    {
                        _volume = value;
                        Parent.SetChannelVolume(Channel, value);
                        OnPropertyChanged("Volume");
                    }
                }
            }
            /// <summary>
            /// Gets or sets a value indicating whether this 
            /// <see cref="ChannelInfo"/> has been muted.
            /// </summary>
            /// <value>
            ///   <c>true</c> if muted; otherwise, <c>false</c>.
            /// </value>
            public bool Muted
            {
                get { return _muted; }
                set
                {
                    // As with Volume, the field is updated before the engine call, so after a
                    // PlayerException here, Muted already reports the new value.
                    if (_muted != value)
                    {
                        _muted = value;
                        Parent.SetChannelMuted(Channel, value);
                        OnPropertyChanged("Muted");
                    }
                }
            }
        }
        #endregion
        #region Nested Classes
        /// <summary>
        /// Values for the playback state of the <see cref="ContentPlayer"/>. Use these to query
        /// the state of the player.
        /// </summary>
        public enum PlayerStatus
        {
            /// <summary>
            /// No content has been loaded into the <see cref="ContentPlayer"/>.
            /// </summary>
            NoContentLoaded,
            /// <summary>
            /// The <see cref="ContentPlayer"/> exists at the initial position..
            /// </summary>
            Stopped,
            /// <summary>
            ///The <see cref="ContentPlayer"/> is in normal playback mode.
            /// </summary>
            Playing,
            /// <summary>
            /// The <see cref="ContentPlayer"/> is in play-from-end mode.
            /// </summary>
            PlayingAtEnd,
            /// <summary>
            /// The <see cref="ContentPlayer"/> is in fast-forward mode.
            /// </summary>
            FastForwarding,
            /// <summary>
            /// The <see cref="ContentPlayer"/> is in rewind mode.
            /// </summary>
            Rewinding
        }
        #endregion

        private VELTEVANContentPlayer _player;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentPlayer"/> class.
        /// </summary>
        public ContentPlayer()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                try
                {
                    // The event list must exist before any catcher is created, because the
                    // catchers may call back into the On... methods and those methods index
                    // Events. On a null list they would throw.
                    Events = new System.ComponentModel.EventHandlerList();
                    // A missing registration throws at this point. The
                    // catch block below then turns that into a NoContentPlayerException, so
                    // callers never get a half-built player with a null engine.
                    _player = (VELTEVANContentPlayer)Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.ContentPlayer");
                    // Each catcher is handed the engine as an IConnectionPointContainer to
                    // subscribe to its own outgoing interface. Every catcher made here is disposed
                    // in Dispose before the engine itself is released.
                    _playerControlEvents = new PlayerControlEventsCatcher(this, (IConnectionPointContainer)_player);
                    _playerSessionEvents = new PlayerSessionEventsCatcher(this, (IConnectionPointContainer)_player);
                    _playerSegmentEvents = new PlayerSegmentsEventsCatcher(this, (IConnectionPointContainer)_player);
                    _playerVideoEvents = new PlayerVideoEventsCatcher(this, (IConnectionPointContainer)_player);
                    _playErrorEvents = new PlayerErrorEventsCatcher(this, (IConnectionPointContainer)_player);
                    // The master volume is cached here because its getter reads only the cached
                    // value. If this line were dropped, a first assignment equal to the cached
                    // default of 0 would be skipped and never reach the engine.
                    _masterVolume = _player.MasterVolume;
                    _playbackSpeed = _player.PlaybackSpeedEx;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Unable to create 'VELTEVAN.ContentPlayer'. {0}", ex.Message);
                    throw new NoContentPlayerException(ex);
                }
            }
        }

        #region Private Members
        private PlayerControlEventsCatcher _playerControlEvents;
        private PlayerSessionEventsCatcher _playerSessionEvents;
        private PlayerSegmentsEventsCatcher _playerSegmentEvents;
        private PlayerVideoEventsCatcher _playerVideoEvents;
        private PlayerErrorEventsCatcher _playErrorEvents;
        private PlayerLevelsCatcher _playerLevelEvents;
        #endregion

        #region Public Events

        /// <summary>
        /// Event for changes in the master audio volume.
        /// </summary>
        public event EventHandler<VolumeEventArgs> MasterVolumeChanged
        {
            add { Events.AddHandler(MasterVolumeEvent, value); }
            remove { Events.RemoveHandler(MasterVolumeEvent, value); }
        }
        /// <summary>
        /// Event for changes in the audio volume for individual channels.
        /// </summary>
        public event EventHandler<VolumeEventArgs> ChannelVolumeChanged
        {
            add { Events.AddHandler(ChannelVolumeEvent, value); }
            remove { Events.RemoveHandler(ChannelVolumeEvent, value); }
        }
        /// <summary>
        /// Event for changes in the play time.
        /// </summary>
        public event EventHandler<PlayTimeEventArgs> PlayTimeChanged
        {
            add { Events.AddHandler(PlayTimeEvent, value); }
            remove { Events.RemoveHandler(PlayTimeEvent, value); }
        }
        /// <summary>
        /// Event for errors occuring during playback.
        /// </summary>
        public event EventHandler<ErrorEventArgs> PlaybackError
        {
            add { Events.AddHandler(PlayErrorEvent, value); }
            remove { Events.RemoveHandler(PlayErrorEvent, value); }
        }
        /// <summary>
        /// Event for changes in the playback state.
        /// </summary>
        public event EventHandler<PlayStateEventArgs> PlayStateChanged
        {
            add { Events.AddHandler(PlayStateEvent, value); }
            remove { Events.RemoveHandler(PlayStateEvent, value); }
        }
        /// <summary>
        /// Event for changes in the playback speed.
        /// </summary>
        public event EventHandler<PlaySpeedEventArgs> PlaySpeedChanged
        {
            add { Events.AddHandler(PlaySpeedEvent, value); }
            remove { Events.RemoveHandler(PlaySpeedEvent, value); }
        }
        /// <summary>
        /// Event for audio level updates. This event is raised on a timer approximately ten time
        /// per second. There are as many entries in the passed array as there are audio channels, so
        /// get it ready to pass to an implementation of <see cref="IAudioLevelControl"/>.
        /// </summary>
        public event EventHandler<AudioLevelEventArgs> AudioLevelsChanged
        {
            add
            {
                // Audio level events are subscribed lazily. The catcher is created only when the
                // first handler is added, and RegisterForAudioLevels does nothing if it already
                // exists, so adding several handlers never makes a second subscription.
                RegisterForAudioLevels();
                Events.AddHandler(AudioLevelsEvent, value);
            }
            remove
            {
                Events.RemoveHandler(AudioLevelsEvent, value);
                // Unsubscribe from the engine only once the last handler is gone. The
                // EventHandlerList returns null for a key that has no delegates left.
                if (Events[AudioLevelsEvent] == null)
                {
                    UnregisterForAudioLevels();
                }
            }
        }

        private void RegisterForAudioLevels()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_playerLevelEvents == null)
                {
                    _playerLevelEvents = new PlayerLevelsCatcher(this, (IConnectionPointContainer)_player);
                }
            }
        }
        private void UnregisterForAudioLevels()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_playerLevelEvents != null)
                {
                    _playerLevelEvents.Dispose();
                    _playerLevelEvents = null;
                }
            }
        }
        #endregion
        #region Public Properties
        internal EventHandlerList Events { get; set; }
        private static readonly object AudioLevelsEvent = new object();
        private static readonly object PlayTimeEvent = new object();
        private static readonly object PlayStateEvent = new object();
        private static readonly object PlayErrorEvent = new object();
        private static readonly object MasterVolumeEvent = new object();
        private static readonly object ChannelVolumeEvent = new object();
        private static readonly object PlaySpeedEvent = new object();

        private PlayerStatus _status;
        /// <summary>
        /// Gets the playback state of the <see cref="ContentPlayer"/>.
        /// </summary>
        public PlayerStatus Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                    OnPlayStateChanged(Status);
                    // Any status other than Stopped clears the last error. A Stopped state keeps
                    // the error so that an error which stopped playback stays visible.
                    if (_status != PlayerStatus.Stopped)
                    {
                        LastError = null;
                    }
                }
            }
        }

        private ContentInfo _content;
        /// <summary>
        /// Gets the <see cref="ContentInfo"/> for this <see cref="ContentPlayer"/>.
        /// </summary>
        public ContentInfo Content
        {
            get { return _content; }
            private set
            {
                using (new NLogTraceMethodPath(_logger, value == null ? "null" : value.ToString()))
                {
                    if (_content != value)
                    {
                        if (_content != null)
                        {
                            // Detach from the old content before replacing it. This keeps a
                            // discarded ContentInfo from raising PlayTimeChanged for this player.
                            _content.PropertyChanged -= ContentPropertyChanged;
                        }
                        _content = value;
                        OnPropertyChanged("Content");
                        if (_content != null)
                        {
                            _content.PropertyChanged += ContentPropertyChanged;
                            // Assigning content always moves the status to Stopped, and clearing
                            // it moves the status to NoContentLoaded, so Status always reflects
                            // whether content is present.
                            Status = PlayerStatus.Stopped;
                        }
                        else
                        {
                            Status = PlayerStatus.NoContentLoaded;
                        }
                    }
                }
            }
        }

        private ChannelInfo[] _channels;
        /// <summary>
        /// Gets the audio channels for this <see cref="ContentPlayer"/>.
        /// </summary>
        public ChannelInfo[] Channels
        {
            get
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                return _channels;
            }
        }

        private int _masterVolume;
        /// <summary>
        /// Gets or sets the master volume for this <see cref="ContentPlayer"/>.
        /// </summary>
        /// <value>The master volume.</value>
        public int MasterVolume
        {
            get
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                return _masterVolume;
            }
            set
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                if (_masterVolume != value)
                {
                    // The engine is set first and the cache after it. If the COM call throws, the
                    // cached volume and the events stay unchanged.
                    _player.MasterVolume = value;
                    _masterVolume = value;
                    OnPropertyChanged("MasterVolume");
                    OnMasterVolumeChanged(value);
                }
            }
        }

        private double _playbackSpeed;
        /// <summary>
        /// Gets or sets the playback speed for <see cref="ContentPlayer"/>. This is a multiple
        /// of the nominal playback speed; '1.0' represents normal playback speed, and '2.0' represents
        /// twice normal playback speed. The limitations on playback speed are internal to the player.
        /// You should cap speed adjustment at '16' and set that as the maximum for any controls.
        /// </summary>
        public double PlaybackSpeed
        {
            get
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                return _playbackSpeed;
            }
            set
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                if (_playbackSpeed != value)
                {
                    // This follows the same order as MasterVolume: the cache and the notifications
                    // change only after the engine accepts the speed.
                    _player.PlaybackSpeedEx = value;
                    _playbackSpeed = value;
                    OnPropertyChanged("PlaybackSpeed");
                    OnPlaySpeedChanged(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets mono playback for this <see cref="ContentPlayer"/>.
        /// </summary>
        /// <value><c>true</c> if mono playback; otherwise, <c>false</c>.</value>
        public bool MonoPlayback
        {
            get
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                // Mono playback is not cached. Every read goes to the engine, and no change
                // notification is raised.
                return _player.MonoPlayback;
            }
            set
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                _player.MonoPlayback = value;
            }
        }

        private int _hwndVideo;
        /// <summary>
        /// Gets or sets the HWND for a video window on this <see cref="ContentPlayer"/>.
        /// </summary>
        public int VideoWindow
        {
            // The getter skips the disposal check, so after Dispose it still returns the last
            // handle that was set.
            get { return _hwndVideo; }
            set 
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                if (_hwndVideo != value)
                {
                    ((IFTRPlayerVideo)_player).VideoWindow = value;
                    _hwndVideo = value;
                    OnPropertyChanged("VideoWindow");
                }
            }
        }
        private PlayerException _error;
        /// <summary>
        /// Gets or sets the last error from this <see cref="ContentPlayer"/>.
        /// </summary>
        public PlayerException LastError
        {
            get { return _error; }
            set
            {
                if (_error != value)
                {
                    // A new error is published only when it differs in error code from the current
                    // one, or when either value is null. A repeat of the same code keeps the first
                    // instance and raises no PlaybackError event.
                    if (_error == null || value == null || (_error.ErrorCode != value.ErrorCode))
                    {
                        _error = value;
                        OnPlayerError(value);
                    }
                }
            }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Loads the content files into this <see cref="ContentPlayer"/>, replacing
        /// any currently loaded content.
        /// </summary>
        /// <param name="content">The content files.</param>
        /// <exception cref="PlayerException">An error occured while loading the content.</exception>
        public void Load(ITREContentFile[] content)
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    var player = (ITRFoundationFiles)_player;
                    // The engine is only asked to unload when something is loaded, based on
                    // Status. Unload, by contrast, calls UnloadContent on every call.
                    if (Status != PlayerStatus.NoContentLoaded)
                    {
                        _logger.LogIt(LogLevel.Debug, "Unloading content from VELTEVAN.ContentPlayer");
                        player.UnloadContent();
                    }
                    // Clear Content before loading. This detaches the old ContentInfo and sets
                    // Status to NoContentLoaded, so if loading fails the player reports no
                    // content.
                    Content = null;
                    // Seed with the extreme values so that the first session sets both bounds.
                    // With an empty array they stay at Int64.MaxValue and Int64.MinValue, and
                    // those values are passed to LoadFiles. A null array throws and is wrapped in
                    // a PlayerException.
                    var start = Int64.MaxValue;
                    var end = Int64.MinValue;
                    foreach (var session in content)
                    {
                        var sessionStart = session.StartTime;
                        if (sessionStart < start)
                            start = sessionStart;
                        var sessionEnd = session.EndTime;
                        if (sessionEnd > end)
                            end = sessionEnd;
                    }
                    _logger.LogIt(LogLevel.Debug, "Loading content into VELTEVAN.ContentPlayer. {0} sessions", content.Length);
                    player.LoadFiles(content, start, end);
                    var desc = (IFTRPlayerSession)_player;
                    // Build the ContentInfo from what the engine reports after loading, not from
                    // the requested bounds. The engine's day bounds and range then replace the
                    // defaults set by the constructor.
                    Content = new ContentInfo(desc.LocationName, desc.Day, desc.Path);
                    Content.Start = desc.DayStart;
                    Content.End = desc.DayEnd;
                    Content.RangeStart = desc.GetRangeStart();
                    Content.RangeEnd = desc.GetRangeEnd();
                    var count = _player.AudioChannelCount;
                    // Channel objects are rebuilt only when the channel count changes. When the
                    // count stays the same, the existing ChannelInfo instances are kept, and any
                    // bindings to them stay valid.
                    if (_channels == null || count != _channels.Length)
                    {
                        _channels = new ChannelInfo[count];
                        // The loop counter is a short because ChannelInfo and the engine's channel
                        // calls take the channel number as a short.
                        for (short ch = 0; ch < count; ch++)
                        {
                            _channels[ch] = new ChannelInfo(this, ch);
                        }
                        OnPropertyChanged("Channels");
                    }
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to load content. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }

        /// <summary>
        /// Loads a working set of the content into this <see cref="ContentPlayer"/>, replacing
        /// any current content. This is generally used for various detection tasks. All streams
        /// will be loaded for the selected working set.
        /// </summary>
        /// <param name="content">The content files.</param>
        /// <param name="start">The absolute start time, in internal file format.</param>
        /// <param name="end">The absolute end time, in internal file format.</param>
        /// <exception cref="PlayerException">An error occured while loading the content.</exception>
        public void LoadWorkingSet(ITREContentFile[] content, long start, long end)
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    var player = (ITRFoundationFiles)_player;
                    if (Status != PlayerStatus.NoContentLoaded)
                    {
                        _logger.LogIt(LogLevel.Debug, "Unloading content from VELTEVAN.ContentPlayer");
                        player.UnloadContent();
                    }
                    Content = null;
                    _logger.LogIt(LogLevel.Debug, "Loading working set into VELTEVAN.ContentPlayer. {0} sessions", content.Length);
                    // Unlike Load, the caller's start and end are passed through as given, with no
                    // scan of the sessions.
                    player.LoadFiles(content, start, end);
                    var desc = (IFTRPlayerSession)_player;
                    Content = new ContentInfo(desc.LocationName, desc.Day, desc.Path);
                    Content.Start = desc.DayStart;
                    Content.End = desc.DayEnd;
                    Content.RangeStart = desc.GetRangeStart();
                    Content.RangeEnd = desc.GetRangeEnd();
                    var count = _player.AudioChannelCount;
                    if (_channels == null || count != _channels.Length)
                    {
                        _channels = new ChannelInfo[count];
                        for (short ch = 0; ch < count; ch++)
                        {
                            _channels[ch] = new ChannelInfo(this, ch);
                        }
                        OnPropertyChanged("Channels");
                    }
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to load working set. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }

        /// <summary>
        /// Unloads any current content from this <see cref="ContentPlayer"/>.
        /// </summary>
        /// <exception cref="PlayerException">An error occured while unloading the content.</exception>
        public void Unload()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    var player = (ITRFoundationFiles)_player;
                    // Unload always calls the engine, even when nothing is loaded. Any failure
                    // from the engine is surfaced as a PlayerException, and Content stays as it
                    // was.
                    player.UnloadContent();
                    Content = null;
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to unload content. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }

        /// <summary>
        /// Sets the range to be played by <see cref="ContentPlayer"/>. The actual portion
        /// of the recording available for playback is from <see cref="Content"/>
        /// <see cref="ContentInfo.RangeStart"/> to <see cref="ContentInfo.RangeEnd"/>.
        /// </summary>    
        /// <param name="startTime">The play time to begin playback, or <c>null</c> for 
        /// no change.</param>
        /// <param name="endTime">The play time to end playback, or <c>null</c> for 
        /// no change.</param>
        /// <exception cref="PlayerException"> Operation could not be completed.</exception>        
        public void SetRange(DateTime? startTime, DateTime? endTime)
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    _logger.LogIt(LogLevel.Debug, "Setting range from {0} to {1}", startTime.HasValue ? startTime.Value.ToLongTimeString() : "--:--:--", endTime.HasValue ? endTime.Value.ToLongTimeString() : "--:--:--");
                    var session = (IFTRPlayerSession)_player;
                    // Get the tick count that represents the range start, or 0 if not specified.
                    long start = 0;
                    if (startTime.HasValue)
                    {
                        start = startTime.Value.ToFileTimeUtc();
                    }
                    // Get the tick count that represents the range end, or -1 if not specified.
                    long end = -1;
                    if (endTime.HasValue)
                    {
                        end = endTime.Value.ToFileTimeUtc();
                    }
                    // The start is set before the end, and the two calls pass different flags.
                    session.SetRangeStart(start, true);
                    session.SetRangeEnd(end, false);
                    if (Content != null)
                    {
                        // Read the range back from the engine rather than keeping the requested
                        // values, so Content holds whatever range the engine actually applied.
                        Content.RangeStart = session.GetRangeStart();
                        Content.RangeEnd = session.GetRangeEnd();
                        _logger.LogIt(LogLevel.Debug, "Range set  {0} to {1}",
                                      Content.RangeStartTime.HasValue
                                          ? Content.RangeStartTime.Value.ToLongTimeString()
                                          : "--:--:--",
                                      Content.RangeEndTime.HasValue
                                          ? Content.RangeEndTime.Value.ToLongTimeString()
                                          : "--:--:--");
                    }
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to set range. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }

        /// <summary>
        /// Sets the playback `playhead` within the current <see cref="ContentInfo.RangeStart"/>,
        /// <see cref="ContentInfo.RangeEnd"/> range for this <see cref="ContentPlayer"/>.
        /// </summary>
        /// <param name="playTime">The play time to be set.</param>
        /// <returns>The actual play time set by the player.</returns>
        /// <exception cref="PlayerException">Operation could not be completed.</exception>
        public DateTime SetPlayTime(DateTime playTime)
        {
            using (new NLogTraceMethodPath(_logger, playTime.ToString()))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    _player.SetPlayTime(playTime.ToFileTimeUtc(), true);
                    // The engine may adjust the requested time, so the position is read back and
                    // returned in UTC.
                    return DateTime.FromFileTimeUtc(_player.GetPlayTime());
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to set play time . {0}", description);
                    throw new PlayerException(description, ex);
                }
            } 
        }

        /// <summary>
        /// Plays the content on this ContentPlayer.
        /// </summary>
        /// <exception cref="PlayerException">Operation could not be completed.
        /// </exception>
        public void Play()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    _player.Play();
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to play content. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }

        /// <summary>
        /// Plays back the content at end rather than the current or last-set play time.
        /// </summary>
        public void PlayAtEnd()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    _player.PlayAtEnd(true);
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to play content at end. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }

        /// <summary>
        /// Plays the content in reverse order on the this <see cref="ContentPlayer"/>.
        /// </summary>
        /// <exception cref="PlayerException">Operation could not be completed.
        /// </exception>
        public void Rewind()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    _player.Rewind();
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to Rewind content. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }

        /// <summary>
        /// Plays the content in at faster than normal speed on this <see cref="ContentPlayer"/>.
        /// </summary>
        /// <exception cref="PlayerException">Operation could not be completed.
        /// </exception>
        public void FastForward()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    _player.FastForward();
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to FastForward content. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }

        /// <summary>
        /// Stops playback of content on this <see cref="ContentPlayer"/>.
        /// </summary>
        /// <exception cref="PlayerException">Operation could not be completed.
        /// </exception>
        public void Stop()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    _player.Stop();
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to Stop playback of content. {0}", description);
                    throw new PlayerException(description, ex);
                }
            }
        }
        /// <summary>
        /// Combines the high and low parts of a <c>long</c> into a single number.
        /// </summary>
        /// <param name="high">The high part.</param>
        /// <param name="low">The low part.</param>
        /// <returns>The combined 64-bit value.</returns>
        internal static long DoubleIntToLong(int high, int low)
        {
            // Cast the low part to uint so it is not sign-extended. For example, (1, -1) gives
            // 0x00000001_FFFFFFFF, whereas a signed cast would OR in all ones and give -1.
            return (((long)high) << 32) | (uint)low;
        }
        internal void SetChannelVolume(short channel, int value)
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                    _player[channel] = value;
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to set volume for channel {0} to {1}. {2}", channel, value, description);
                    throw new PlayerException(description, ex);
                }
            }
        }
        internal void SetChannelMuted(short channel, bool value)
        {
            using (new NLogTraceMethodPath(_logger))
            {
                if (_player == null)
                {
                    throw new ObjectDisposedException("_player");
                }
                try
                {
                   _player.set_ChannelMute(channel, value);
                }
                catch (Exception ex)
                {
                    var description = GetErrorMessage(ex);
                    _logger.LogError(ex, "Unable to set muted for channel {0} to {1}. {2}", channel, value, description);
                    throw new PlayerException(description, ex);
                }
            }
        }
        #endregion
        #region Protected on...Changed methods
        internal void OnContentLoaded(string label, DateTime day, string path)
        {
            using (new NLogTraceMethodPath(_logger, label))
            {
            }
        }
        internal void OnContentLoading(string label, DateTime day, string path)
        {
            using (new NLogTraceMethodPath(_logger, label))
            {
            }
        }
        internal void OnPlayerError(Exception ex)
        {
            // The handler is read once into a local before it is invoked, so a concurrent removal
            // cannot null it between the check and the call. The other On... methods follow the
            // same pattern.
            var ev = (EventHandler<ErrorEventArgs>)Events[PlayErrorEvent];
            if (ev != null)
            {
                ev(this, new ErrorEventArgs(ex));
            }
        }
        internal void OnAudioLevelsChanged(int[] audioLevels)
        {
            var ev = (EventHandler<AudioLevelEventArgs>)Events[AudioLevelsEvent];
            if (ev != null)
            {
                ev(this, new AudioLevelEventArgs(audioLevels));
            }
        }
        internal void OnPlayTimeChanged(DateTime playTime)
        {
            var ev = (EventHandler<PlayTimeEventArgs>)Events[PlayTimeEvent];
            if (ev != null)
            {
                ev(this, new PlayTimeEventArgs(playTime));
            }
        }
        internal void OnPlayStateChanged(PlayerStatus playState)
        {
            var ev = (EventHandler<PlayStateEventArgs>)Events[PlayStateEvent];
            if (ev != null)
            {
                ev(this, new PlayStateEventArgs(playState));
            }
        }
        internal void OnPlaySpeedChanged(double speed)
        {
            var ev = (EventHandler<PlaySpeedEventArgs>)Events[PlaySpeedEvent];
            if (ev != null)
            {
                ev(this, new PlaySpeedEventArgs(speed));
            }
        }
        internal void OnMasterVolumeChanged(int volume)
        {
            var ev = (EventHandler<VolumeEventArgs>)Events[MasterVolumeEvent];
            if (ev != null)
            {
                ev(this, new VolumeEventArgs(volume));
            }
        }
        internal void OnChannelVolumeChanged(short chan, int volume, bool muted)
        {
            var ev = (EventHandler<VolumeEventArgs>)Events[ChannelVolumeEvent];
            if (ev != null)
            {
                // ChannelVolumeEventArgs is passed through the VolumeEventArgs handler type. This
                // is how channel, volume and mute state travel on the ChannelVolumeChanged event.
                ev(this, new ChannelVolumeEventArgs(chan, volume, muted));
            }
        }
        #endregion
        #region Private Methods
        private void ContentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PlayTime")
            {
                var info = (ContentInfo)sender;
                // Only the content currently loaded raises PlayTimeChanged.
                if (info == Content)
                {
                    OnPlayTimeChanged(info.PlayTime);
                }
            }
        }

        private string GetErrorMessage(Exception ex)
        {
            string message = null;
            try
            {
                // Prefer the engine's own description for the HRESULT. If the engine does not
                // expose IFTRErrorDescription, the result stays null. If the lookup throws, the
                // exception's message is used instead.
                var desc = _player as IFTRErrorDescription;
                if (desc != null)
                {
                    message = desc.GetDescription(Marshal.GetHRForException(ex));
                }
            }
            catch (Exception)
            {
                message = ex.Message;
            }
            return message;
        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting
        /// unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            using (new NLogTraceMethodPath(_logger))
            {
                // Clear Content first. This detaches its handler and raises the final status
                // change while the event list is still in place.
                Content = null;
                // Each catcher is disposed before the engine is released, so that none of them is
                // left subscribed to an engine that has already been freed.
                if (_playerLevelEvents != null)
                {
                    _playerLevelEvents.Dispose();
                    _playerLevelEvents = null;
                }
                if (_playerControlEvents != null)
                {
                    _playerControlEvents.Dispose();
                    _playerControlEvents = null;
                }
                if (_playerSessionEvents != null)
                {
                    _playerSessionEvents.Dispose();
                    _playerSessionEvents = null;
                }
                if (_playerSegmentEvents != null)
                {
                    _playerSegmentEvents.Dispose();
                    _playerSegmentEvents = null;
                }
                if (_playerVideoEvents != null)
                {
                    _playerVideoEvents.Dispose();
                    _playerVideoEvents = null;
                }
                if (_playErrorEvents != null)
                {
                    _playErrorEvents.Dispose();
                    _playErrorEvents = null;
                }
                if (_player != null)
                {
                    // The engine is released explicitly rather than left to finalization. Setting
                    // _player to null is what makes the disposal checks throw
                    // ObjectDisposedException from then on. A second call to Dispose finds
                    // everything already null.
                    if (Marshal.IsComObject(_player))
                    {
                        Marshal.ReleaseComObject(_player);
                    }
                    _player = null;
                }
            }
        }
        #endregion
    }
}
