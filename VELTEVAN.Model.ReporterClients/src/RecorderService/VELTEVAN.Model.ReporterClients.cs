#pragma warning disable 1591

namespace VELTEVAN.Model.ReporterClients.RecorderService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RecorderSubscribeClient : System.ServiceModel.DuplexClientBase<IRecorderSubscribe>, IRecorderSubscribe {
        
        private System.ServiceModel.ClientBase<IRecorderSubscribe>.BeginOperationDelegate onBeginSubscribeDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderSubscribe>.EndOperationDelegate onEndSubscribeDelegate;
        
        private System.Threading.SendOrPostCallback onSubscribeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderSubscribe>.BeginOperationDelegate onBeginUnsubscribeDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderSubscribe>.EndOperationDelegate onEndUnsubscribeDelegate;
        
        private System.Threading.SendOrPostCallback onUnsubscribeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderSubscribe>.BeginOperationDelegate onBeginIsSubscribedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderSubscribe>.EndOperationDelegate onEndIsSubscribedDelegate;
        
        private System.Threading.SendOrPostCallback onIsSubscribedCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderSubscribe>.BeginOperationDelegate onBeginUnsubscribeAllDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderSubscribe>.EndOperationDelegate onEndUnsubscribeAllDelegate;
        
        private System.Threading.SendOrPostCallback onUnsubscribeAllCompletedDelegate;
        
        public RecorderSubscribeClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public RecorderSubscribeClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public RecorderSubscribeClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public RecorderSubscribeClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public RecorderSubscribeClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SubscribeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnsubscribeCompleted;
        
        public event System.EventHandler<IsSubscribedCompletedEventArgs> IsSubscribedCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnsubscribeAllCompleted;
        
        public void Subscribe(string recorder, EventTypeFlags flags) {
            base.Channel.Subscribe(recorder, flags);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSubscribe(string recorder, EventTypeFlags flags, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubscribe(recorder, flags, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSubscribe(System.IAsyncResult result) {
            base.Channel.EndSubscribe(result);
        }
        
        private System.IAsyncResult OnBeginSubscribe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            EventTypeFlags flags = ((EventTypeFlags)(inValues[1]));
            return this.BeginSubscribe(recorder, flags, callback, asyncState);
        }
        
        private object[] OnEndSubscribe(System.IAsyncResult result) {
            this.EndSubscribe(result);
            return null;
        }
        
        private void OnSubscribeCompleted(object state) {
            if ((this.SubscribeCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderSubscribe>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderSubscribe>.InvokeAsyncCompletedEventArgs)(state));
                this.SubscribeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SubscribeAsync(string recorder, EventTypeFlags flags) {
            this.SubscribeAsync(recorder, flags, null);
        }
        
        public void SubscribeAsync(string recorder, EventTypeFlags flags, object userState) {
            if ((this.onBeginSubscribeDelegate == null)) {
                this.onBeginSubscribeDelegate = new System.ServiceModel.ClientBase<IRecorderSubscribe>.BeginOperationDelegate(this.OnBeginSubscribe);
            }
            if ((this.onEndSubscribeDelegate == null)) {
                this.onEndSubscribeDelegate = new System.ServiceModel.ClientBase<IRecorderSubscribe>.EndOperationDelegate(this.OnEndSubscribe);
            }
            if ((this.onSubscribeCompletedDelegate == null)) {
                this.onSubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubscribeCompleted);
            }
            base.InvokeAsync(this.onBeginSubscribeDelegate, new object[] {
                        recorder,
                        flags}, this.onEndSubscribeDelegate, this.onSubscribeCompletedDelegate, userState);
        }
        
        public void Unsubscribe(string recorder) {
            base.Channel.Unsubscribe(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnsubscribe(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnsubscribe(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUnsubscribe(System.IAsyncResult result) {
            base.Channel.EndUnsubscribe(result);
        }
        
        private System.IAsyncResult OnBeginUnsubscribe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginUnsubscribe(recorder, callback, asyncState);
        }
        
        private object[] OnEndUnsubscribe(System.IAsyncResult result) {
            this.EndUnsubscribe(result);
            return null;
        }
        
        private void OnUnsubscribeCompleted(object state) {
            if ((this.UnsubscribeCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderSubscribe>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderSubscribe>.InvokeAsyncCompletedEventArgs)(state));
                this.UnsubscribeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnsubscribeAsync(string recorder) {
            this.UnsubscribeAsync(recorder, null);
        }
        
        public void UnsubscribeAsync(string recorder, object userState) {
            if ((this.onBeginUnsubscribeDelegate == null)) {
                this.onBeginUnsubscribeDelegate = new System.ServiceModel.ClientBase<IRecorderSubscribe>.BeginOperationDelegate(this.OnBeginUnsubscribe);
            }
            if ((this.onEndUnsubscribeDelegate == null)) {
                this.onEndUnsubscribeDelegate = new System.ServiceModel.ClientBase<IRecorderSubscribe>.EndOperationDelegate(this.OnEndUnsubscribe);
            }
            if ((this.onUnsubscribeCompletedDelegate == null)) {
                this.onUnsubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnsubscribeCompleted);
            }
            base.InvokeAsync(this.onBeginUnsubscribeDelegate, new object[] {
                        recorder}, this.onEndUnsubscribeDelegate, this.onUnsubscribeCompletedDelegate, userState);
        }
        
        public bool IsSubscribed(string recorder) {
            return base.Channel.IsSubscribed(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsSubscribed(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsSubscribed(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsSubscribed(System.IAsyncResult result) {
            return base.Channel.EndIsSubscribed(result);
        }
        
        private System.IAsyncResult OnBeginIsSubscribed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginIsSubscribed(recorder, callback, asyncState);
        }
        
        private object[] OnEndIsSubscribed(System.IAsyncResult result) {
            bool retVal = this.EndIsSubscribed(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsSubscribedCompleted(object state) {
            if ((this.IsSubscribedCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderSubscribe>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderSubscribe>.InvokeAsyncCompletedEventArgs)(state));
                this.IsSubscribedCompleted(this, new IsSubscribedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsSubscribedAsync(string recorder) {
            this.IsSubscribedAsync(recorder, null);
        }
        
        public void IsSubscribedAsync(string recorder, object userState) {
            if ((this.onBeginIsSubscribedDelegate == null)) {
                this.onBeginIsSubscribedDelegate = new System.ServiceModel.ClientBase<IRecorderSubscribe>.BeginOperationDelegate(this.OnBeginIsSubscribed);
            }
            if ((this.onEndIsSubscribedDelegate == null)) {
                this.onEndIsSubscribedDelegate = new System.ServiceModel.ClientBase<IRecorderSubscribe>.EndOperationDelegate(this.OnEndIsSubscribed);
            }
            if ((this.onIsSubscribedCompletedDelegate == null)) {
                this.onIsSubscribedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsSubscribedCompleted);
            }
            base.InvokeAsync(this.onBeginIsSubscribedDelegate, new object[] {
                        recorder}, this.onEndIsSubscribedDelegate, this.onIsSubscribedCompletedDelegate, userState);
        }
        
        public void UnsubscribeAll() {
            base.Channel.UnsubscribeAll();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnsubscribeAll(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnsubscribeAll(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUnsubscribeAll(System.IAsyncResult result) {
            base.Channel.EndUnsubscribeAll(result);
        }
        
        private System.IAsyncResult OnBeginUnsubscribeAll(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginUnsubscribeAll(callback, asyncState);
        }
        
        private object[] OnEndUnsubscribeAll(System.IAsyncResult result) {
            this.EndUnsubscribeAll(result);
            return null;
        }
        
        private void OnUnsubscribeAllCompleted(object state) {
            if ((this.UnsubscribeAllCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderSubscribe>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderSubscribe>.InvokeAsyncCompletedEventArgs)(state));
                this.UnsubscribeAllCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnsubscribeAllAsync() {
            this.UnsubscribeAllAsync(null);
        }
        
        public void UnsubscribeAllAsync(object userState) {
            if ((this.onBeginUnsubscribeAllDelegate == null)) {
                this.onBeginUnsubscribeAllDelegate = new System.ServiceModel.ClientBase<IRecorderSubscribe>.BeginOperationDelegate(this.OnBeginUnsubscribeAll);
            }
            if ((this.onEndUnsubscribeAllDelegate == null)) {
                this.onEndUnsubscribeAllDelegate = new System.ServiceModel.ClientBase<IRecorderSubscribe>.EndOperationDelegate(this.OnEndUnsubscribeAll);
            }
            if ((this.onUnsubscribeAllCompletedDelegate == null)) {
                this.onUnsubscribeAllCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnsubscribeAllCompleted);
            }
            base.InvokeAsync(this.onBeginUnsubscribeAllDelegate, null, this.onEndUnsubscribeAllDelegate, this.onUnsubscribeAllCompletedDelegate, userState);
        }
    }
}
namespace VELTEVAN.Model.ReporterClients.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int DisconnectTime {
            get {
                return ((int)(this["DisconnectTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int ReconnectTime {
            get {
                return ((int)(this["ReconnectTime"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int RecordStartStopTimeout {
            get {
                return ((int)(this["RecordStartStopTimeout"]));
            }
        }
    }
}

namespace VELTEVAN.Model.ReporterClients {
    public enum ErrorCodes : ushort {
        
        NotConnected = 40961,
        
        RecordingNotStarted = 40962,
        
        RecordingNotStopped = 40963,
    }
}

namespace VELTEVAN.Model.ReporterClients.RecorderService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventTypeFlags", Namespace="recorder-vendor.example")]
    [System.FlagsAttribute()]
    public enum EventTypeFlags : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecordLevels = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputLevels = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputLost = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="recorder-vendor.example", ConfigurationName="RecorderService.IRecorderControl")]
    public interface IRecorderControl {
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/GetRecorderNames", ReplyAction="recorder-vendor.example/IRecorderControl/GetRecorderNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/GetRecorderNamesErrorDetailFault", Name="ErrorDetail")]
        string[] GetRecorderNames();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/GetRecorderNames", ReplyAction="recorder-vendor.example/IRecorderControl/GetRecorderNamesResponse")]
        System.IAsyncResult BeginGetRecorderNames(System.AsyncCallback callback, object asyncState);
        
        string[] EndGetRecorderNames(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/GetRecordingInfo", ReplyAction="recorder-vendor.example/IRecorderControl/GetRecordingInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/GetRecordingInfoErrorDetailFault", Name="ErrorDetail")]
        RecordingInfo GetRecordingInfo(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/GetRecordingInfo", ReplyAction="recorder-vendor.example/IRecorderControl/GetRecordingInfoResponse")]
        System.IAsyncResult BeginGetRecordingInfo(string recorder, System.AsyncCallback callback, object asyncState);
        
        RecordingInfo EndGetRecordingInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/StartRecording", ReplyAction="recorder-vendor.example/IRecorderControl/StartRecordingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/StartRecordingErrorDetailFault", Name="ErrorDetail")]
        void StartRecording(string recorder, string user, bool sealedMode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/StartRecording", ReplyAction="recorder-vendor.example/IRecorderControl/StartRecordingResponse")]
        System.IAsyncResult BeginStartRecording(string recorder, string user, bool sealedMode, System.AsyncCallback callback, object asyncState);
        
        void EndStartRecording(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/StopRecording", ReplyAction="recorder-vendor.example/IRecorderControl/StopRecordingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/StopRecordingErrorDetailFault", Name="ErrorDetail")]
        void StopRecording(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/StopRecording", ReplyAction="recorder-vendor.example/IRecorderControl/StopRecordingResponse")]
        System.IAsyncResult BeginStopRecording(string recorder, System.AsyncCallback callback, object asyncState);
        
        void EndStopRecording(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/IsRecording", ReplyAction="recorder-vendor.example/IRecorderControl/IsRecordingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/IsRecordingErrorDetailFault", Name="ErrorDetail")]
        bool IsRecording(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/IsRecording", ReplyAction="recorder-vendor.example/IRecorderControl/IsRecordingResponse")]
        System.IAsyncResult BeginIsRecording(string recorder, System.AsyncCallback callback, object asyncState);
        
        bool EndIsRecording(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/IsLiveListening", ReplyAction="recorder-vendor.example/IRecorderControl/IsLiveListeningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/IsLiveListeningErrorDetailFault", Name="ErrorDetail")]
        bool IsLiveListening(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/IsLiveListening", ReplyAction="recorder-vendor.example/IRecorderControl/IsLiveListeningResponse")]
        System.IAsyncResult BeginIsLiveListening(string recorder, System.AsyncCallback callback, object asyncState);
        
        bool EndIsLiveListening(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/StartLiveListening", ReplyAction="recorder-vendor.example/IRecorderControl/StartLiveListeningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/StartLiveListeningErrorDetailFault", Name="ErrorDetail")]
        void StartLiveListening(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/StartLiveListening", ReplyAction="recorder-vendor.example/IRecorderControl/StartLiveListeningResponse")]
        System.IAsyncResult BeginStartLiveListening(string recorder, System.AsyncCallback callback, object asyncState);
        
        void EndStartLiveListening(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/StopLiveListening", ReplyAction="recorder-vendor.example/IRecorderControl/StopLiveListeningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/StopLiveListeningErrorDetailFault", Name="ErrorDetail")]
        void StopLiveListening(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/StopLiveListening", ReplyAction="recorder-vendor.example/IRecorderControl/StopLiveListeningResponse")]
        System.IAsyncResult BeginStopLiveListening(string recorder, System.AsyncCallback callback, object asyncState);
        
        void EndStopLiveListening(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/AddScheduledRecording", ReplyAction="recorder-vendor.example/IRecorderControl/AddScheduledRecordingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/AddScheduledRecordingErrorDetailFault", Name="ErrorDetail")]
        ScheduledRecording AddScheduledRecording(string recorder, System.DateTime start, System.Nullable<System.DateTime> end, string reference, RecurrenceType recurrence, bool overwriteExisting);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/AddScheduledRecording", ReplyAction="recorder-vendor.example/IRecorderControl/AddScheduledRecordingResponse")]
        System.IAsyncResult BeginAddScheduledRecording(string recorder, System.DateTime start, System.Nullable<System.DateTime> end, string reference, RecurrenceType recurrence, bool overwriteExisting, System.AsyncCallback callback, object asyncState);
        
        ScheduledRecording EndAddScheduledRecording(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/GetScheduledRecordings", ReplyAction="recorder-vendor.example/IRecorderControl/GetScheduledRecordingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/GetScheduledRecordingsErrorDetailFault", Name="ErrorDetail")]
        ScheduledRecording[] GetScheduledRecordings(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/GetScheduledRecordings", ReplyAction="recorder-vendor.example/IRecorderControl/GetScheduledRecordingsResponse")]
        System.IAsyncResult BeginGetScheduledRecordings(string recorder, System.AsyncCallback callback, object asyncState);
        
        ScheduledRecording[] EndGetScheduledRecordings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/RemoveScheduledRecording", ReplyAction="recorder-vendor.example/IRecorderControl/RemoveScheduledRecordingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/RemoveScheduledRecordingErrorDetailFault", Name="ErrorDetail")]
        void RemoveScheduledRecording(ScheduledRecording scheduledRecording);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/RemoveScheduledRecording", ReplyAction="recorder-vendor.example/IRecorderControl/RemoveScheduledRecordingResponse")]
        System.IAsyncResult BeginRemoveScheduledRecording(ScheduledRecording scheduledRecording, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveScheduledRecording(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="recorder-vendor.example/IRecorderControl/Configure", ReplyAction="recorder-vendor.example/IRecorderControl/ConfigureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="recorder-vendor.example/IRecorderControl/ConfigureErrorDetailFault", Name="ErrorDetail")]
        void Configure(string recorder, RecorderConfiguration config);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="recorder-vendor.example/IRecorderControl/Configure", ReplyAction="recorder-vendor.example/IRecorderControl/ConfigureResponse")]
        System.IAsyncResult BeginConfigure(string recorder, RecorderConfiguration config, System.AsyncCallback callback, object asyncState);
        
        void EndConfigure(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
