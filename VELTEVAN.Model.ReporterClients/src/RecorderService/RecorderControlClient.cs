namespace VELTEVAN.Model.ReporterClients.RecorderService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RecorderControlClient : System.ServiceModel.ClientBase<IRecorderControl>, IRecorderControl {
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginGetRecorderNamesDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndGetRecorderNamesDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecorderNamesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginGetRecordingInfoDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndGetRecordingInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecordingInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginStartRecordingDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndStartRecordingDelegate;
        
        private System.Threading.SendOrPostCallback onStartRecordingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginStopRecordingDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndStopRecordingDelegate;
        
        private System.Threading.SendOrPostCallback onStopRecordingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginIsRecordingDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndIsRecordingDelegate;
        
        private System.Threading.SendOrPostCallback onIsRecordingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginIsLiveListeningDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndIsLiveListeningDelegate;
        
        private System.Threading.SendOrPostCallback onIsLiveListeningCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginStartLiveListeningDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndStartLiveListeningDelegate;
        
        private System.Threading.SendOrPostCallback onStartLiveListeningCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginStopLiveListeningDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndStopLiveListeningDelegate;
        
        private System.Threading.SendOrPostCallback onStopLiveListeningCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginAddScheduledRecordingDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndAddScheduledRecordingDelegate;
        
        private System.Threading.SendOrPostCallback onAddScheduledRecordingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginGetScheduledRecordingsDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndGetScheduledRecordingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetScheduledRecordingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginRemoveScheduledRecordingDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndRemoveScheduledRecordingDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveScheduledRecordingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate onBeginConfigureDelegate;
        
        private System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate onEndConfigureDelegate;
        
        private System.Threading.SendOrPostCallback onConfigureCompletedDelegate;
        
        public event System.EventHandler<GetRecorderNamesCompletedEventArgs> GetRecorderNamesCompleted;
        
        public event System.EventHandler<GetRecordingInfoCompletedEventArgs> GetRecordingInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartRecordingCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopRecordingCompleted;
        
        public event System.EventHandler<IsRecordingCompletedEventArgs> IsRecordingCompleted;
        
        public event System.EventHandler<IsLiveListeningCompletedEventArgs> IsLiveListeningCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartLiveListeningCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopLiveListeningCompleted;
        
        public event System.EventHandler<AddScheduledRecordingCompletedEventArgs> AddScheduledRecordingCompleted;
        
        public event System.EventHandler<GetScheduledRecordingsCompletedEventArgs> GetScheduledRecordingsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveScheduledRecordingCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ConfigureCompleted;
        public RecorderControlClient() {
        }
        
        public RecorderControlClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RecorderControlClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RecorderControlClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RecorderControlClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string[] GetRecorderNames() {
            return base.Channel.GetRecorderNames();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRecorderNames(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecorderNames(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetRecorderNames(System.IAsyncResult result) {
            return base.Channel.EndGetRecorderNames(result);
        }
        
        private System.IAsyncResult OnBeginGetRecorderNames(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetRecorderNames(callback, asyncState);
        }
        
        private object[] OnEndGetRecorderNames(System.IAsyncResult result) {
            string[] retVal = this.EndGetRecorderNames(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRecorderNamesCompleted(object state) {
            if ((this.GetRecorderNamesCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecorderNamesCompleted(this, new GetRecorderNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRecorderNamesAsync() {
            this.GetRecorderNamesAsync(null);
        }
        
        public void GetRecorderNamesAsync(object userState) {
            if ((this.onBeginGetRecorderNamesDelegate == null)) {
                this.onBeginGetRecorderNamesDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginGetRecorderNames);
            }
            if ((this.onEndGetRecorderNamesDelegate == null)) {
                this.onEndGetRecorderNamesDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndGetRecorderNames);
            }
            if ((this.onGetRecorderNamesCompletedDelegate == null)) {
                this.onGetRecorderNamesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecorderNamesCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecorderNamesDelegate, null, this.onEndGetRecorderNamesDelegate, this.onGetRecorderNamesCompletedDelegate, userState);
        }
        
        public RecordingInfo GetRecordingInfo(string recorder) {
            return base.Channel.GetRecordingInfo(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRecordingInfo(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecordingInfo(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RecordingInfo EndGetRecordingInfo(System.IAsyncResult result) {
            return base.Channel.EndGetRecordingInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetRecordingInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginGetRecordingInfo(recorder, callback, asyncState);
        }
        
        private object[] OnEndGetRecordingInfo(System.IAsyncResult result) {
            RecordingInfo deRecordingInfo = this.EndGetRecordingInfo(result);
            return new object[] {
                    deRecordingInfo};
        }
        
        private void OnGetRecordingInfoCompleted(object state) {
            if ((this.GetRecordingInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecordingInfoCompleted(this, new GetRecordingInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRecordingInfoAsync(string recorder) {
            this.GetRecordingInfoAsync(recorder, null);
        }
        
        public void GetRecordingInfoAsync(string recorder, object userState) {
            if ((this.onBeginGetRecordingInfoDelegate == null)) {
                this.onBeginGetRecordingInfoDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginGetRecordingInfo);
            }
            if ((this.onEndGetRecordingInfoDelegate == null)) {
                this.onEndGetRecordingInfoDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndGetRecordingInfo);
            }
            if ((this.onGetRecordingInfoCompletedDelegate == null)) {
                this.onGetRecordingInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecordingInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecordingInfoDelegate, new object[] {
                        recorder}, this.onEndGetRecordingInfoDelegate, this.onGetRecordingInfoCompletedDelegate, userState);
        }
        
        public void StartRecording(string recorder, string user, bool sealedMode) {
            base.Channel.StartRecording(recorder, user, sealedMode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartRecording(string recorder, string user, bool sealedMode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartRecording(recorder, user, sealedMode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartRecording(System.IAsyncResult result) {
            base.Channel.EndStartRecording(result);
        }
        
        private System.IAsyncResult OnBeginStartRecording(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            string user = ((string)(inValues[1]));
            bool sealedMode = ((bool)(inValues[2]));
            return this.BeginStartRecording(recorder, user, sealedMode, callback, asyncState);
        }
        
        private object[] OnEndStartRecording(System.IAsyncResult result) {
            this.EndStartRecording(result);
            return null;
        }
        
        private void OnStartRecordingCompleted(object state) {
            if ((this.StartRecordingCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.StartRecordingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartRecordingAsync(string recorder, string user, bool sealedMode) {
            this.StartRecordingAsync(recorder, user, sealedMode, null);
        }
        
        public void StartRecordingAsync(string recorder, string user, bool sealedMode, object userState) {
            if ((this.onBeginStartRecordingDelegate == null)) {
                this.onBeginStartRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginStartRecording);
            }
            if ((this.onEndStartRecordingDelegate == null)) {
                this.onEndStartRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndStartRecording);
            }
            if ((this.onStartRecordingCompletedDelegate == null)) {
                this.onStartRecordingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartRecordingCompleted);
            }
            base.InvokeAsync(this.onBeginStartRecordingDelegate, new object[] {
                        recorder,
                        user,
                        sealedMode}, this.onEndStartRecordingDelegate, this.onStartRecordingCompletedDelegate, userState);
        }
        
        public void StopRecording(string recorder) {
            base.Channel.StopRecording(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopRecording(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopRecording(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopRecording(System.IAsyncResult result) {
            base.Channel.EndStopRecording(result);
        }
        
        private System.IAsyncResult OnBeginStopRecording(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginStopRecording(recorder, callback, asyncState);
        }
        
        private object[] OnEndStopRecording(System.IAsyncResult result) {
            this.EndStopRecording(result);
            return null;
        }
        
        private void OnStopRecordingCompleted(object state) {
            if ((this.StopRecordingCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.StopRecordingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StopRecordingAsync(string recorder) {
            this.StopRecordingAsync(recorder, null);
        }
        
        public void StopRecordingAsync(string recorder, object userState) {
            if ((this.onBeginStopRecordingDelegate == null)) {
                this.onBeginStopRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginStopRecording);
            }
            if ((this.onEndStopRecordingDelegate == null)) {
                this.onEndStopRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndStopRecording);
            }
            if ((this.onStopRecordingCompletedDelegate == null)) {
                this.onStopRecordingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopRecordingCompleted);
            }
            base.InvokeAsync(this.onBeginStopRecordingDelegate, new object[] {
                        recorder}, this.onEndStopRecordingDelegate, this.onStopRecordingCompletedDelegate, userState);
        }
        
        public bool IsRecording(string recorder) {
            return base.Channel.IsRecording(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsRecording(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsRecording(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsRecording(System.IAsyncResult result) {
            return base.Channel.EndIsRecording(result);
        }
        
        private System.IAsyncResult OnBeginIsRecording(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginIsRecording(recorder, callback, asyncState);
        }
        
        private object[] OnEndIsRecording(System.IAsyncResult result) {
            bool retVal = this.EndIsRecording(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsRecordingCompleted(object state) {
            if ((this.IsRecordingCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.IsRecordingCompleted(this, new IsRecordingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsRecordingAsync(string recorder) {
            this.IsRecordingAsync(recorder, null);
        }
        
        public void IsRecordingAsync(string recorder, object userState) {
            if ((this.onBeginIsRecordingDelegate == null)) {
                this.onBeginIsRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginIsRecording);
            }
            if ((this.onEndIsRecordingDelegate == null)) {
                this.onEndIsRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndIsRecording);
            }
            if ((this.onIsRecordingCompletedDelegate == null)) {
                this.onIsRecordingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsRecordingCompleted);
            }
            base.InvokeAsync(this.onBeginIsRecordingDelegate, new object[] {
                        recorder}, this.onEndIsRecordingDelegate, this.onIsRecordingCompletedDelegate, userState);
        }
        
        public bool IsLiveListening(string recorder) {
            return base.Channel.IsLiveListening(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsLiveListening(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsLiveListening(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsLiveListening(System.IAsyncResult result) {
            return base.Channel.EndIsLiveListening(result);
        }
        
        private System.IAsyncResult OnBeginIsLiveListening(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginIsLiveListening(recorder, callback, asyncState);
        }
        
        private object[] OnEndIsLiveListening(System.IAsyncResult result) {
            bool retVal = this.EndIsLiveListening(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsLiveListeningCompleted(object state) {
            if ((this.IsLiveListeningCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.IsLiveListeningCompleted(this, new IsLiveListeningCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsLiveListeningAsync(string recorder) {
            this.IsLiveListeningAsync(recorder, null);
        }
        
        public void IsLiveListeningAsync(string recorder, object userState) {
            if ((this.onBeginIsLiveListeningDelegate == null)) {
                this.onBeginIsLiveListeningDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginIsLiveListening);
            }
            if ((this.onEndIsLiveListeningDelegate == null)) {
                this.onEndIsLiveListeningDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndIsLiveListening);
            }
            if ((this.onIsLiveListeningCompletedDelegate == null)) {
                this.onIsLiveListeningCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsLiveListeningCompleted);
            }
            base.InvokeAsync(this.onBeginIsLiveListeningDelegate, new object[] {
                        recorder}, this.onEndIsLiveListeningDelegate, this.onIsLiveListeningCompletedDelegate, userState);
        }
        
        public void StartLiveListening(string recorder) {
            base.Channel.StartLiveListening(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartLiveListening(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartLiveListening(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartLiveListening(System.IAsyncResult result) {
            base.Channel.EndStartLiveListening(result);
        }
        
        private System.IAsyncResult OnBeginStartLiveListening(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginStartLiveListening(recorder, callback, asyncState);
        }
        
        private object[] OnEndStartLiveListening(System.IAsyncResult result) {
            this.EndStartLiveListening(result);
            return null;
        }
        
        private void OnStartLiveListeningCompleted(object state) {
            if ((this.StartLiveListeningCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.StartLiveListeningCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartLiveListeningAsync(string recorder) {
            this.StartLiveListeningAsync(recorder, null);
        }
        
        public void StartLiveListeningAsync(string recorder, object userState) {
            if ((this.onBeginStartLiveListeningDelegate == null)) {
                this.onBeginStartLiveListeningDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginStartLiveListening);
            }
            if ((this.onEndStartLiveListeningDelegate == null)) {
                this.onEndStartLiveListeningDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndStartLiveListening);
            }
            if ((this.onStartLiveListeningCompletedDelegate == null)) {
                this.onStartLiveListeningCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartLiveListeningCompleted);
            }
            base.InvokeAsync(this.onBeginStartLiveListeningDelegate, new object[] {
                        recorder}, this.onEndStartLiveListeningDelegate, this.onStartLiveListeningCompletedDelegate, userState);
        }
        
        public void StopLiveListening(string recorder) {
            base.Channel.StopLiveListening(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopLiveListening(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopLiveListening(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopLiveListening(System.IAsyncResult result) {
            base.Channel.EndStopLiveListening(result);
        }
        
        private System.IAsyncResult OnBeginStopLiveListening(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginStopLiveListening(recorder, callback, asyncState);
        }
        
        private object[] OnEndStopLiveListening(System.IAsyncResult result) {
            this.EndStopLiveListening(result);
            return null;
        }
        
        private void OnStopLiveListeningCompleted(object state) {
            if ((this.StopLiveListeningCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.StopLiveListeningCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StopLiveListeningAsync(string recorder) {
            this.StopLiveListeningAsync(recorder, null);
        }
        
        public void StopLiveListeningAsync(string recorder, object userState) {
            if ((this.onBeginStopLiveListeningDelegate == null)) {
                this.onBeginStopLiveListeningDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginStopLiveListening);
            }
            if ((this.onEndStopLiveListeningDelegate == null)) {
                this.onEndStopLiveListeningDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndStopLiveListening);
            }
            if ((this.onStopLiveListeningCompletedDelegate == null)) {
                this.onStopLiveListeningCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopLiveListeningCompleted);
            }
            base.InvokeAsync(this.onBeginStopLiveListeningDelegate, new object[] {
                        recorder}, this.onEndStopLiveListeningDelegate, this.onStopLiveListeningCompletedDelegate, userState);
        }
        
        public ScheduledRecording AddScheduledRecording(string recorder, System.DateTime start, System.Nullable<System.DateTime> end, string reference, RecurrenceType recurrence, bool overwriteExisting) {
            return base.Channel.AddScheduledRecording(recorder, start, end, reference, recurrence, overwriteExisting);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddScheduledRecording(string recorder, System.DateTime start, System.Nullable<System.DateTime> end, string reference, RecurrenceType recurrence, bool overwriteExisting, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddScheduledRecording(recorder, start, end, reference, recurrence, overwriteExisting, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ScheduledRecording EndAddScheduledRecording(System.IAsyncResult result) {
            return base.Channel.EndAddScheduledRecording(result);
        }
        
        private System.IAsyncResult OnBeginAddScheduledRecording(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.Nullable<System.DateTime> end = ((System.Nullable<System.DateTime>)(inValues[2]));
            string reference = ((string)(inValues[3]));
            RecurrenceType recurrence = ((RecurrenceType)(inValues[4]));
            bool overwriteExisting = ((bool)(inValues[5]));
            return this.BeginAddScheduledRecording(recorder, start, end, reference, recurrence, overwriteExisting, callback, asyncState);
        }
        
        private object[] OnEndAddScheduledRecording(System.IAsyncResult result) {
            ScheduledRecording retVal = this.EndAddScheduledRecording(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddScheduledRecordingCompleted(object state) {
            if ((this.AddScheduledRecordingCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.AddScheduledRecordingCompleted(this, new AddScheduledRecordingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddScheduledRecordingAsync(string recorder, System.DateTime start, System.Nullable<System.DateTime> end, string reference, RecurrenceType recurrence, bool overwriteExisting) {
            this.AddScheduledRecordingAsync(recorder, start, end, reference, recurrence, overwriteExisting, null);
        }
        
        public void AddScheduledRecordingAsync(string recorder, System.DateTime start, System.Nullable<System.DateTime> end, string reference, RecurrenceType recurrence, bool overwriteExisting, object userState) {
            if ((this.onBeginAddScheduledRecordingDelegate == null)) {
                this.onBeginAddScheduledRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginAddScheduledRecording);
            }
            if ((this.onEndAddScheduledRecordingDelegate == null)) {
                this.onEndAddScheduledRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndAddScheduledRecording);
            }
            if ((this.onAddScheduledRecordingCompletedDelegate == null)) {
                this.onAddScheduledRecordingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddScheduledRecordingCompleted);
            }
            base.InvokeAsync(this.onBeginAddScheduledRecordingDelegate, new object[] {
                        recorder,
                        start,
                        end,
                        reference,
                        recurrence,
                        overwriteExisting}, this.onEndAddScheduledRecordingDelegate, this.onAddScheduledRecordingCompletedDelegate, userState);
        }
        
        public ScheduledRecording[] GetScheduledRecordings(string recorder) {
            return base.Channel.GetScheduledRecordings(recorder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetScheduledRecordings(string recorder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScheduledRecordings(recorder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ScheduledRecording[] EndGetScheduledRecordings(System.IAsyncResult result) {
            return base.Channel.EndGetScheduledRecordings(result);
        }
        
        private System.IAsyncResult OnBeginGetScheduledRecordings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            return this.BeginGetScheduledRecordings(recorder, callback, asyncState);
        }
        
        private object[] OnEndGetScheduledRecordings(System.IAsyncResult result) {
            ScheduledRecording[] retVal = this.EndGetScheduledRecordings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScheduledRecordingsCompleted(object state) {
            if ((this.GetScheduledRecordingsCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScheduledRecordingsCompleted(this, new GetScheduledRecordingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScheduledRecordingsAsync(string recorder) {
            this.GetScheduledRecordingsAsync(recorder, null);
        }
        
        public void GetScheduledRecordingsAsync(string recorder, object userState) {
            if ((this.onBeginGetScheduledRecordingsDelegate == null)) {
                this.onBeginGetScheduledRecordingsDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginGetScheduledRecordings);
            }
            if ((this.onEndGetScheduledRecordingsDelegate == null)) {
                this.onEndGetScheduledRecordingsDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndGetScheduledRecordings);
            }
            if ((this.onGetScheduledRecordingsCompletedDelegate == null)) {
                this.onGetScheduledRecordingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScheduledRecordingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetScheduledRecordingsDelegate, new object[] {
                        recorder}, this.onEndGetScheduledRecordingsDelegate, this.onGetScheduledRecordingsCompletedDelegate, userState);
        }
        
        public void RemoveScheduledRecording(ScheduledRecording scheduledRecording) {
            base.Channel.RemoveScheduledRecording(scheduledRecording);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveScheduledRecording(ScheduledRecording scheduledRecording, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveScheduledRecording(scheduledRecording, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveScheduledRecording(System.IAsyncResult result) {
            base.Channel.EndRemoveScheduledRecording(result);
        }
        
        private System.IAsyncResult OnBeginRemoveScheduledRecording(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ScheduledRecording scheduledRecording = ((ScheduledRecording)(inValues[0]));
            return this.BeginRemoveScheduledRecording(scheduledRecording, callback, asyncState);
        }
        
        private object[] OnEndRemoveScheduledRecording(System.IAsyncResult result) {
            this.EndRemoveScheduledRecording(result);
            return null;
        }
        
        private void OnRemoveScheduledRecordingCompleted(object state) {
            if ((this.RemoveScheduledRecordingCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveScheduledRecordingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveScheduledRecordingAsync(ScheduledRecording scheduledRecording) {
            this.RemoveScheduledRecordingAsync(scheduledRecording, null);
        }
        
        public void RemoveScheduledRecordingAsync(ScheduledRecording scheduledRecording, object userState) {
            if ((this.onBeginRemoveScheduledRecordingDelegate == null)) {
                this.onBeginRemoveScheduledRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginRemoveScheduledRecording);
            }
            if ((this.onEndRemoveScheduledRecordingDelegate == null)) {
                this.onEndRemoveScheduledRecordingDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndRemoveScheduledRecording);
            }
            if ((this.onRemoveScheduledRecordingCompletedDelegate == null)) {
                this.onRemoveScheduledRecordingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveScheduledRecordingCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveScheduledRecordingDelegate, new object[] {
                        scheduledRecording}, this.onEndRemoveScheduledRecordingDelegate, this.onRemoveScheduledRecordingCompletedDelegate, userState);
        }
        
        public void Configure(string recorder, RecorderConfiguration config) {
            base.Channel.Configure(recorder, config);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConfigure(string recorder, RecorderConfiguration config, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfigure(recorder, config, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndConfigure(System.IAsyncResult result) {
            base.Channel.EndConfigure(result);
        }
        
        private System.IAsyncResult OnBeginConfigure(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string recorder = ((string)(inValues[0]));
            RecorderConfiguration config = ((RecorderConfiguration)(inValues[1]));
            return this.BeginConfigure(recorder, config, callback, asyncState);
        }
        
        private object[] OnEndConfigure(System.IAsyncResult result) {
            this.EndConfigure(result);
            return null;
        }
        
        private void OnConfigureCompleted(object state) {
            if ((this.ConfigureCompleted != null)) {
                System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRecorderControl>.InvokeAsyncCompletedEventArgs)(state));
                this.ConfigureCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ConfigureAsync(string recorder, RecorderConfiguration config) {
            this.ConfigureAsync(recorder, config, null);
        }
        
        public void ConfigureAsync(string recorder, RecorderConfiguration config, object userState) {
            if ((this.onBeginConfigureDelegate == null)) {
                this.onBeginConfigureDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.BeginOperationDelegate(this.OnBeginConfigure);
            }
            if ((this.onEndConfigureDelegate == null)) {
                this.onEndConfigureDelegate = new System.ServiceModel.ClientBase<IRecorderControl>.EndOperationDelegate(this.OnEndConfigure);
            }
            if ((this.onConfigureCompletedDelegate == null)) {
                this.onConfigureCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConfigureCompleted);
            }
            base.InvokeAsync(this.onBeginConfigureDelegate, new object[] {
                        recorder,
                        config}, this.onEndConfigureDelegate, this.onConfigureCompletedDelegate, userState);
        }
    }
}
