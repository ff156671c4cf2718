using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace VELTEVAN.Warehouse.ContentUpdateService
{
    /// <summary>
    /// The warehouse server's update service, as the bridge calls it
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "raldaro.com", ConfigurationName = "ContentUpdateService.IWarehouseUpdate")]
    public interface IWarehouseUpdate
    {
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void UpdateItem(CatalogueItem item);

        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void DeleteItem(string id);

        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void UpdateFile(string filePath);
    }

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class WarehouseUpdateClient : ClientBase<IWarehouseUpdate>, IWarehouseUpdate
    {
        public WarehouseUpdateClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public void UpdateItem(CatalogueItem item)
        {
            base.Channel.UpdateItem(item);
        }

        public void DeleteItem(string id)
        {
            base.Channel.DeleteItem(id);
        }

        public void UpdateFile(string filePath)
        {
            base.Channel.UpdateFile(filePath);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "raldaro.com", Name = ("SealedState"))]
    public enum SealedState
    {
        [EnumMember]
        Unsealed = 0,
        [EnumMember]
        Partial = 1,
        [EnumMember]
        Sealed = 2
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "raldaro.com", Name = ("CatalogueItem"))]
    public partial class CatalogueItem : IExtensibleDataObject
    {
        [DataMember]
        public string FilePath { get; set; }
        [DataMember]
        public string Label { get; set; }
        [DataMember]
        public DateTime Start { get; set; }
        [DataMember]
        public DateTime End { get; set; }
        [DataMember]
        public SealedState SealedState { get; set; }
        [DataMember]
        public string ContentType { get; set; }
        [DataMember]
        public string TypeDescription { get; set; }
        [DataMember]
        public long Size { get; set; }
        [DataMember]
        public long Duration { get; set; }
        [DataMember]
        public WarehouseFolder StorageFolder { get; set; }
        [DataMember]
        public Guid SessionID { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "raldaro.com", Name = ("WarehouseFolder"))]
    public partial class WarehouseFolder : IExtensibleDataObject
    {
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public string Path { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "raldaro.com", Name = ("WarehouseErrorDetail"))]
    public partial class WarehouseErrorDetail : IExtensibleDataObject
    {
        [DataMember]
        public WarehouseComponent Component { get; set; }
        [DataMember]
        public byte ErrorNumber { get; set; }
        [DataMember]
        public int ErrorCode { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
        [DataMember]
        public string ExceptionDetail { get; set; }
        [DataMember]
        public string CallStack { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
