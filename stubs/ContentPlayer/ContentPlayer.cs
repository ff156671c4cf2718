// Stand-in for the native player engine (COM server VELTEVAN.ContentPlayer, a renderer and audio
// device that is not in the repository). It keeps the transport, play time, range, volumes, speed,
// mono, channels and video window of the content files loaded into it, moves the play time while
// playing, tells whether loaded content holds video (a file of type video), and raises the events of
// its connection points, each only when its value changes.
// It renders nothing.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using VELTEVAN.Interop.CommonInterfaces;
using VELTEVAN.Interop.ContentPlayer;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Stubs.ContentPlayer
{
    [ComVisible(true)]
    [ProgId("VELTEVAN.ContentPlayer")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ContentPlayerEngine : VELTEVANContentPlayer, IFTRPlayerSession, ITRFoundationFiles, IFTRPlayerVideo,
        IFTRErrorDescription, IConnectionPointContainer
    {
        /// <summary>The error raised when a call needs content and none is loaded.</summary>
        public const int ErrorNoContent = unchecked((int)0x80040201);
        private const int TickMs = 100;
        private const int SeekFactor = 4;

        private readonly Dictionary<Guid, ConnectionPoint> m_points = new Dictionary<Guid, ConnectionPoint>();
        private readonly BlockingCollection<Action> m_events = new BlockingCollection<Action>();
        private readonly object m_lock = new object();
        private Timer m_timer;

        private ITREContentFile[] m_files;
        private long m_dayStart, m_dayEnd, m_rangeStart, m_rangeEnd = -1, m_playTime;
        private ftrcontentPlayerPlaystate m_state = ftrcontentPlayerPlaystate.ftrcpPlayStateSTOPPED;
        private int m_masterVolume = 100;
        private double m_speed = 1.0;
        private bool m_mono;
        private int[] m_channelVolume = new int[0];
        private bool[] m_channelMute = new bool[0];
        private int[] m_levels = new int[0];
        private int m_videoWindow;
        private int m_videoTicks;

        public ContentPlayerEngine()
        {
            foreach (Type source in new[] { typeof(_IFTRPlayerControlEventsEx), typeof(_IFTRPlayerSessionEventsEx),
                typeof(_IFTRPlayerVideoEvents), typeof(_IFTRPlayerErrorEvents), typeof(_DPlayerProtectedSegmentsEvents),
                typeof(_IFTRPlayerLevelEventsEx) })
            {
                m_points[source.GUID] = new ConnectionPoint(this, source.GUID);
            }
            // Events go out in order on one thread of their own, as an engine's own thread sends them.
            Thread sender = new Thread(() => { foreach (Action raise in m_events.GetConsumingEnumerable()) raise(); });
            sender.IsBackground = true;
            sender.Start();
            m_timer = new Timer(Tick, null, TickMs, TickMs);
        }

        #region transport
        public void Play() { SetState(ftrcontentPlayerPlaystate.ftrcpPlayStatePLAYING); }
        public void Stop()
        {
            lock (m_lock)
            {
                SetState(ftrcontentPlayerPlaystate.ftrcpPlayStateSTOPPED);
                MoveTo(RangeStartTime);
            }
        }

        public void Rewind() { SetState(ftrcontentPlayerPlaystate.ftrcpPlayStateREWINDING); }
        public void FastForward() { SetState(ftrcontentPlayerPlaystate.ftrcpPlayStateFASTFOWARDING); }

        public void PlayAtEnd(bool Automatic)
        {
            lock (m_lock)
            {
                SetState(ftrcontentPlayerPlaystate.ftrcpPlayStatePLAYATEND);
                MoveTo(RangeEndTime);
            }
        }

        public long GetPlayTime()
        {
            return m_playTime;
        }

        public void SetPlayTime(long newVal, bool SnapToNext)
        {
            lock (m_lock)
            {
                NeedContent();
                MoveTo(Math.Max(RangeStartTime, Math.Min(RangeEndTime, newVal)));
            }
        }

        private void SetState(ftrcontentPlayerPlaystate state)
        {
            lock (m_lock)
            {
                NeedContent();
                if (m_state != state)
                {
                    m_state = state;
                    Raise<_IFTRPlayerControlEventsEx>(s => s.PlayStateChanged(state));
                }
            }
        }

        private void MoveTo(long time)
        {
            if (m_playTime != time)
            {
                m_playTime = time;
                Raise<_IFTRPlayerControlEventsEx>(s => s.PlayTimeChanged((int)(time >> 32), (int)time));
            }
        }

        /// <summary>
        /// Moves the play time on while playing, fast forwarding or rewinding, stops at the ends of
        /// the range, and sends the channels' levels.
        /// </summary>
        private void Tick(object state)
        {
            lock (m_lock)
            {
                if (m_files == null)
                {
                    return;
                }
                if (m_videoTicks > 0 && --m_videoTicks == 0)
                {
                    bool video = Array.Exists(m_files, f => f.ContentType == "video");
                    Raise<_IFTRPlayerVideoEvents>(s => s.VideoContentAvailable(video));
                }
                long step = TimeSpan.FromMilliseconds(TickMs).Ticks;
                bool playing = true;
                switch (m_state)
                {
                    case ftrcontentPlayerPlaystate.ftrcpPlayStatePLAYING:
                    case ftrcontentPlayerPlaystate.ftrcpPlayStatePLAYATEND:
                        step = (long)(step * m_speed);
                        break;
                    case ftrcontentPlayerPlaystate.ftrcpPlayStateFASTFOWARDING:
                        step *= SeekFactor;
                        break;
                    case ftrcontentPlayerPlaystate.ftrcpPlayStateREWINDING:
                        step *= -SeekFactor;
                        break;
                    default:
                        playing = false;
                        step = 0;
                        break;
                }
                long time = Math.Max(RangeStartTime, Math.Min(RangeEndTime, m_playTime + step));
                MoveTo(time);
                if (playing && (time == RangeStartTime || time == RangeEndTime) && m_state != ftrcontentPlayerPlaystate.ftrcpPlayStatePLAYATEND)
                {
                    SetState(ftrcontentPlayerPlaystate.ftrcpPlayStatePAUSED);
                    playing = false;
                }

                int[] levels = new int[m_channelVolume.Length];
                for (int ch = 0; ch < levels.Length; ch++)
                {
                    levels[ch] = (playing && !m_channelMute[ch]) ? m_channelVolume[ch] * m_masterVolume / 100 : 0;
                }
                if (!Equal(levels, m_levels))
                {
                    m_levels = levels;
                    Raise<_IFTRPlayerLevelEventsEx>(s => { object l = levels; s.AudioLevelsEx(ref l); });
                }
            }
        }

        private static bool Equal(int[] a, int[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
            return true;
        }

        public void IsContentRecording() { throw new NotImplementedException(); }
        public void IsVELTEVANContent() { throw new NotImplementedException(); }
        #endregion

        #region loading
        public void LoadFiles(object[] psaFilesToLoad, long llWorkingSetStart, long llWorkingSetEnd)
        {
            lock (m_lock)
            {
                ITREContentFile[] files = Array.ConvertAll(psaFilesToLoad, f => (ITREContentFile)f);
                if (files.Length == 0)
                {
                    throw Fail(ErrorNoContent);
                }
                ITREContentFile first = files[0];
                Raise<_IFTRPlayerControlEventsEx>(s => s.ContentLoading(LocationNameOf(first), DayOf(llWorkingSetStart), PathOf(first)));
                m_files = files;
                m_dayStart = llWorkingSetStart;
                m_dayEnd = llWorkingSetEnd;
                m_rangeStart = 0;
                m_rangeEnd = -1;
                m_playTime = m_dayStart;
                short channels = 2;
                if (first.Properties != null && first.Properties.HasProperty("channels"))
                {
                    channels = Convert.ToInt16(first.Properties.GetProperty("channels"));
                }
                if (channels != m_channelVolume.Length)
                {
                    m_channelVolume = new int[channels];
                    m_channelMute = new bool[channels];
                    for (int ch = 0; ch < channels; ch++) m_channelVolume[ch] = 100;
                    Raise<_IFTRPlayerSessionEventsEx>(s => s.OnSessionDetailsChanged(channels));
                }
                m_state = ftrcontentPlayerPlaystate.ftrcpPlayStateSTOPPED;
                // Whether the content holds video is told a tick later, as a decoder finds its streams.
                m_videoTicks = 2;
                Raise<_IFTRPlayerControlEventsEx>(s => s.ContentLoaded(LocationNameOf(first), DayOf(llWorkingSetStart), PathOf(first)));
            }
        }

        public void UnloadContent()
        {
            lock (m_lock)
            {
                m_files = null;
                m_state = ftrcontentPlayerPlaystate.ftrcpPlayStateSTOPPED;
            }
        }

        private static string LocationNameOf(ITREContentFile file) { return file.Label; }
        private static DateTime DayOf(long time) { return DateTime.FromFileTimeUtc(time).Date; }
        private static string PathOf(ITREContentFile file)
        {
            return (file.Properties != null && file.Properties.HasProperty("path")) ? Convert.ToString(file.Properties.GetProperty("path")) : string.Empty;
        }

        private void NeedContent()
        {
            if (m_files == null)
            {
                throw Fail(ErrorNoContent);
            }
        }

        private COMException Fail(int code)
        {
            string description = GetDescription(code);
            Raise<_IFTRPlayerErrorEvents>(s => s.Error(code, description));
            return new COMException(description, code);
        }

        public string GetDescription(int ErrorCode)
        {
            return ErrorCode == ErrorNoContent ? "No content is loaded in the player." : string.Format("Player error 0x{0:X8}.", ErrorCode);
        }
        #endregion

        #region session
        public string LocationName { get { NeedContent(); return LocationNameOf(m_files[0]); } }
        public DateTime Day { get { NeedContent(); return DayOf(m_dayStart); } }
        public string Path { get { NeedContent(); return PathOf(m_files[0]); } }
        public long DayStart { get { return m_dayStart; } }
        public long DayEnd { get { return m_dayEnd; } }

        private long RangeStartTime { get { return m_rangeStart == 0 ? m_dayStart : m_rangeStart; } }
        private long RangeEndTime { get { return m_rangeEnd == -1 ? m_dayEnd : m_rangeEnd; } }

        public long GetRangeStart() { return m_rangeStart; }
        public long GetRangeEnd() { return m_rangeEnd; }

        public void SetRangeStart(long newVal, bool SnapToNext)
        {
            lock (m_lock)
            {
                NeedContent();
                long start = (newVal <= m_dayStart) ? 0 : Math.Min(newVal, m_dayEnd);
                if (m_rangeStart != start)
                {
                    m_rangeStart = start;
                    long time = RangeStartTime;
                    Raise<_IFTRPlayerSessionEventsEx>(s => s.OnRangeStartTimeChanged((int)(time >> 32), (int)time, start == 0));
                    MoveTo(Math.Max(m_playTime, time));
                }
            }
        }

        public void SetRangeEnd(long newVal, bool SnapToNext)
        {
            lock (m_lock)
            {
                NeedContent();
                long end = (newVal == -1 || newVal >= m_dayEnd) ? -1 : Math.Max(newVal, RangeStartTime);
                if (m_rangeEnd != end)
                {
                    m_rangeEnd = end;
                    long time = RangeEndTime;
                    Raise<_IFTRPlayerSessionEventsEx>(s => s.OnRangeEndTimeChanged((int)(time >> 32), (int)time, end == -1));
                    MoveTo(Math.Min(m_playTime, time));
                }
            }
        }

        public int DurationInMilliseconds() { throw new NotImplementedException(); }
        public long DurationInBytes() { throw new NotImplementedException(); }
        public int RangeDurationInMilliseconds() { throw new NotImplementedException(); }
        public long RangeDurationInBytes() { throw new NotImplementedException(); }
        public string[] FilesInRange() { throw new NotImplementedException(); }
        public void GetSessionDetails(out VELTEVANSessionInformationArray SessionInformation, out int Version) { throw new NotImplementedException(); }
        public SessionCollection GetSessionCollection() { throw new NotImplementedException(); }
        public void SetSessionCollectionForPlayback(SessionCollection SessionCollection) { throw new NotImplementedException(); }
        public IFTRFileListManager GetFileListManager() { throw new NotImplementedException(); }
        public void QueryRangeLinking(out bool RangeStartLinked, out bool RangeEndLinked) { throw new NotImplementedException(); }
        #endregion

        #region audio
        public int MasterVolume
        {
            get { return m_masterVolume; }
            set
            {
                if (m_masterVolume != value)
                {
                    m_masterVolume = value;
                    Raise<_IFTRPlayerControlEventsEx>(s => s.MasterVolumeChanged((short)value));
                }
            }
        }

        public short AudioChannelCount { get { return (short)m_channelVolume.Length; } }

        public int this[short ChannelNumber]
        {
            get { return m_channelVolume[ChannelNumber]; }
            set
            {
                if (m_channelVolume[ChannelNumber] != value)
                {
                    m_channelVolume[ChannelNumber] = value;
                    RaiseChannel(ChannelNumber);
                }
            }
        }

        public bool get_ChannelMute(short ChannelNumber) { return m_channelMute[ChannelNumber]; }

        public void set_ChannelMute(short ChannelNumber, bool pVal)
        {
            if (m_channelMute[ChannelNumber] != pVal)
            {
                m_channelMute[ChannelNumber] = pVal;
                RaiseChannel(ChannelNumber);
            }
        }

        private void RaiseChannel(short channel)
        {
            short volume = (short)m_channelVolume[channel];
            bool muted = m_channelMute[channel];
            Raise<_IFTRPlayerControlEventsEx>(s => s.ChannelVolumeChanged(channel, volume, muted));
        }

        public bool MonoPlayback
        {
            get { return m_mono; }
            set { m_mono = value; }
        }

        public double PlaybackSpeedEx
        {
            get { return m_speed; }
            set
            {
                if (m_speed != value)
                {
                    m_speed = value;
                    Raise<_IFTRPlayerControlEventsEx>(s => s.PlaySpeedExChanged(value));
                }
            }
        }
        #endregion

        #region video
        public int VideoWindow
        {
            set
            {
                if (m_videoWindow != value)
                {
                    m_videoWindow = value;
                    Raise<_IFTRPlayerVideoEvents>(s => s.VideoWindowChanged(value));
                }
            }
        }

        public void RefreshVideoWindow(int DeviceContextHandle) { throw new NotImplementedException(); }
        public void GetVideoDimensions(bool ActualSize, out int Width, out int Height) { throw new NotImplementedException(); }
        public void SetVideoDestination(int Top, int Left, int Bottom, int Right) { throw new NotImplementedException(); }

        // The coclass interface's events; the code advises the connection points instead.
        public event _IFTRPlayerVideoEvents_VideoDimensionChangedEventHandler VideoDimensionChanged;
        public event _IFTRPlayerVideoEvents_VideoWindowChangedEventHandler VideoWindowChanged;
        public event _IFTRPlayerVideoEvents_VideoContentAvailableEventHandler VideoContentAvailable;
        #endregion

        #region connection points
        /// <summary>
        /// In this stub, EnumConnectionPoints throws NotImplementedException, which a COM caller
        /// sees as E_NOTIMPL. Under the IConnectionPointContainer contract, the call instead
        /// returns an enumerator over the container's connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ConnectionPoint point;
            if (!m_points.TryGetValue(riid, out point))
            {
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200)); // CONNECT_E_NOCONNECTION
            }
            ppCP = point;
        }

        /// <summary>
        /// Queues a call to every sink advised on the source interface T.
        /// </summary>
        private void Raise<T>(Action<T> call)
        {
            ConnectionPoint point = m_points[typeof(T).GUID];
            foreach (object sink in point.Sinks)
            {
                m_events.Add(() => call((T)sink));
            }
        }

        private class ConnectionPoint : IConnectionPoint
        {
            private readonly ContentPlayerEngine m_container;
            private readonly Guid m_iid;
            private readonly Dictionary<int, object> m_sinks = new Dictionary<int, object>();
            private int m_nextCookie = 1;

            public ConnectionPoint(ContentPlayerEngine container, Guid iid)
            {
                m_container = container;
                m_iid = iid;
            }

            public object[] Sinks
            {
                get { lock (m_sinks) return new List<object>(m_sinks.Values).ToArray(); }
            }

            public void GetConnectionInterface(out Guid pIID) { pIID = m_iid; }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = m_container; }

            /// <summary>
            /// This stub stores any object as a sink without asking it for the point's source
            /// interface. Under the IConnectionPoint contract, Advise refuses such a sink with
            /// CONNECT_E_CANNOTCONNECT.
            /// </summary>
            public void Advise(object pUnkSink, out int pdwCookie)
            {
                lock (m_sinks)
                {
                    pdwCookie = m_nextCookie++;
                    m_sinks[pdwCookie] = pUnkSink;
                }
            }

            /// <summary>
            /// In this stub, a cookie that was never handed out, or was already removed, is ignored
            /// without error. Under the IConnectionPoint contract, Unadvise returns
            /// CONNECT_E_NOCONNECTION for it.
            /// </summary>
            public void Unadvise(int dwCookie)
            {
                lock (m_sinks)
                {
                    m_sinks.Remove(dwCookie);
                }
            }

            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
        }
        #endregion
    }
}
