namespace VELTEVAN.Warehouse.ConfigService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="raldaro.com", ConfigurationName="ConfigService.IConfiguration")]
    public interface IConfiguration {
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        string GetName();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void SetName(string name);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void AddFolder(VELTEVAN.Warehouse.ConfigService.WarehouseFolder folder);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void UpdateFolder(VELTEVAN.Warehouse.ConfigService.WarehouseFolder folder);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        bool DeleteFolder(string path);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        VELTEVAN.Warehouse.ConfigService.WarehouseFolder[] GetFolders();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        long GetFolderSize(string path);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        long GetDiskFreeSpaceForFolder(string path);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void AddReplicator(VELTEVAN.Warehouse.ConfigService.Replicator newReplicator);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        VELTEVAN.Warehouse.ConfigService.Replicator[] GetReplicators();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void RemoveReplicator(VELTEVAN.Warehouse.ConfigService.Replicator replicator);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        VELTEVAN.Warehouse.ConfigService.Replicator[] GetReplicatorServers();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void AddReplicationServer(string serverName, VELTEVAN.Warehouse.ConfigService.ReplicatorStorageObject storageMask);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void RemoveReplicationServer(string serverName);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        bool HasFlsBeenProcessed(string processKey, string flsFullPath);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void MarkFlsAsProcessed(string processKey, string flsFullPath);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        VELTEVAN.Warehouse.ConfigService.DuplicationTask[] GetDuplicationTasks(string processKey, System.Nullable<System.DateTime> from);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void DuplicationTaskComplete(string processKey, string trsFullPath);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        string ScheduleDuplication(string destination, VELTEVAN.Warehouse.ConfigService.DuplicationFormat format, System.TimeSpan startTime, System.Nullable<System.TimeSpan> duration, bool taggedContent);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        string ScheduleAuthentication(System.TimeSpan startTime);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        bool IsAuthenticationScheduled();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Warehouse.ConfigService.WarehouseErrorDetail))]
        void RemoveScheduledAuthentication();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WarehouseComponent", Namespace="raldaro.com")]
    public enum WarehouseComponent : byte {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContentUpdater = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContentFinder = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogsheetUpdater = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogsheetFinder = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Configuration = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataBase = 255,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReplicatorStorageObject", Namespace="raldaro.com")]
    public enum ReplicatorStorageObject : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE01 = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE02 = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE03 = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE04 = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE05 = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE06 = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE07 = 64,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE08 = 128,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE09 = 256,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE10 = 512,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE11 = 1024,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE12 = 2048,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE13 = 4096,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE14 = 8192,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE15 = 16384,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE16 = 32768,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE17 = 65536,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE18 = 131072,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE19 = 262144,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORAGE20 = 524288,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReplicatorType", Namespace="raldaro.com")]
    public enum ReplicatorType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VELTEVAN5 = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VELTEVAN3 = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VELTEVAN2 = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VELTEVANTouch = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RD1 = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RD2 = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warehouse = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReplicationServer = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReporterServer = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DuplicationFormat", Namespace="raldaro.com")]
    public enum DuplicationFormat : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        trmAudioOnly = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        wmf = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        mp3mono = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        mp3 = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        avi = 4,
    }
}
