/*
 * Drives recorders of one machine (default localhost) through a RecorderClient, by setting
 * properties and calling methods on a Recorder and then polling with Wait until the recorder's
 * state shows the result. The client reports changes asynchronously, so each request is followed
 * by a Wait on its expected state, and any timeout ends the program with exit code 1. Watch
 * attaches console handlers to a recorder, and Print lists schedules. The synchronization context
 * must be set before the client is created.
 */
using System;
using System.Linq;
using System.Threading;
using VELTEVAN.Model.ReporterClients;
using VELTEVAN.Model.ReporterClients.RecorderService;

namespace RecorderExample
{
    /// <summary>
    /// Does the part of the program that uses VELTEVAN.Model.ReporterClients: lists the recorders of
    /// a machine, monitors the first, records, relabels it and edits its schedules, then tries a
    /// recorder the service does not know. Endpoints are in RecorderExample.exe.config.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string machine = args.Length > 0 ? args[0] : "localhost";
            // The client posts its timer work to the context of the thread that creates it.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());

            // The client is disposed when the using block ends, after monitoring has been switched
            // off.
            using (var client = new RecorderClient(machine, "RecorderControl", "RecorderSubscribe"))
            {
                var names = client.GetRecorderNames();
                Console.WriteLine("Recorders on {0}: {1}", machine, string.Join(", ", names));

                // The first recorder the service names is used. An empty list throws here.
                var name = names[0];
                var recorder = Watch(client, name);
                // Turning Monitor on is what moves the recorder to Connected, which the next Wait
                // expects.
                recorder.Monitor = true;
                if (!Wait(() => recorder.RecordState == Recorder.RecordStatus.Connected, name + " connected")) return 1;

                recorder.StartRecording("example user");
                if (!Wait(() => recorder.RecordState == Recorder.RecordStatus.Started, name + " recording")) return 1;
                recorder.StopRecording();
                if (!Wait(() => recorder.RecordState == Recorder.RecordStatus.Connected, name + " stopped")) return 1;

                recorder.Configure("Morning session", "December");
                // IsIdle is part of the condition, so the next step starts only after Configure's
                // work has finished.
                if (!Wait(() => recorder.Label == "Morning session" && recorder.IsIdle, "label set by Configure")) return 1;
                client.SetRecordLabel(name, "Evening session");
                if (!Wait(() => recorder.Label == "Evening session", "label set by SetRecordLabel")) return 1;
                Console.WriteLine("{0}: folder {1}", name, client.GetRecorderSettings(name).RecordingsFolderUNC);

                // The count is the baseline for the two additions checked below.
                var count = recorder.ScheduledRecordings.Count;
                if (!Wait(() => recorder.IsIdle, "schedules read")) return 1;
                var today = DateTime.Today;
                // A null stop time gives an open-ended recording.
                recorder.AddScheduledRecording(today.AddDays(1).AddHours(9), null, "Open end", RecurrenceType.Once, false);
                recorder.AddScheduledRecording(today.AddDays(1).AddHours(18), today.AddDays(1).AddHours(19), "News", RecurrenceType.Daily, false);
                if (!Wait(() => recorder.ScheduledRecordings.Count == count + 2 && recorder.IsIdle, "two schedules added")) return 1;
                Print(name + " schedules", recorder.ScheduledRecordings);
                // First throws if no schedule has the reference "Open end".
                recorder.RemoveScheduledRecording(recorder.ScheduledRecordings.First(s => s.Reference == "Open end"));
                if (!Wait(() => recorder.ScheduledRecordings.Count == count + 1 && recorder.IsIdle, "one schedule removed")) return 1;
                // These schedules are read from the service directly, not from the recorder's
                // list.
                Print(name + " schedules, as the service has them", client.GetScheduledRecordings(name));

                var unknown = Watch(client, "NoSuchRecorder");
                bool failed = false;
                // The lambda sets the local flag that the Wait below polls.
                unknown.CommunicationError += (s, e) => failed = true;
                unknown.Monitor = true;
                // Queued while connecting; the subscribe fault drops it with the fault.
                unknown.StartRecording("example user");
                if (!Wait(() => failed, "the unknown recorder's fault")) return 1;
                unknown.Monitor = false;

                recorder.Monitor = false;
                // The result of this Wait is ignored, and the exit code is 0 either way.
                Wait(() => recorder.RecordState == Recorder.RecordStatus.Disconnected, name + " unsubscribed");
            }
            return 0;
        }

        static Recorder Watch(RecorderClient client, string name)
        {
            var recorder = client[name];
            recorder.RecordStateChanged += (s, e) => Console.WriteLine("{0}: state {1}", name, e.RecordState);
            recorder.RecordLabelChanged += (s, e) => Console.WriteLine("{0}: label '{1}'", name, e.Value);
            recorder.RecordError += (s, e) => Console.WriteLine("{0}: {1} error: {2}", name, e.Operation, e.Error.Message);
            recorder.CommunicationError += (s, e) => Console.WriteLine("{0}: {1} failed: {2}", name, e.Operation, e.Error.Message);
            return recorder;
        }

        static void Print(string title, System.Collections.Generic.IEnumerable<ScheduledRecording> schedules)
        {
            Console.WriteLine(title + ":");
            foreach (var s in schedules)
                Console.WriteLine("  {0} to {1} '{2}' {3}", s.Start, s.Stop, s.Reference, s.Recurrence);
        }

        static bool Wait(Func<bool> condition, string what)
        {
            // Polls up to 300 times, 50 ms apart, which is about 15 seconds. The condition is
            // tested once more afterwards, so a state reached during the last sleep still counts.
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(50);
            if (condition())
                return true;
            Console.WriteLine("Timed out waiting for " + what);
            return false;
        }
    }
}
