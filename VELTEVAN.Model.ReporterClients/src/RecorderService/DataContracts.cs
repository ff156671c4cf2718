/*
 * The four data contracts are read and written by the data contract serializer under the
 * ReporterService contract namespace. Each completed-event argument class wraps the object array a
 * proxy passes it after an asynchronous call. In every argument class, the constructor passes the
 * error, cancel flag and user state to AsyncCompletedEventArgs and keeps the array. Result then
 * calls RaiseExceptionIfNecessary before casting the array's first element to the operation's
 * return type.
 */
namespace VELTEVAN.Model.ReporterClients.RecorderService {
    
    // The data contracts and completed-event arguments of the recorder service, in the form svcutil gives them.
    
    [System.Runtime.Serialization.DataContractAttribute(Name="RecordingInfo", Namespace="http://schemas.datacontract.org/2004/07/VELTEVAN.Model.ReporterService")]
    public partial class RecordingInfo {
        /// <summary>
        /// No DataMember here sets a Name, so each member goes on the wire under its property name;
        /// renaming a property breaks the match with the service's contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRecording { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordInputs { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordChannels { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecordingsFolderUNC { get; set; }
        /// <summary>
        /// An element missing from the message leaves the property at its default, so LostInputs
        /// can be null as well as empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] LostInputs { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledRecording", Namespace="http://schemas.datacontract.org/2004/07/VELTEVAN.Model.ReporterService")]
    public partial class ScheduledRecording {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecorderName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Start { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Stop { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecurrenceType Recurrence { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="RecorderConfiguration", Namespace="http://schemas.datacontract.org/2004/07/VELTEVAN.Model.ReporterService")]
    public partial class RecorderConfiguration {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subfolder { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/VELTEVAN.Model.ReporterService")]
    public partial class ErrorDetail {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
    }
    
    public partial class GetRecorderNamesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The array the proxy passes in; only its first element is ever read.
        /// </summary>
        private object[] results;
        public GetRecorderNamesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Reading Result after a failed call throws a TargetInvocationException wrapping Error,
        /// and after a cancelled call throws an InvalidOperationException, so a handler checks
        /// Error and Cancelled before reading it.
        /// </summary>
        public string[] Result { get { base.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }
    
    public partial class GetRecordingInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetRecordingInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RecordingInfo Result { get { base.RaiseExceptionIfNecessary(); return ((RecordingInfo)(this.results[0])); } }
    }
    
    public partial class IsRecordingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public IsRecordingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Unboxing to bool needs results[0] to hold a boxed bool; a null there throws rather than
        /// giving false.
        /// </summary>
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    
    public partial class IsLiveListeningCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public IsLiveListeningCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    
    public partial class AddScheduledRecordingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddScheduledRecordingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Reference-typed results are cast without a check, so a null first element comes back as
        /// a null ScheduledRecording.
        /// </summary>
        public ScheduledRecording Result { get { base.RaiseExceptionIfNecessary(); return ((ScheduledRecording)(this.results[0])); } }
    }
    
    public partial class GetScheduledRecordingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetScheduledRecordingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A null first element gives a null array here, not an empty one.
        /// </summary>
        public ScheduledRecording[] Result { get { base.RaiseExceptionIfNecessary(); return ((ScheduledRecording[])(this.results[0])); } }
    }
    
    public partial class IsSubscribedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public IsSubscribedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
}
