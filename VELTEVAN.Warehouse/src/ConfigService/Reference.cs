namespace VELTEVAN.Warehouse.ConfigService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WarehouseErrorDetail", Namespace="raldaro.com")]
    public partial class WarehouseErrorDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallStackField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VELTEVAN.Warehouse.ConfigService.WarehouseComponent ComponentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte ErrorNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionDetailField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallStack {
            get {
                return this.CallStackField;
            }
            set {
                if ((object.ReferenceEquals(this.CallStackField, value) != true)) {
                    this.CallStackField = value;
                    this.RaisePropertyChanged("CallStack");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VELTEVAN.Warehouse.ConfigService.WarehouseComponent Component {
            get {
                return this.ComponentField;
            }
            set {
                if ((this.ComponentField.Equals(value) != true)) {
                    this.ComponentField = value;
                    this.RaisePropertyChanged("Component");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessageField, value) != true)) {
                    this.ErrorMessageField = value;
                    this.RaisePropertyChanged("ErrorMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ErrorNumber {
            get {
                return this.ErrorNumberField;
            }
            set {
                if ((this.ErrorNumberField.Equals(value) != true)) {
                    this.ErrorNumberField = value;
                    this.RaisePropertyChanged("ErrorNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionDetail {
            get {
                return this.ExceptionDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionDetailField, value) != true)) {
                    this.ExceptionDetailField = value;
                    this.RaisePropertyChanged("ExceptionDetail");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WarehouseFolder", Namespace="raldaro.com")]
    public partial class WarehouseFolder : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                if ((object.ReferenceEquals(this.PathField, value) != true)) {
                    this.PathField = value;
                    this.RaisePropertyChanged("Path");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Replicator", Namespace="raldaro.com")]
    public partial class Replicator : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VELTEVAN.Warehouse.ConfigService.ReplicatorStorageObject StorageObjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VELTEVAN.Warehouse.ConfigService.ReplicatorType TypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerAddress {
            get {
                return this.ServerAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerAddressField, value) != true)) {
                    this.ServerAddressField = value;
                    this.RaisePropertyChanged("ServerAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VELTEVAN.Warehouse.ConfigService.ReplicatorStorageObject StorageObject {
            get {
                return this.StorageObjectField;
            }
            set {
                if ((this.StorageObjectField.Equals(value) != true)) {
                    this.StorageObjectField = value;
                    this.RaisePropertyChanged("StorageObject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VELTEVAN.Warehouse.ConfigService.ReplicatorType Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DuplicationTask", Namespace="raldaro.com")]
    public partial class DuplicationTask : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VELTEVAN.Warehouse.ConfigService.WarehouseFolder FolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrsPathField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VELTEVAN.Warehouse.ConfigService.WarehouseFolder Folder {
            get {
                return this.FolderField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderField, value) != true)) {
                    this.FolderField = value;
                    this.RaisePropertyChanged("Folder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                if ((this.StartTimeField.Equals(value) != true)) {
                    this.StartTimeField = value;
                    this.RaisePropertyChanged("StartTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrsPath {
            get {
                return this.TrsPathField;
            }
            set {
                if ((object.ReferenceEquals(this.TrsPathField, value) != true)) {
                    this.TrsPathField = value;
                    this.RaisePropertyChanged("TrsPath");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace VELTEVAN.Warehouse.ConfigService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ConfigurationClient : System.ServiceModel.ClientBase<VELTEVAN.Warehouse.ConfigService.IConfiguration>, VELTEVAN.Warehouse.ConfigService.IConfiguration {
        
        public ConfigurationClient() {
        }
        
        public ConfigurationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ConfigurationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConfigurationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConfigurationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetName() {
            return base.Channel.GetName();
        }
        
        public void SetName(string name) {
            base.Channel.SetName(name);
        }
        
        public void AddFolder(VELTEVAN.Warehouse.ConfigService.WarehouseFolder folder) {
            base.Channel.AddFolder(folder);
        }
        
        public void UpdateFolder(VELTEVAN.Warehouse.ConfigService.WarehouseFolder folder) {
            base.Channel.UpdateFolder(folder);
        }
        
        public bool DeleteFolder(string path) {
            return base.Channel.DeleteFolder(path);
        }
        
        public VELTEVAN.Warehouse.ConfigService.WarehouseFolder[] GetFolders() {
            return base.Channel.GetFolders();
        }
        
        public long GetFolderSize(string path) {
            return base.Channel.GetFolderSize(path);
        }
        
        public long GetDiskFreeSpaceForFolder(string path) {
            return base.Channel.GetDiskFreeSpaceForFolder(path);
        }
        
        public void AddReplicator(VELTEVAN.Warehouse.ConfigService.Replicator newReplicator) {
            base.Channel.AddReplicator(newReplicator);
        }
        
        public VELTEVAN.Warehouse.ConfigService.Replicator[] GetReplicators() {
            return base.Channel.GetReplicators();
        }
        
        public void RemoveReplicator(VELTEVAN.Warehouse.ConfigService.Replicator replicator) {
            base.Channel.RemoveReplicator(replicator);
        }
        
        public VELTEVAN.Warehouse.ConfigService.Replicator[] GetReplicatorServers() {
            return base.Channel.GetReplicatorServers();
        }
        
        public void AddReplicationServer(string serverName, VELTEVAN.Warehouse.ConfigService.ReplicatorStorageObject storageMask) {
            base.Channel.AddReplicationServer(serverName, storageMask);
        }
        
        public void RemoveReplicationServer(string serverName) {
            base.Channel.RemoveReplicationServer(serverName);
        }
        
        public bool HasFlsBeenProcessed(string processKey, string flsFullPath) {
            return base.Channel.HasFlsBeenProcessed(processKey, flsFullPath);
        }
        
        public void MarkFlsAsProcessed(string processKey, string flsFullPath) {
            base.Channel.MarkFlsAsProcessed(processKey, flsFullPath);
        }
        
        public VELTEVAN.Warehouse.ConfigService.DuplicationTask[] GetDuplicationTasks(string processKey, System.Nullable<System.DateTime> from) {
            return base.Channel.GetDuplicationTasks(processKey, from);
        }
        
        public void DuplicationTaskComplete(string processKey, string trsFullPath) {
            base.Channel.DuplicationTaskComplete(processKey, trsFullPath);
        }
        
        public string ScheduleDuplication(string destination, VELTEVAN.Warehouse.ConfigService.DuplicationFormat format, System.TimeSpan startTime, System.Nullable<System.TimeSpan> duration, bool taggedContent) {
            return base.Channel.ScheduleDuplication(destination, format, startTime, duration, taggedContent);
        }
        
        public string ScheduleAuthentication(System.TimeSpan startTime) {
            return base.Channel.ScheduleAuthentication(startTime);
        }
        
        public bool IsAuthenticationScheduled() {
            return base.Channel.IsAuthenticationScheduled();
        }
        
        public void RemoveScheduledAuthentication() {
            base.Channel.RemoveScheduledAuthentication();
        }
    }
}
