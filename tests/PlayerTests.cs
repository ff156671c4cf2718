/*
 * Exercises ContentPlayer against its playback engine using PlayerRecording, a content file that
 * carries only a label, UTC file times and a path property, and throws NotSupportedException from
 * every file operation. Each test gets a new player. The player's events are stored as short
 * strings in m_events under a lock, because the engine can raise them on its own thread. Until
 * polls for about five seconds for an expected state. LoadTwo loads two back-to-back half hours
 * with the same label and path, which the player presents as one hour of content.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix;
using VELTEVAN.Model.Player;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// A recording as the search plug-ins hand it to the player.
    /// </summary>
    public class PlayerRecording : ITREContentFile
    {
        private readonly PropertyCollection m_properties = new PropertyCollection();

        public PlayerRecording(string label, DateTime start, DateTime end, string path)
        {
            Label = label;
            // Stored as UTC file times; the tests expect the player's Content times to equal the
            // UTC values given here.
            StartTime = start.ToFileTimeUtc();
            EndTime = end.ToFileTimeUtc();
            m_properties.SetProperty("path", path);
        }

        public ITREPropertyCollection Properties { get { return m_properties; } }
        public string ContentType { get { return "audio/trm"; } }
        public string Label { get; private set; }
        public long StartTime { get; private set; }
        public long EndTime { get; private set; }
        public void LoadFile(ITRERepositoryFile repositoryFile) { throw new NotSupportedException(); }
        public bool IsModified() { throw new NotSupportedException(); }
        public void Save() { throw new NotSupportedException(); }
        public ITREContentFile SaveTo(TRERepositoryDirector pFolder) { throw new NotSupportedException(); }
        public bool CanSaveRange() { throw new NotSupportedException(); }
        public ITREContentFile SaveRangeTo(TRERepositoryDirector pFolder, object start, object end) { throw new NotSupportedException(); }
        public ITREContentFile MoveTo(TRERepositoryDirector pFolder) { throw new NotSupportedException(); }
        public ITREContentFile MoveRangeTo(TRERepositoryDirector pFolder, object start, object end) { throw new NotSupportedException(); }
    }

    public class PlayerTests : IDisposable
    {
        private static readonly DateTime Nine = new DateTime(2026, 12, 1, 9, 0, 0, DateTimeKind.Utc);
        private readonly ContentPlayer m_player = new ContentPlayer();
        private readonly List<string> m_events = new List<string>();

        public PlayerTests()
        {
            m_player.MasterVolumeChanged += (s, e) => Note("master " + e.Volume);
            m_player.ChannelVolumeChanged += (s, e) => Note(string.Format("channel {0} {1} {2}", ((ChannelVolumeEventArgs)e).Channel, e.Volume, ((ChannelVolumeEventArgs)e).Muted));
            m_player.PlaySpeedChanged += (s, e) => Note("speed " + e.Speed);
            m_player.PlaybackError += (s, e) => Note("error " + e.GetException().Message);
            m_player.PlayStateChanged += (s, e) => Note("state " + e.State);
        }

        public void Dispose()
        {
            // xUnit makes a new instance for each test and calls Dispose after it, so no player
            // outlives its test.
            m_player.Dispose();
        }

        private void Note(string what)
        {
            lock (m_events) m_events.Add(what);
        }

        private bool Noted(string what)
        {
            lock (m_events) return m_events.Contains(what);
        }

        private static void Until(Func<bool> condition)
        {
            // Checks at most 50 times, 100 ms apart, then asserts once more so a timeout fails
            // with the condition still false.
            for (int i = 0; i < 50 && !condition(); i++) Thread.Sleep(100);
            Assert.True(condition());
        }

        private void LoadTwo()
        {
            m_player.Load(new ITREContentFile[]
            {
                new PlayerRecording("Court 1", Nine, Nine.AddMinutes(30), "/rec/court1"),
                new PlayerRecording("Court 1", Nine.AddMinutes(30), Nine.AddHours(1), "/rec/court1"),
            });
        }

        [Fact]
        public void LoadTakesTheContentFromTheEngine()
        {
            LoadTwo();
            Assert.Equal("Court 1", m_player.Content.Label);
            Assert.Equal("/rec/court1", m_player.Content.Path);
            // The two files are presented as one: the start is the first file's start and the end
            // is the second file's end, one hour later.
            Assert.Equal(Nine, m_player.Content.StartTime);
            Assert.Equal(Nine.AddHours(1), m_player.Content.EndTime);
            Assert.Null(m_player.Content.RangeStartTime);
            Assert.Equal(ContentPlayer.PlayerStatus.Stopped, m_player.Status);
            Assert.Equal(2, m_player.Channels.Length);
        }

        [Theory]
        [InlineData("Play", ContentPlayer.PlayerStatus.Playing)]
        [InlineData("PlayAtEnd", ContentPlayer.PlayerStatus.PlayingAtEnd)]
        [InlineData("Rewind", ContentPlayer.PlayerStatus.Rewinding)]
        [InlineData("FastForward", ContentPlayer.PlayerStatus.FastForwarding)]
        public void TransportReachesTheStatusFromTheEnginesPlayState(string call, ContentPlayer.PlayerStatus status)
        {
            LoadTwo();
            // Starting in the middle leaves room both to rewind and to fast forward.
            m_player.SetPlayTime(Nine.AddMinutes(30));
            // Each transport method is called by name so one theory covers all four calls, and
            // each must raise its matching state event.
            typeof(ContentPlayer).GetMethod(call).Invoke(m_player, null);
            Until(() => Noted("state " + status));
            m_player.Stop();
            // Status is polled, not read once, as it follows the engine's state notices.
            Until(() => m_player.Status == ContentPlayer.PlayerStatus.Stopped);
        }

        [Fact]
        public void SetPlayTimeAndRangeReturnWhatTheEngineSet()
        {
            LoadTwo();
            Assert.Equal(Nine.AddMinutes(10), m_player.SetPlayTime(Nine.AddMinutes(10)));
            // A time past the end is clamped: asking for two hours in returns the one-hour end,
            // and Content.PlayTime reaches that value shortly after.
            Assert.Equal(Nine.AddHours(1), m_player.SetPlayTime(Nine.AddHours(2)));
            Until(() => m_player.Content.PlayTime == Nine.AddHours(1));

            // A null end leaves the range open at its end.
            m_player.SetRange(Nine.AddMinutes(5), null);
            Assert.Equal(Nine.AddMinutes(5), m_player.Content.RangeStartTime);
            Assert.Null(m_player.Content.RangeEndTime);
        }

        [Fact]
        public void SettingsReachTheEngineAndAreNotified()
        {
            LoadTwo();
            // Channels start at volume 100.
            Assert.Equal(100, m_player.Channels[1].Volume);
            m_player.MasterVolume = 50;
            m_player.Channels[1].Volume = 30;
            m_player.Channels[0].Muted = true;
            m_player.PlaybackSpeed = 2.0;
            m_player.MonoPlayback = true;
            // Muting channel 0 is reported with its volume still at 100. The extra sleep lets the
            // remaining notices arrive before the list is read.
            Until(() => Noted("channel 0 100 True"));
            Thread.Sleep(300);

            // State notices depend on timing and are dropped. Sorting and Distinct make the check
            // independent of order and of a repeated master notice; MonoPlayback raises none of
            // the recorded events and is checked through its property.
            m_events.RemoveAll(e => e.StartsWith("state "));
            m_events.Sort();
            // The engine's own notice of a new master volume may cross the setter's on its thread.
            Assert.Equal(new[] { "channel 0 100 True", "channel 1 30 False", "master 50", "speed 2" }, m_events.Distinct());
            Assert.True(m_player.MonoPlayback);
        }

        [Fact]
        public void FindContentWithoutASearchPluginThrows()
        {
            // Gives the registry a temporary store when no other test class has set one, before
            // plugins are looked up.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "veltevan-tests-registry-" + Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            }
            // No plug-in searches an ftp:// folder, whichever are registered.
            string folder = "ftp://localhost/recordings";
            NoSearchPluginException ex = Assert.Throws<NoSearchPluginException>(() => ContentFinder.FindContent(folder, "Court 1", Nine, Nine.AddHours(1)));
            // The message names the folder that no plugin could search.
            Assert.Contains(folder, ex.Message);
        }

        [Fact]
        public void FailuresComeAsPlayerExceptionsWithTheEnginesDescription()
        {
            // Play with nothing loaded throws, and it also raises PlaybackError with the same
            // text. That event can arrive later, hence the Until.
            PlayerException ex = Assert.Throws<PlayerException>(() => m_player.Play());
            Assert.Equal("No content is loaded in the player.", ex.Message);
            Until(() => Noted("error No content is loaded in the player."));
        }
    }
}
