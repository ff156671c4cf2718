// Stand-in for the recorder device's server, the recorder service that VELTEVAN.Model.ReporterClients
// (019) calls: its control contract and its two-way subscribe contract, over netTcp (security None)
// on this machine. It keeps each recorder's recording state, label, subfolder and schedules in
// memory, sends recording started/stopped, label changed and heartbeat callbacks to subscribers,
// and answers an unknown recorder with a FaultException<ErrorDetail>. It does not record sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using VELTEVAN.Model.ReporterClients.RecorderService;

namespace VELTEVAN.Stubs.RecorderService
{
    /// <summary>
    /// One RecorderStandIn object serves both hosts, and its methods read and change the recorder
    /// table and its subscribers only under a single lock. Subscribe keys each callback channel by
    /// the caller's session id, so when a session subscribes again to the same recorder, its
    /// earlier entry and flags are replaced. Send copies the matching subscribers under the lock,
    /// keeps one entry per session, and makes the calls outside the lock. A failing call removes
    /// that session from every recorder. The heartbeat passes a null recorder, so it looks at the
    /// subscribers of all recorders and reaches each session at most once per tick.
    /// </summary>
    [ServiceContract(Namespace = "recorder-vendor.example")]
    public interface IRecorderControl
    {
        [OperationContract, FaultContract(typeof(ErrorDetail))]
        string[] GetRecorderNames();
        [OperationContract, FaultContract(typeof(ErrorDetail))]
        RecordingInfo GetRecordingInfo(string recorder);
        [OperationContract, FaultContract(typeof(ErrorDetail))]
        void StartRecording(string recorder, string user, bool sealedMode);
        [OperationContract, FaultContract(typeof(ErrorDetail))]
        void StopRecording(string recorder);
        [OperationContract, FaultContract(typeof(ErrorDetail))]
        ScheduledRecording AddScheduledRecording(string recorder, DateTime start, DateTime? end, string reference, RecurrenceType recurrence, bool overwriteExisting);
        [OperationContract, FaultContract(typeof(ErrorDetail))]
        ScheduledRecording[] GetScheduledRecordings(string recorder);
        [OperationContract, FaultContract(typeof(ErrorDetail))]
        void RemoveScheduledRecording(ScheduledRecording scheduledRecording);
        [OperationContract, FaultContract(typeof(ErrorDetail))]
        void Configure(string recorder, RecorderConfiguration config);
    }

    /// <summary>
    /// Faults go out under the reply's action: Mono's duplex client takes a message for the reply
    /// it awaits only by that action, and would drop a fault sent under its own.
    /// </summary>
    [ServiceContract(Namespace = "raldaro.com", CallbackContract = typeof(IRecorderCallback))]
    public interface IRecorderSubscribe
    {
        [OperationContract, FaultContract(typeof(ErrorDetail), Action = "raldaro.com/IRecorderSubscribe/SubscribeResponse")]
        void Subscribe(string recorder, EventTypeFlags flags);
        [OperationContract, FaultContract(typeof(ErrorDetail), Action = "raldaro.com/IRecorderSubscribe/UnsubscribeResponse")]
        void Unsubscribe(string recorder);
        [OperationContract]
        void UnsubscribeAll();
    }

    /// <summary>The callbacks this stand-in sends; the client's callback contract has more.</summary>
    public interface IRecorderCallback
    {
        [OperationContract(IsOneWay = true)]
        void OnRecordingStarted(string recorder, string user);
        [OperationContract(IsOneWay = true)]
        void OnRecordingStopped(string recorder, DateTime time, int code, string message);
        [OperationContract(IsOneWay = true)]
        void OnRecordLabelChanged(string recorder, string label);
        [OperationContract(IsOneWay = true)]
        void OnHeartbeat();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class RecorderStandIn : IRecorderControl, IRecorderSubscribe, IDisposable
    {
        public const int UnknownRecorder = 1, AlreadyRecording = 2, NotRecording = 3, ScheduleExists = 4, NoSuchSchedule = 5;

        class RecorderState
        {
            public bool IsRecording;
            public string User, Label = "", Subfolder = "";
            public List<ScheduledRecording> Schedules = new List<ScheduledRecording>();
            // Keyed by session: Mono's callback proxies can't be compared or hashed.
            public Dictionary<string, Subscriber> Subscribers = new Dictionary<string, Subscriber>();
        }

        class Subscriber
        {
            public IRecorderCallback Callback;
            public EventTypeFlags Flags;
        }

        readonly object _lock = new object();
        readonly Dictionary<string, RecorderState> _recorders = new Dictionary<string, RecorderState>(StringComparer.OrdinalIgnoreCase);
        ServiceHost _host, _subscribeHost;
        Timer _heartbeat;

        public RecorderStandIn(IEnumerable<string> recorderNames)
        {
            foreach (var name in recorderNames)
                _recorders[name] = new RecorderState();
        }

        /// <summary>Opens the control endpoint and the subscribe endpoint on localhost, and starts the heartbeat.</summary>
        public void Open(int controlPort, int subscribePort, TimeSpan heartbeat)
        {
            var binding = new NetTcpBinding(SecurityMode.None);
            // One host per port: under Mono a host listens on its first endpoint's port only.
            _host = new ServiceHost(this);
            _host.AddServiceEndpoint(typeof(IRecorderControl), binding, string.Format("net.tcp://localhost:{0}/RecorderControl", controlPort));
            _host.Open();
            _subscribeHost = new ServiceHost(this);
            _subscribeHost.AddServiceEndpoint(typeof(IRecorderSubscribe), binding, string.Format("net.tcp://localhost:{0}/RecorderSubscribe", subscribePort));
            _subscribeHost.Open();
            _heartbeat = new Timer(s => Send(null, EventTypeFlags.None, c => c.OnHeartbeat()), null, heartbeat, heartbeat);
        }

        public void Dispose()
        {
            if (_heartbeat != null) _heartbeat.Dispose();
            if (_host != null) _host.Abort();
            if (_subscribeHost != null) _subscribeHost.Abort();
        }

        RecorderState Find(string recorder)
        {
            RecorderState state;
            if (recorder == null || !_recorders.TryGetValue(recorder, out state))
            {
                Log("unknown recorder {0}", recorder);
                throw Fault(UnknownRecorder, string.Format("Unknown recorder '{0}'", recorder));
            }
            return state;
        }

        static FaultException<ErrorDetail> Fault(int code, string message)
        {
            return new FaultException<ErrorDetail>(new ErrorDetail { ErrorCode = code, ErrorMessage = message }, message);
        }

        internal static void Log(string format, params object[] args)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + string.Format(format, args));
        }

        /// <summary>
        /// Sends a callback to the subscribers of one recorder (or of all, for null) whose flags
        /// include those given; a subscriber whose channel fails is dropped.
        /// </summary>
        void Send(string recorder, EventTypeFlags flags, Action<IRecorderCallback> callback)
        {
            List<KeyValuePair<string, Subscriber>> targets;
            lock (_lock)
            {
                targets = _recorders.Where(r => recorder == null || string.Equals(r.Key, recorder, StringComparison.OrdinalIgnoreCase))
                    .SelectMany(r => r.Value.Subscribers.Where(s => (s.Value.Flags & flags) == flags))
                    .GroupBy(s => s.Key).Select(g => g.First()).ToList();
            }
            foreach (var channel in targets)
            {
                try
                {
                    callback(channel.Value.Callback);
                }
                catch (Exception ex)
                {
                    Log("dropping a subscriber: {0}", ex.Message);
                    lock (_lock)
                    {
                        foreach (var r in _recorders.Values)
                            r.Subscribers.Remove(channel.Key);
                    }
                }
            }
        }

        #region IRecorderControl
        public string[] GetRecorderNames()
        {
            Log("GetRecorderNames");
            lock (_lock) return _recorders.Keys.ToArray();
        }

        public RecordingInfo GetRecordingInfo(string recorder)
        {
            Log("GetRecordingInfo {0}", recorder);
            lock (_lock)
            {
                var r = Find(recorder);
                return new RecordingInfo
                {
                    IsRecording = r.IsRecording,
                    Label = r.Label,
                    RecordInputs = 2,
                    RecordChannels = 2,
                    RecordingsFolderUNC = @"\\localhost\Recordings\" + recorder + (string.IsNullOrEmpty(r.Subfolder) ? "" : @"\" + r.Subfolder),
                    LostInputs = new int[0]
                };
            }
        }

        public void StartRecording(string recorder, string user, bool sealedMode)
        {
            Log("StartRecording {0} by {1}", recorder, user);
            lock (_lock)
            {
                var r = Find(recorder);
                if (r.IsRecording)
                    throw Fault(AlreadyRecording, string.Format("Recorder '{0}' is already recording", recorder));
                r.IsRecording = true;
                r.User = user;
            }
            Send(recorder, EventTypeFlags.Standard, c => c.OnRecordingStarted(recorder, user));
        }

        public void StopRecording(string recorder)
        {
            Log("StopRecording {0}", recorder);
            lock (_lock)
            {
                var r = Find(recorder);
                if (!r.IsRecording)
                    throw Fault(NotRecording, string.Format("Recorder '{0}' is not recording", recorder));
                r.IsRecording = false;
            }
            Send(recorder, EventTypeFlags.Standard, c => c.OnRecordingStopped(recorder, DateTime.Now, 0, null));
        }

        public ScheduledRecording AddScheduledRecording(string recorder, DateTime start, DateTime? end, string reference, RecurrenceType recurrence, bool overwriteExisting)
        {
            Log("AddScheduledRecording {0} {1} to {2} '{3}' {4}", recorder, start, end, reference, recurrence);
            lock (_lock)
            {
                var r = Find(recorder);
                var existing = r.Schedules.FirstOrDefault(s => s.Start == start);
                if (existing != null)
                {
                    if (!overwriteExisting)
                        throw Fault(ScheduleExists, string.Format("Recorder '{0}' already has a recording scheduled at {1}", recorder, start));
                    r.Schedules.Remove(existing);
                }
                var schedule = new ScheduledRecording { RecorderName = recorder, Start = start, Stop = end, Reference = reference, Recurrence = recurrence };
                r.Schedules.Add(schedule);
                return schedule;
            }
        }

        public ScheduledRecording[] GetScheduledRecordings(string recorder)
        {
            Log("GetScheduledRecordings {0}", recorder);
            lock (_lock) return Find(recorder).Schedules.OrderBy(s => s.Start).ToArray();
        }

        public void RemoveScheduledRecording(ScheduledRecording scheduledRecording)
        {
            Log("RemoveScheduledRecording {0} {1} '{2}'", scheduledRecording.RecorderName, scheduledRecording.Start, scheduledRecording.Reference);
            lock (_lock)
            {
                var r = Find(scheduledRecording.RecorderName);
                var existing = r.Schedules.FirstOrDefault(s => s.Start == scheduledRecording.Start && s.Reference == scheduledRecording.Reference);
                if (existing == null)
                    throw Fault(NoSuchSchedule, string.Format("Recorder '{0}' has no recording scheduled at {1}", scheduledRecording.RecorderName, scheduledRecording.Start));
                r.Schedules.Remove(existing);
            }
        }

        public void Configure(string recorder, RecorderConfiguration config)
        {
            Log("Configure {0} label '{1}' subfolder '{2}'", recorder, config.Label, config.Subfolder);
            bool labelChanged;
            lock (_lock)
            {
                var r = Find(recorder);
                labelChanged = config.Label != null && config.Label != r.Label;
                if (config.Label != null) r.Label = config.Label;
                if (config.Subfolder != null) r.Subfolder = config.Subfolder;
            }
            if (labelChanged)
                Send(recorder, EventTypeFlags.Standard, c => c.OnRecordLabelChanged(recorder, config.Label));
        }
        #endregion

        #region IRecorderSubscribe
        public void Subscribe(string recorder, EventTypeFlags flags)
        {
            Log("Subscribe {0} ({1})", recorder, flags);
            var callback = OperationContext.Current.GetCallbackChannel<IRecorderCallback>();
            lock (_lock) Find(recorder).Subscribers[OperationContext.Current.SessionId] = new Subscriber { Callback = callback, Flags = flags };
        }

        public void Unsubscribe(string recorder)
        {
            Log("Unsubscribe {0}", recorder);
            lock (_lock) Find(recorder).Subscribers.Remove(OperationContext.Current.SessionId);
        }

        public void UnsubscribeAll()
        {
            Log("UnsubscribeAll");
            lock (_lock)
            {
                foreach (var r in _recorders.Values)
                    r.Subscribers.Remove(OperationContext.Current.SessionId);
            }
        }
        #endregion
    }

    static class Program
    {
        /// <summary>
        /// RecorderService.exe [--control PORT] [--subscribe PORT] NAME...
        /// Serves the named recorders (Studio1 and Studio2 when none are named) until Enter is pressed.
        /// </summary>
        static void Main(string[] args)
        {
            int controlPort = 8741, subscribePort = 8742;
            var names = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--control") controlPort = int.Parse(args[++i]);
                else if (args[i] == "--subscribe") subscribePort = int.Parse(args[++i]);
                else names.Add(args[i]);
            }
            if (names.Count == 0) names.AddRange(new[] { "Studio1", "Studio2" });

            using (var service = new RecorderStandIn(names))
            {
                service.Open(controlPort, subscribePort, TimeSpan.FromSeconds(2));
                RecorderStandIn.Log("Recorder service stand-in: recorders {0}; control net.tcp://localhost:{1}/RecorderControl, subscribe net.tcp://localhost:{2}/RecorderSubscribe. Enter stops it.",
                    string.Join(", ", names), controlPort, subscribePort);
                if (Console.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
