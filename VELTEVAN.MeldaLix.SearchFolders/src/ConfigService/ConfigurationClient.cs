namespace VELTEVAN.MeldaLix.SearchFolders.ConfigService
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetFoldersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        public GetFoldersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public WarehouseFolder[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((WarehouseFolder[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetReplicatorsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        public GetReplicatorsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public Replicator[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Replicator[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConfigurationClient : System.ServiceModel.ClientBase<IConfiguration>, IConfiguration
    {
        
        private BeginOperationDelegate onBeginGetNameDelegate;
        
        private EndOperationDelegate onEndGetNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetNameCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddFolderDelegate;
        
        private EndOperationDelegate onEndAddFolderDelegate;
        
        private System.Threading.SendOrPostCallback onAddFolderCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteFolderDelegate;
        
        private EndOperationDelegate onEndDeleteFolderDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteFolderCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFoldersDelegate;
        
        private EndOperationDelegate onEndGetFoldersDelegate;
        
        private System.Threading.SendOrPostCallback onGetFoldersCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddReplicatorDelegate;
        
        private EndOperationDelegate onEndAddReplicatorDelegate;
        
        private System.Threading.SendOrPostCallback onAddReplicatorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReplicatorsDelegate;
        
        private EndOperationDelegate onEndGetReplicatorsDelegate;
        
        private System.Threading.SendOrPostCallback onGetReplicatorsCompletedDelegate;
        
        private BeginOperationDelegate onBeginRemoveReplicatorDelegate;
        
        private EndOperationDelegate onEndRemoveReplicatorDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveReplicatorCompletedDelegate;
        
        public ConfigurationClient()
        {
        }
        
        public ConfigurationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ConfigurationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ConfigurationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ConfigurationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public event System.EventHandler<GetNameCompletedEventArgs> GetNameCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddFolderCompleted;
        
        public event System.EventHandler<DeleteFolderCompletedEventArgs> DeleteFolderCompleted;
        
        public event System.EventHandler<GetFoldersCompletedEventArgs> GetFoldersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddReplicatorCompleted;
        
        public event System.EventHandler<GetReplicatorsCompletedEventArgs> GetReplicatorsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveReplicatorCompleted;
        
        public string GetName()
        {
            return base.Channel.GetName();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetName(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetName(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetName(System.IAsyncResult result)
        {
            return base.Channel.EndGetName(result);
        }
        
        private System.IAsyncResult OnBeginGetName(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetName(callback, asyncState);
        }
        
        private object[] OnEndGetName(System.IAsyncResult result)
        {
            string retVal = this.EndGetName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNameCompleted(object state)
        {
            if ((this.GetNameCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNameCompleted(this, new GetNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNameAsync()
        {
            this.GetNameAsync(null);
        }
        
        public void GetNameAsync(object userState)
        {
            if ((this.onBeginGetNameDelegate == null))
            {
                this.onBeginGetNameDelegate = new BeginOperationDelegate(this.OnBeginGetName);
            }
            if ((this.onEndGetNameDelegate == null))
            {
                this.onEndGetNameDelegate = new EndOperationDelegate(this.OnEndGetName);
            }
            if ((this.onGetNameCompletedDelegate == null))
            {
                this.onGetNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetNameDelegate, null, this.onEndGetNameDelegate, this.onGetNameCompletedDelegate, userState);
        }
        
        public void AddFolder(WarehouseFolder folder)
        {
            base.Channel.AddFolder(folder);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddFolder(WarehouseFolder folder, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAddFolder(folder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddFolder(System.IAsyncResult result)
        {
            base.Channel.EndAddFolder(result);
        }
        
        private System.IAsyncResult OnBeginAddFolder(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            WarehouseFolder folder = ((WarehouseFolder)(inValues[0]));
            return this.BeginAddFolder(folder, callback, asyncState);
        }
        
        private object[] OnEndAddFolder(System.IAsyncResult result)
        {
            this.EndAddFolder(result);
            return null;
        }
        
        private void OnAddFolderCompleted(object state)
        {
            if ((this.AddFolderCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddFolderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddFolderAsync(WarehouseFolder folder)
        {
            this.AddFolderAsync(folder, null);
        }
        
        public void AddFolderAsync(WarehouseFolder folder, object userState)
        {
            if ((this.onBeginAddFolderDelegate == null))
            {
                this.onBeginAddFolderDelegate = new BeginOperationDelegate(this.OnBeginAddFolder);
            }
            if ((this.onEndAddFolderDelegate == null))
            {
                this.onEndAddFolderDelegate = new EndOperationDelegate(this.OnEndAddFolder);
            }
            if ((this.onAddFolderCompletedDelegate == null))
            {
                this.onAddFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddFolderCompleted);
            }
            base.InvokeAsync(this.onBeginAddFolderDelegate, new object[] {
                        folder}, this.onEndAddFolderDelegate, this.onAddFolderCompletedDelegate, userState);
        }
        
        public bool DeleteFolder(string path)
        {
            return base.Channel.DeleteFolder(path);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteFolder(string path, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteFolder(path, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteFolder(System.IAsyncResult result)
        {
            return base.Channel.EndDeleteFolder(result);
        }
        
        private System.IAsyncResult OnBeginDeleteFolder(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string path = ((string)(inValues[0]));
            return this.BeginDeleteFolder(path, callback, asyncState);
        }
        
        private object[] OnEndDeleteFolder(System.IAsyncResult result)
        {
            bool retVal = this.EndDeleteFolder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteFolderCompleted(object state)
        {
            if ((this.DeleteFolderCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteFolderCompleted(this, new DeleteFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteFolderAsync(string path)
        {
            this.DeleteFolderAsync(path, null);
        }
        
        public void DeleteFolderAsync(string path, object userState)
        {
            if ((this.onBeginDeleteFolderDelegate == null))
            {
                this.onBeginDeleteFolderDelegate = new BeginOperationDelegate(this.OnBeginDeleteFolder);
            }
            if ((this.onEndDeleteFolderDelegate == null))
            {
                this.onEndDeleteFolderDelegate = new EndOperationDelegate(this.OnEndDeleteFolder);
            }
            if ((this.onDeleteFolderCompletedDelegate == null))
            {
                this.onDeleteFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteFolderCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteFolderDelegate, new object[] {
                        path}, this.onEndDeleteFolderDelegate, this.onDeleteFolderCompletedDelegate, userState);
        }
        
        public WarehouseFolder[] GetFolders()
        {
            return base.Channel.GetFolders();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFolders(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFolders(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WarehouseFolder[] EndGetFolders(System.IAsyncResult result)
        {
            return base.Channel.EndGetFolders(result);
        }
        
        private System.IAsyncResult OnBeginGetFolders(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetFolders(callback, asyncState);
        }
        
        private object[] OnEndGetFolders(System.IAsyncResult result)
        {
            WarehouseFolder[] retVal = this.EndGetFolders(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFoldersCompleted(object state)
        {
            if ((this.GetFoldersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFoldersCompleted(this, new GetFoldersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFoldersAsync()
        {
            this.GetFoldersAsync(null);
        }
        
        public void GetFoldersAsync(object userState)
        {
            if ((this.onBeginGetFoldersDelegate == null))
            {
                this.onBeginGetFoldersDelegate = new BeginOperationDelegate(this.OnBeginGetFolders);
            }
            if ((this.onEndGetFoldersDelegate == null))
            {
                this.onEndGetFoldersDelegate = new EndOperationDelegate(this.OnEndGetFolders);
            }
            if ((this.onGetFoldersCompletedDelegate == null))
            {
                this.onGetFoldersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFoldersCompleted);
            }
            base.InvokeAsync(this.onBeginGetFoldersDelegate, null, this.onEndGetFoldersDelegate, this.onGetFoldersCompletedDelegate, userState);
        }
        
        public void AddReplicator(Replicator newReplicator)
        {
            base.Channel.AddReplicator(newReplicator);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddReplicator(Replicator newReplicator, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAddReplicator(newReplicator, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddReplicator(System.IAsyncResult result)
        {
            base.Channel.EndAddReplicator(result);
        }
        
        private System.IAsyncResult OnBeginAddReplicator(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Replicator newReplicator = ((Replicator)(inValues[0]));
            return this.BeginAddReplicator(newReplicator, callback, asyncState);
        }
        
        private object[] OnEndAddReplicator(System.IAsyncResult result)
        {
            this.EndAddReplicator(result);
            return null;
        }
        
        private void OnAddReplicatorCompleted(object state)
        {
            if ((this.AddReplicatorCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddReplicatorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddReplicatorAsync(Replicator newReplicator)
        {
            this.AddReplicatorAsync(newReplicator, null);
        }
        
        public void AddReplicatorAsync(Replicator newReplicator, object userState)
        {
            if ((this.onBeginAddReplicatorDelegate == null))
            {
                this.onBeginAddReplicatorDelegate = new BeginOperationDelegate(this.OnBeginAddReplicator);
            }
            if ((this.onEndAddReplicatorDelegate == null))
            {
                this.onEndAddReplicatorDelegate = new EndOperationDelegate(this.OnEndAddReplicator);
            }
            if ((this.onAddReplicatorCompletedDelegate == null))
            {
                this.onAddReplicatorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddReplicatorCompleted);
            }
            base.InvokeAsync(this.onBeginAddReplicatorDelegate, new object[] {
                        newReplicator}, this.onEndAddReplicatorDelegate, this.onAddReplicatorCompletedDelegate, userState);
        }
        
        public Replicator[] GetReplicators()
        {
            return base.Channel.GetReplicators();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReplicators(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetReplicators(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Replicator[] EndGetReplicators(System.IAsyncResult result)
        {
            return base.Channel.EndGetReplicators(result);
        }
        
        private System.IAsyncResult OnBeginGetReplicators(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetReplicators(callback, asyncState);
        }
        
        private object[] OnEndGetReplicators(System.IAsyncResult result)
        {
            Replicator[] retVal = this.EndGetReplicators(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReplicatorsCompleted(object state)
        {
            if ((this.GetReplicatorsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetReplicatorsCompleted(this, new GetReplicatorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReplicatorsAsync()
        {
            this.GetReplicatorsAsync(null);
        }
        
        public void GetReplicatorsAsync(object userState)
        {
            if ((this.onBeginGetReplicatorsDelegate == null))
            {
                this.onBeginGetReplicatorsDelegate = new BeginOperationDelegate(this.OnBeginGetReplicators);
            }
            if ((this.onEndGetReplicatorsDelegate == null))
            {
                this.onEndGetReplicatorsDelegate = new EndOperationDelegate(this.OnEndGetReplicators);
            }
            if ((this.onGetReplicatorsCompletedDelegate == null))
            {
                this.onGetReplicatorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReplicatorsCompleted);
            }
            base.InvokeAsync(this.onBeginGetReplicatorsDelegate, null, this.onEndGetReplicatorsDelegate, this.onGetReplicatorsCompletedDelegate, userState);
        }
        
        public void RemoveReplicator(Replicator replicator)
        {
            base.Channel.RemoveReplicator(replicator);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveReplicator(Replicator replicator, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRemoveReplicator(replicator, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveReplicator(System.IAsyncResult result)
        {
            base.Channel.EndRemoveReplicator(result);
        }
        
        private System.IAsyncResult OnBeginRemoveReplicator(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            Replicator replicator = ((Replicator)(inValues[0]));
            return this.BeginRemoveReplicator(replicator, callback, asyncState);
        }
        
        private object[] OnEndRemoveReplicator(System.IAsyncResult result)
        {
            this.EndRemoveReplicator(result);
            return null;
        }
        
        private void OnRemoveReplicatorCompleted(object state)
        {
            if ((this.RemoveReplicatorCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RemoveReplicatorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveReplicatorAsync(Replicator replicator)
        {
            this.RemoveReplicatorAsync(replicator, null);
        }
        
        public void RemoveReplicatorAsync(Replicator replicator, object userState)
        {
            if ((this.onBeginRemoveReplicatorDelegate == null))
            {
                this.onBeginRemoveReplicatorDelegate = new BeginOperationDelegate(this.OnBeginRemoveReplicator);
            }
            if ((this.onEndRemoveReplicatorDelegate == null))
            {
                this.onEndRemoveReplicatorDelegate = new EndOperationDelegate(this.OnEndRemoveReplicator);
            }
            if ((this.onRemoveReplicatorCompletedDelegate == null))
            {
                this.onRemoveReplicatorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveReplicatorCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveReplicatorDelegate, new object[] {
                        replicator}, this.onEndRemoveReplicatorDelegate, this.onRemoveReplicatorCompletedDelegate, userState);
        }
    }
}
