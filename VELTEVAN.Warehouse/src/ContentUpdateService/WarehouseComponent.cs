using System.Configuration;
using System.ServiceModel;
using NLog;
using System.Runtime.Serialization;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Warehouse.ContentUpdateService
{
    /// <summary>
    /// The various components of the Warehouse that we could want to connect to
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "raldaro.com", Name = ("WarehouseComponent"))]
    public enum WarehouseComponent : byte
    {
        [EnumMember]
        ContentUpdater = 0,
        [EnumMember]
        ContentFinder = 1,
        [EnumMember]
        LogsheetUpdater = 2,
        [EnumMember]
        LogsheetFinder = 3,
        [EnumMember]
        Configuration = 4,        
        [EnumMember]
        DataBase = 255
    }

}
