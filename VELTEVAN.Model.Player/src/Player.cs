using System;

namespace VELTEVAN.Model.Player
{
    /// <summary>
    /// Provides a communications hub for watching the player control
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlayerControlEventsCatcher : VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx, IDisposable
    {
        #region members
        static private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion members
        #region constructors
        /// <summary>
        /// Performs initialization of the catcher and establishes the connection with the
        /// player events repeater and asynchronous tasks
        /// </summary>
        /// <param name="observer"></param>
        /// <param name="recorder"></param>
        public PlayerControlEventsCatcher(ContentPlayer observer, System.Runtime.InteropServices.ComTypes.IConnectionPointContainer recorder)
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                // Parent must be assigned before Advise, because the player may raise an event as
                // soon as the sink is registered and every handler dereferences Parent.
                this.Parent = observer;
                this.ConnectionPointContainer = recorder;
                System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx).GUID;
                // FindConnectionPoint is asked for the connection point of this sink's own event
                // interface GUID. If the container does not expose that interface, connectionPoint
                // is not usable and Advise fails, so the constructor throws and no sink is
                // registered.
                this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                // The cookie is the only handle for Unadvise in Dispose, so it must be kept for as
                // long as the sink is advised.
                connectionPoint.Advise(this, out _cookie);
            }
        }
        #endregion constructors
        #region manager
        /// <summary>
        /// Provides the parent object to which to post response to the events
        /// </summary>
        private ContentPlayer Parent { get; set; }
        /// <summary>
        /// The events sender via connection point (a cross thread marshaling of the player control)
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ConnectionPointContainer { get; set; }
        /// <summary>
        /// With the Dispose, we un-bind the sink
        /// </summary>
        public void Dispose()
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                // A null container means Dispose already ran, which makes a second call a no-op.
                if (ConnectionPointContainer != null)
                {
                    // A zero cookie means Advise never stored a registration, so there is nothing
                    // to Unadvise.
                    if (_cookie != 0)
                    {
                        System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                        Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx).GUID;
                        // The connection point is looked up again with the same GUID used in the
                        // constructor, because only the container is stored, not the point.
                        this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                        connectionPoint.Unadvise(_cookie);
                        // The cookie is cleared right after Unadvise so that a repeated Dispose
                        // cannot unadvise a stale registration.
                        _cookie = 0;
                    }
                    // Dropping the container reference makes the outer null check stop any further
                    // unbinding.
                    this.ConnectionPointContainer = null;
                }
            }
        }

        #endregion manager
        #region state
        /// <summary>
        /// The connection point sink cookie for this event catcher
        /// </summary>
        private int _cookie;

        #endregion state
        #region logic
        /// <summary>
        /// Hears when a particular channel has changed its volume (and more importantly its mute state)
        /// </summary>
        /// <param name="channel">Identity of the affected audio channel</param>
        /// <param name="volume">New volume of the channel (if it were to be on, otherwise, old volume of the muted channel)</param>
        /// <param name="muted">Is this muted or open audio channel</param>
        public void ChannelVolumeChanged(short channel, short volume, bool muted)
        {
            using (new NLogTraceMethodPath(_logger, $"Channel: {channel} to {volume} {(muted ? "Muted" : "")}"))
            {
                // Channel numbers from the player are not trusted to fit the model, so an
                // out-of-range or negative-free upper bound check guards the array. A channel
                // equal to or past Channels.Length, or a null Channels array, is ignored silently
                // and no notification is raised.
                if ((Parent.Channels != null) && (channel < Parent.Channels.Length))
                {
                    // The element fields are written through the array reference, so the update
                    // only sticks if Channels hands back the live array and not a copy.
                    var c = Parent.Channels;
                    c[channel].Volume = volume;
                    c[channel].Muted = muted;
                    // The notification is raised only after Volume and Muted are both stored, so
                    // listeners see a consistent channel.
                    Parent.OnChannelVolumeChanged(channel, volume, muted);
                }
            }
        }
        /// <summary>
        /// Hears when the integrity status of the content changed (usually discovered after loading with DirectShow seeing the file)
        /// </summary>
        /// <param name="IntegrityState"></param>
        public void ContentIntegrityStateChanged(VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerIntegrity IntegrityState)
        {
        }
        /// <summary>
        /// Hears when the content (new or for the first time) is loaded and ready to be played
        /// </summary>
        /// <param name="label"></param>
        /// <param name="day"></param>
        /// <param name="path"></param>
        public void ContentLoaded(string label, DateTime day, string path)
        {
            // The label, day and path are passed through unchanged, and loading is reported to the
            // parent in the same order the player raises it.
            this.Parent.OnContentLoaded(label, day, path);
        }
        /// <summary>
        /// Hears when the content is being loaded into the player
        /// </summary>
        /// <param name="label"></param>
        /// <param name="day"></param>
        /// <param name="path"></param>
        public void ContentLoading(string label, DateTime day, string path)
        {
            this.Parent.OnContentLoading(label, day, path);
        }
        /// <summary>
        /// Hears when the player has started or stopped recording
        /// </summary>
        /// <param name="Recording"></param>
        public void ContentRecording(bool Recording)
        {
        }
        /// <summary>
        /// Hears when the master audio level has been changed
        /// </summary>
        /// <param name="volume"></param>
        public void MasterVolumeChanged(short volume)
        {
            using (new NLogTraceMethodPath(_logger, volume.ToString()))
                Parent.MasterVolume = volume;
        }
        /// <summary>
        /// Hears when the playback speed has been changed
        /// </summary>
        /// <param name="playbackSpeed"></param>
        public void PlaySpeedChanged(float playbackSpeed)
        {
        }
        /// <summary>
        /// Hears when the playback speed has been changed (in more precision and with out rounding)
        /// </summary>
        /// <param name="playbackSpeed"></param>
        public void PlaySpeedExChanged(double playbackSpeed)
        {
            using (new NLogTraceMethodPath(_logger, playbackSpeed.ToString()))
                Parent.PlaybackSpeed = playbackSpeed;
        }
        /// <summary>
        /// Hears when the playback state has been changed
        /// </summary>
        /// <param name="playState"></param>
        public void PlayStateChanged(VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate playState)
        {
            // Play states not listed below leave Parent.Status unchanged.
            using (new NLogTraceMethodPath(_logger, playState.ToString()))
                switch (playState)
                {
                    case VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate.ftrcpPlayStateFASTFOWARDING:
                        Parent.Status = ContentPlayer.PlayerStatus.FastForwarding;
                        break;
                    // Stopped and Paused both map to Stopped, so the model does not tell a stopped
                    // file from a paused one.
                    case VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate.ftrcpPlayStateSTOPPED:
                    case VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate.ftrcpPlayStatePAUSED:
                        Parent.Status = ContentPlayer.PlayerStatus.Stopped;
                        break;
                    case VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate.ftrcpPlayStatePLAYATEND:
                        Parent.Status = ContentPlayer.PlayerStatus.PlayingAtEnd;
                        break;
                    case VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate.ftrcpPlayStatePLAYING:
                        Parent.Status = ContentPlayer.PlayerStatus.Playing;
                        break;
                    case VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate.ftrcpPlayStateREWINDING:
                        Parent.Status = ContentPlayer.PlayerStatus.Rewinding;
                        break;
                }
        }
        /// <summary>
        /// Hears when the playback time changes, which it does on its own and as a result of a de-search operation
        /// </summary>
        /// <param name="playTimeHigh">High 32-bit portion of the 64-bit filetime used by Windows</param>
        /// <param name="playTimeLow">Low 32-bit portion</param>
        public void PlayTimeChanged(int playTimeHigh, int playTimeLow)
        {
            // The trace text rebuilds the filetime inline. The low half is cast to uint so that a
            // negative low int does not sign-extend into the high half. For example, high 1 and
            // low -1 give 0x1_FFFFFFFF, not 0xFFFFFFFF.
            using (var appTracePath = new NLogTraceMethodPath(_logger, System.DateTime.FromFileTimeUtc((((long)playTimeHigh << 32) + (uint)playTimeLow)).ToString()))
            {
                // The 64-bit filetime is split into two ints across the COM boundary and is
                // rejoined here for the model.
                long newTime = ContentPlayer.DoubleIntToLong(playTimeHigh, playTimeLow);
                // Position updates that arrive before any content is attached are dropped.
                if (Parent.Content != null)
                    Parent.Content.Current = newTime;
            }
        }
        #endregion logic
    }
    /// <summary>
    /// Provides a communications hub for watching the player session
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlayerSessionEventsCatcher : VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEventsEx, IDisposable
    {
        #region members
        /// <summary>
        /// NLog logging engine
        /// </summary>
        static private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion members
        #region constructors
        /// <summary>
        /// Performs initialization of the catcher and establishes the connection with the
        /// player events repeater and asynchronous tasks 
        /// </summary>
        /// <param name="observer"></param>
        /// <param name="recorder"></param>
        public PlayerSessionEventsCatcher(ContentPlayer observer, System.Runtime.InteropServices.ComTypes.IConnectionPointContainer recorder)
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                this.Parent = observer;
                this.ConnectionPointContainer = recorder;
                System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEventsEx).GUID;
                this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                connectionPoint.Advise(this, out _cookie);
            }
        }
        #endregion constructors
        #region manager
        /// <summary>
        /// Provides the parent object to which to post response to the events
        /// </summary>
        private ContentPlayer Parent { get; set; }
        /// <summary>
        /// The events sender via connection point (a cross thread marshaling of the player control)
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ConnectionPointContainer { get; set; }
        /// <summary>
        /// With the Dispose, we un-bind the sink
        /// </summary>
        public void Dispose()
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                if (ConnectionPointContainer != null)
                {
                    if (_cookie != 0)
                    {
                        System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                        Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerSessionEventsEx).GUID;
                        this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                        connectionPoint.Unadvise(_cookie);
                        _cookie = 0;
                    }
                    this.ConnectionPointContainer = null;
                }
            }
        }

        #endregion manager
        #region state
        /// <summary>
        /// The connection point sink cookie for this event catcher
        /// </summary>
        private int _cookie;
        #endregion state
        #region logic
        /// <summary>
        /// Hears when the day end has been altered for whatever reason
        /// </summary>
        /// <param name="newDayEndTimeHigh"></param>
        /// <param name="newDayEndTimeLow"></param>
        public void OnDayEndChanged(int newDayEndTimeHigh, int newDayEndTimeLow)
        {
            // The time is joined before the trace scope opens, so the logged date and the stored
            // value come from the same number.
            long newTime = ContentPlayer.DoubleIntToLong(newDayEndTimeHigh, newDayEndTimeLow);
            using (var appTracePath = new NLogTraceMethodPath(_logger, System.DateTime.FromFileTimeUtc(newTime).ToString()))
            {
                if (Parent.Content != null)
                    Parent.Content.End = newTime;
            }
        }
        /// <summary>
        /// Hears when the end time for searching the range has changed
        /// </summary>
        /// <param name="endTimeHigh"></param>
        /// <param name="endTimeLow"></param>
        /// <param name="sameAsDayEnd"></param>
        public void OnRangeEndTimeChanged(int endTimeHigh, int endTimeLow, bool sameAsDayEnd)
        {
            long newTime = ContentPlayer.DoubleIntToLong(endTimeHigh, endTimeLow);
            using (var appTracePath = new NLogTraceMethodPath(_logger, System.DateTime.FromFileTimeUtc(newTime).ToString()))
            {
                // -1 is the marker for an end that follows the day end, so consumers must test for
                // it before treating RangeEnd as a filetime.
                if (Parent.Content != null)
                    Parent.Content.RangeEnd = (sameAsDayEnd ? -1 : newTime);
            }
        }
        /// <summary>
        /// Hears when the start time for searching the range has changed
        /// </summary>
        /// <param name="startTimeHigh"></param>
        /// <param name="startTimeLow"></param>
        /// <param name="sameAsDayStart"></param>
        public void OnRangeStartTimeChanged(int startTimeHigh, int startTimeLow, bool sameAsDayStart)
        {
            long newTime = ContentPlayer.DoubleIntToLong(startTimeHigh, startTimeLow);
            using (var appTracePath = new NLogTraceMethodPath(_logger, System.DateTime.FromFileTimeUtc(newTime).ToString()))
            {
                // 0 is the marker for a start that follows the day start. A real filetime of 0
                // cannot be told apart from this marker.
                if (Parent.Content != null)
                    Parent.Content.RangeStart = (sameAsDayStart ? 0 : newTime);
            }
        }
        /// <summary>
        /// Hears when any of the environment and channel information has changed
        /// </summary>
        /// <param name="version"></param>
        public void OnSessionDetailsChanged(int version)
        {
            using (var appTracePath = new NLogTraceMethodPath(_logger, version.ToString()))
            {
            }
        }

        #endregion logic
    }
    /// <summary>
    /// Provides a communications hub for watching the player video
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlayerVideoEventsCatcher : VELTEVAN.Interop.ContentPlayer._IFTRPlayerVideoEvents, IDisposable
    {
        #region members
        /// <summary>
        /// NLog logging engine
        /// </summary>
        static private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion members
        #region constructors
        /// <summary>
        /// Performs initialization of the catcher and establishes the connection with the
        /// player events repeater and asynchronous tasks
        /// </summary>
        /// <param name="observer"></param>
        /// <param name="recorder"></param>
        public PlayerVideoEventsCatcher(ContentPlayer observer, System.Runtime.InteropServices.ComTypes.IConnectionPointContainer recorder)
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                this.Parent = observer;
                this.ConnectionPointContainer = recorder;
                System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerVideoEvents).GUID;
                this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                connectionPoint.Advise(this, out _cookie);
            }
        }

        #endregion constructors
        #region manager
        /// <summary>
        /// Provides the parent object to which to post response to the events
        /// </summary>
        private ContentPlayer Parent { get; set; }
        /// <summary>
        /// The events sender via connection point (a cross thread marshaling of the player control)
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ConnectionPointContainer { get; set; }
        /// <summary>
        /// With the Dispose, we un-bind the sink
        /// </summary>
        public void Dispose()
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                if (ConnectionPointContainer != null)
                {
                    if (_cookie != 0)
                    {
                        System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                        Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerVideoEvents).GUID;
                        this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                        connectionPoint.Unadvise(_cookie);
                        _cookie = 0;
                    }
                    this.ConnectionPointContainer = null;
                }
            }
        }

        #endregion manager
        #region state
        /// <summary>
        /// The connection point sink cookie for this event catcher
        /// </summary>
        private int _cookie;
        #endregion state
        #region logic
        /// <summary>
        /// Hears when the content has discovered the presence or absence of a video stream
        /// </summary>
        /// <param name="containsVideo"></param>
        public void VideoContentAvailable(bool containsVideo)
        {
            // A video-presence report that arrives before any content is attached is dropped.
            if (Parent.Content != null)
                Parent.Content.HasVideo = containsVideo;
        }
        /// <summary>
        /// Hears when the size of the install video-decoded images have changed.
        /// This is usually caused by the discovery of content or when another video renderer is
        /// in use and the resolution has shifted.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void VideoDimensionChanged(int width, int height)
        {
        }
        /// <summary>
        /// Hears when the window used by the installed video renderer changed
        /// </summary>
        public void VideoWindowChanged(int hwnd)
        {
            // The window handle arrives as an int from COM and is stored as given.
            Parent.VideoWindow = hwnd;
        }

        #endregion logic
    }
    /// <summary>
    /// Provides a communications hub for watching the player errors
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlayerErrorEventsCatcher : VELTEVAN.Interop.ContentPlayer._IFTRPlayerErrorEvents, IDisposable
    {
        #region members
        /// <summary>
        /// NLog logging engine
        /// </summary>
        static private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion members
        #region constructors
        /// <summary>
        /// Performs initialization of the catcher and establishes the connection with the
        /// player events repeater and asynchronous tasks
        /// </summary>
        /// <param name="observer"></param>
        /// <param name="recorder"></param>
        public PlayerErrorEventsCatcher(ContentPlayer observer, System.Runtime.InteropServices.ComTypes.IConnectionPointContainer recorder)
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                this.Parent = observer;
                this.ConnectionPointContainer = recorder;
                System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerErrorEvents).GUID;
                this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                connectionPoint.Advise(this, out _cookie);
            }
        }
        #endregion constructors
        #region manager
        /// <summary>
        /// Provides the parent object to which to post response to the events
        /// </summary>
        private ContentPlayer Parent { get; set; }
        /// <summary>
        /// The events sender via connection point (a cross thread marshaling of the player control)
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ConnectionPointContainer { get; set; }
        /// <summary>
        /// With the Dispose, we un-bind the sink
        /// </summary>
        public void Dispose()
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                if (ConnectionPointContainer != null)
                {
                    if (_cookie != 0)
                    {
                        System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                        Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerErrorEvents).GUID;
                        this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                        connectionPoint.Unadvise(_cookie);
                        _cookie = 0;
                    }
                    this.ConnectionPointContainer = null;
                }
            }
        }

        #endregion manager
        #region state
        /// <summary>
        /// The connection point sink cookie for this event catcher
        /// </summary>
        private int _cookie;
        #endregion state
        #region logic
        /// <summary>
        /// Hears when the player loses some resource and needs to be evaluated by the user
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="description"></param>
        public void Error(int errorCode, string description)
        {
            using (new NLogTraceMethodPath(_logger, description))
            {
                // The player's error code becomes the exception's HResult. The exception is only
                // stored on the parent and never thrown, so callers must read LastError to see it.
                var error = new PlayerException(errorCode, description);
                Parent.LastError = error;
            }
        }

        #endregion logic
    }
    /// <summary>
    /// Provides a communications hub for watching the security segments
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlayerSegmentsEventsCatcher : VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents, IDisposable
    {
        #region members
        /// <summary>
        /// NLog logging engine
        /// </summary>
        static private NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion members
        #region constructors
        /// <summary>
        /// Performs initialization of the catcher and establishes the connection with the
        /// player events repeater and asynchronous tasks
        /// </summary>
        /// <param name="observer"></param>
        /// <param name="recorder"></param>
        public PlayerSegmentsEventsCatcher(ContentPlayer observer, System.Runtime.InteropServices.ComTypes.IConnectionPointContainer recorder)
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                this.Parent = observer;
                this.ConnectionPointContainer = recorder;
                System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents).GUID;
                this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                connectionPoint.Advise(this, out _cookie);
            }
        }
        #endregion constructors
        #region manager
        /// <summary>
        /// Provides the parent object to which to post response to the events
        /// </summary>
        private ContentPlayer Parent { get; set; }
        /// <summary>
        /// The events sender via connection point (a cross thread marshaling of the player control)
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ConnectionPointContainer { get; set; }
        /// <summary>
        /// With the Dispose, we un-bind the sink
        /// </summary>
        public void Dispose()
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
                if (ConnectionPointContainer != null)
                {
                    if (_cookie != 0)
                    {
                        System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                        Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents).GUID;
                        this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                        connectionPoint.Unadvise(_cookie);
                        _cookie = 0;
                    }
                    this.ConnectionPointContainer = null;
                }
            }
        }

        #endregion manager
        #region state
        /// <summary>
        /// The connection point sink cookie for this event catcher
        /// </summary>
        private int _cookie;
        #endregion state
        #region logic
        /// <summary>
        /// Hears when the security has changed in the content
        /// </summary>
        public void ProtectedSegmentAccessChanged()
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
            }
        }
        /// <summary>
        /// Hears when the security has changed in the content
        /// </summary>
        public void ProtectedSegmentDetailsChanged()
        {
            using (new NLogTraceMethodPath(_logger, ""))
            {
            }
        }

        #endregion logic
    }
    /// <summary>
    /// Provides a communications hub for watching the player levels
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlayerLevelsCatcher : VELTEVAN.Interop.ContentPlayer._IFTRPlayerLevelEventsEx, IDisposable
    {
        #region constructors
        /// <summary>
        /// Performs initialization of the catcher and establishes the connection with the
        /// player events repeater and asynchronous tasks
        /// </summary>
        /// <param name="observer"></param>
        /// <param name="player"></param>
        public PlayerLevelsCatcher(ContentPlayer observer, System.Runtime.InteropServices.ComTypes.IConnectionPointContainer player)
        {
            // This catcher has no trace scope, unlike the others, probably because level events
            // arrive too often to trace; otherwise it follows the same Advise sequence as the
            // other catchers.
            this.Parent = observer;
            this.ConnectionPointContainer = player;
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerLevelEventsEx).GUID;
            this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            connectionPoint.Advise(this, out _cookie);
        }
        #endregion constructors
        #region manager
        /// <summary>
        /// Provides the parent object to which to post response to the events
        /// </summary>
        private ContentPlayer Parent { get; set; }
        /// <summary>
        /// The events sender via connection point (a cross thread marshaling of the player control)
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ConnectionPointContainer { get; set; }
        /// <summary>
        /// With the Dispose, we un-bind the sink
        /// </summary>
        public void Dispose()
        {
            // The container is not cleared here, so Dispose is guarded only by the cookie reset.
            if ((ConnectionPointContainer != null) && (_cookie != 0))
            {
                System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                Guid guid = typeof(VELTEVAN.Interop.ContentPlayer._IFTRPlayerLevelEventsEx).GUID;
                this.ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
                connectionPoint.Unadvise(_cookie);
                _cookie = 0;
            }
        }

        #endregion manager
        #region state
        /// <summary>
        /// The connection point sink cookie for this event catcher
        /// </summary>
        private int _cookie;

        #endregion state
        #region logic
        public void AudioLevelsEx(ref object levels)
        {
            // Levels arrive as a VARIANT. Any payload that does not marshal as an int array, null
            // included, is ignored.
            int[] levelsobj = levels as int[];
            if (levelsobj != null)
                this.Parent.OnAudioLevelsChanged(levelsobj);
        }
        #endregion logic
    }

    #region exceptions
    /// <summary>
    /// An exception class for the player (VELTEVAN or otherwise) that attempts to encapsulate the internal error codes
    /// not as COM errors, but as NET objects (allowing a try/catch to participate in the trap of the error).
    /// Please use this class for all new exceptions
    /// </summary>
    public class PlayerException : Exception
    {
        /// <summary>
        /// Provides the exception with an inner exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public PlayerException(string message, Exception ex) : base(message, ex) { HResult = System.Runtime.InteropServices.Marshal.GetHRForException(ex); }
        /// <summary>
        /// Traps the internal error code and hands it back as an exception
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="message"></param>
        public PlayerException(int errorCode, string message) : this(message, null) { this.HResult = errorCode; }
        /// <summary>
        /// Traps the internal error code and hands it back as an exception
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public PlayerException(int errorCode, string message, Exception ex) : base(message, ex) { this.HResult = errorCode; }
        /// <summary>
        /// Obtains the error code for the exception
        /// </summary>
        public int ErrorCode { get { return HResult; } }
    }
    /// <summary>
    /// Indicates that the content player could not be reached (and an exception needs to be thrown for this thread)
    /// </summary>
    public class NoContentPlayerException : PlayerException
    {
        /// <summary>
        /// Performs initialization of the exception object, taking the innner COM ex_
        /// </summary>
        /// <param name="ex"></param>
        public NoContentPlayerException(Exception ex) : base(System.Runtime.InteropServices.Marshal.GetHRForException(ex), ex.Message, ex)
        {

        }
    }
    /// <summary>
    /// Provides the base class for all query file and session file searching exceptions
    /// </summary>
    public class SearchException : PlayerException
    {
        /// <summary>
        /// A generic class for all search operations
        /// </summary>
        /// <param name="resultCode"></param>
        /// <param name="message"></param>
        public SearchException(int resultCode, string message)
        : base(resultCode, message)
        {
        }
    }
    /// <summary>
    /// Indicates that no query file parser recognized the selected media
    /// </summary>
    public class NoSearchPluginException : SearchException
    {
        /// <summary>
        /// This fixed negative value is the HResult callers use to tell this failure apart. The
        /// path fills the {0} slot of the resource message.
        /// </summary>
        public NoSearchPluginException(string path)
            : base((int)VELTEVAN.Interop.FoundationObjectInterfaces.TRESearchErrors.TRESearchError_RepositoryNotSupported, string.Format(Properties.Resources.ErrorNoSearchPlugin, path))
        {
        }
    }
    /// <summary>
    /// Indicates that the session parser did not recognize the selected content package
    /// </summary>
    public class ContentNotFoundException : SearchException
    {
        /// <summary>
        /// This uses its own fixed HResult, distinct from NoSearchPluginException, so a catch on
        /// SearchException can still branch on ErrorCode.
        /// </summary>
        public ContentNotFoundException(string path)
            : base(-526934009, string.Format(Properties.Resources.ErrorNoContentFound, path))
        {
        }
    }
    #endregion exceptions
}
