using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using VELTEVAN.Model.ReporterClients;
using VELTEVAN.Model.ReporterClients.RecorderService;
using VELTEVAN.Stubs.RecorderService;
using Xunit;

namespace VELTEVAN.Tests
{
    /// <summary>
    /// The stand-in recorder service on ports of its own, and an application domain whose
    /// configuration file is the example's App.config pointed at those ports.
    /// </summary>
    public class RecorderServiceFixture : IDisposable
    {
        public const int ControlPort = 18741, SubscribePort = 18742;
        public static readonly string[] Names = { "Studio1", "Studio2", "Studio3", "Studio4", "Studio5" };
        public readonly RecorderStandIn Service = new RecorderStandIn(Names);
        private readonly AppDomain m_domain;

        public RecorderServiceFixture()
        {
            Service.Open(ControlPort, SubscribePort, TimeSpan.FromSeconds(1));
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "examples", "RecorderExample", "App.config")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            string config = Path.Combine(Path.GetTempPath(), "RecorderClientTests.config");
            File.WriteAllText(config, File.ReadAllText(Path.Combine(dir, "examples", "RecorderExample", "App.config"))
                .Replace("localhost:8741", "localhost:" + ControlPort).Replace("localhost:8742", "localhost:" + SubscribePort));
            m_domain = AppDomain.CreateDomain("recorder client", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        }

        /// <summary>Runs a test body in the configured domain and returns what it logged.</summary>
        public string[] Run(Action body)
        {
            m_domain.SetData("body", body);
            m_domain.DoCallBack(Session.Run);
            return (string[])m_domain.GetData("log");
        }

        public void Dispose()
        {
            Service.Dispose();
            AppDomain.Unload(m_domain);
        }
    }

    /// <summary>
    /// What a test body has inside the domain: a client of the stand-in on localhost, and a log of
    /// the events of the recorders it watches.
    /// </summary>
    public static class Session
    {
        public static RecorderClient Client;
        public static readonly List<string> Log = new List<string>();

        public static void Run()
        {
            lock (Log) Log.Clear();
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            Client = new RecorderClient("localhost", "RecorderControl", "RecorderSubscribe");
            try
            {
                ((Action)AppDomain.CurrentDomain.GetData("body"))();
            }
            finally
            {
                Client.Dispose();
                lock (Log) AppDomain.CurrentDomain.SetData("log", Log.ToArray());
            }
        }

        public static void Add(string format, params object[] args)
        {
            lock (Log) Log.Add(string.Format(format, args));
        }

        public static Recorder Watch(string name, bool monitor = true)
        {
            var recorder = Client[name];
            recorder.RecordStateChanged += (s, e) => Add("state {0}", e.RecordState);
            recorder.RecordLabelChanged += (s, e) => Add("label {0}", e.Value);
            recorder.RecordError += (s, e) => Add("error {0} {1}", e.Operation, ((RecorderException)e.Error).ErrorCode);
            recorder.CommunicationError += (s, e) => Add("failed {0} {1}", e.Operation, e.Error.GetType().Name);
            recorder.Monitor = monitor;
            if (monitor)
                WaitFor(() => recorder.RecordState == Recorder.RecordStatus.Connected, "connected");
            return recorder;
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            if (!condition())
                lock (Log) throw new TimeoutException(what + ": " + string.Join("; ", Log));
        }
    }

    public class RecorderClientTests : IClassFixture<RecorderServiceFixture>
    {
        private readonly RecorderServiceFixture m_fixture;

        public RecorderClientTests(RecorderServiceFixture fixture)
        {
            m_fixture = fixture;
        }

        [Fact]
        public void Connect_lists_the_recorders_synchronously_and_through_the_property()
        {
            var log = m_fixture.Run(() =>
            {
                Session.Add(string.Join(",", Session.Client.GetRecorderNames()));
                var first = Session.Client.RecorderNames;
                Session.WaitFor(() => Session.Client.RecorderNames.Length > 1, "names");
                Session.Add(string.Join(",", Session.Client.RecorderNames));
            });
            Assert.Equal(new[] { string.Join(",", RecorderServiceFixture.Names), string.Join(",", RecorderServiceFixture.Names) }, log);
        }

        [Fact]
        public void Monitor_subscribes_reads_the_info_and_unsubscribes_when_turned_off()
        {
            var log = m_fixture.Run(() =>
            {
                var recorder = Session.Watch("Studio1");
                Session.Add("folder {0} inputs {1}", recorder.RecordFolder, recorder.RecordInputs);
                recorder.Monitor = false;
                Session.WaitFor(() => recorder.RecordState == Recorder.RecordStatus.Disconnected, "disconnected");
            });
            Assert.Equal(new[] { "state Connecting", "label ", "state Connected", @"folder \\localhost\Recordings\Studio1 inputs 2", "state Disconnecting", "state Disconnected" }, log);
        }

        [Fact]
        public void Monitor_with_no_events_attached_unsubscribes_once_and_rests()
        {
            var log = m_fixture.Run(() =>
            {
                var recorder = Session.Client["Studio2"];
                recorder.PropertyChanged += (s, e) => { if (e.PropertyName == "RecordState") Session.Add("state {0}", recorder.RecordState); };
                recorder.Monitor = true;
                Thread.Sleep(1000);
            });
            Assert.Equal(new[] { "state Connecting", "state Disconnected" }, log);
        }

        [Fact]
        public void Record_starts_and_stops_and_the_state_settles_by_callback()
        {
            var log = m_fixture.Run(() =>
            {
                var recorder = Session.Watch("Studio3");
                recorder.StartRecording("tester");
                Session.WaitFor(() => recorder.RecordState == Recorder.RecordStatus.Started && recorder.IsIdle, "started");
                recorder.StopRecording();
                Session.WaitFor(() => recorder.RecordState == Recorder.RecordStatus.Connected && recorder.IsIdle, "stopped");
                try
                {
                    recorder.StopRecording();
                }
                catch (NotConnectedException ex)
                {
                    Session.Add("stop when not recording: {0}", (ErrorCodes)ex.ErrorCode);
                }
            });
            Assert.Equal(new[] { "state Connecting", "label ", "state Connected", "state Starting", "state Started",
                "state Stopping", "state Connected", "stop when not recording: NotConnected" }, log);
        }

        [Fact]
        public void Configure_and_SetRecordLabel_change_the_label_and_folder()
        {
            var log = m_fixture.Run(() =>
            {
                var recorder = Session.Watch("Studio4");
                recorder.Configure("Morning", "December");
                Session.WaitFor(() => recorder.Label == "Morning" && recorder.IsIdle, "configured");
                Session.Client.SetRecordLabel("Studio4", "Evening");
                Session.WaitFor(() => recorder.Label == "Evening", "relabelled");
                var info = Session.Client.GetRecorderSettings("Studio4");
                Session.Add("{0} {1}", info.Label, info.RecordingsFolderUNC);
            });
            Assert.Equal(new[] { "state Connecting", "label ", "state Connected", "label Morning", "label Evening", @"Evening \\localhost\Recordings\Studio4\December" }, log);
        }

        [Fact]
        public void Schedules_are_added_with_and_without_an_end_and_removed()
        {
            var start = DateTime.Today.AddDays(1).AddHours(9);
            m_fixture.Service.AddScheduledRecording("Studio5", start.AddHours(-1), null, "Early", RecurrenceType.Weekly, false);
            var log = m_fixture.Run(() =>
            {
                var day = DateTime.Today.AddDays(1);
                var recorder = Session.Watch("Studio5");
                var read = recorder.ScheduledRecordings;
                Session.WaitFor(() => recorder.ScheduledRecordings.Count == 1 && recorder.IsIdle, "read");
                recorder.AddScheduledRecording(day.AddHours(9), null, "Open", RecurrenceType.Once, false);
                recorder.AddScheduledRecording(day.AddHours(18), day.AddHours(19), "News", RecurrenceType.Daily, false);
                // Same start, no overwrite: the service refuses it.
                recorder.AddScheduledRecording(day.AddHours(18), null, "Again", RecurrenceType.Once, false);
                Session.WaitFor(() => recorder.ScheduledRecordings.Count == 3 && recorder.IsIdle && Session.Log.Count == 4, "added");
                recorder.RemoveScheduledRecording(recorder.ScheduledRecordings.First(s => s.Reference == "Early"));
                Session.WaitFor(() => recorder.ScheduledRecordings.Count == 2 && recorder.IsIdle, "removed");
                foreach (var s in Session.Client.GetScheduledRecordings("Studio5"))
                    Session.Add("{0:HH:mm}-{1:HH:mm} {2} {3}", s.Start, s.Stop, s.Reference, s.Recurrence);
            });
            Assert.Equal(new[] { "state Connecting", "label ", "state Connected", "error AddSchedule " + RecorderStandIn.ScheduleExists,
                "09:00- Open Once", "18:00-19:00 News Daily" }, log);
        }

        [Fact]
        public void A_recorder_the_service_does_not_know_is_reported_with_its_fault()
        {
            var log = m_fixture.Run(() =>
            {
                var recorder = Session.Watch("Nowhere", false);
                recorder.Monitor = true;
                recorder.StartRecording("tester");
                Session.WaitFor(() => Session.Log.Count >= 4, "fault");
                recorder.Monitor = false;
                try
                {
                    Session.Client.GetRecorderSettings("Nowhere");
                }
                catch (System.ServiceModel.FaultException<ErrorDetail> ex)
                {
                    Session.Add("{0} {1}", ex.Detail.ErrorCode, ex.Detail.ErrorMessage);
                }
            });
            Assert.Equal(new[] { "state Connecting", "error Subscribe " + RecorderStandIn.UnknownRecorder, "state Disconnected",
                "failed StartRecording FaultException`1", RecorderStandIn.UnknownRecorder + " Unknown recorder 'Nowhere'" }, log);
        }

        [Fact]
        public void Callbacks_before_the_first_info_and_a_stop_with_an_error_code_are_reported()
        {
            using (var client = new RecorderClient("localhost", "RecorderControl", "RecorderSubscribe"))
            {
                var recorder = client["Studio1"];
                var seen = new List<string>();
                recorder.InputLost += (s, e) => seen.Add("lost " + e.Channel);
                recorder.RecordError += (s, e) => seen.Add(e.Operation + " " + ((RecorderException)e.Error).ErrorCode + " " + e.Error.Message);
                client.OnInputLost("Studio1", 1);
                client.OnRecordingStopped("Studio1", DateTime.Now, 7, "disk full");
                Assert.Equal(new[] { "lost 1", "StopRecording 7 disk full" }, seen);
            }
        }
    }
}
