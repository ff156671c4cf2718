/*
 * Names the warehouse parts a message can refer to, stored in a single byte.
 */
namespace VELTEVAN.MeldaLix.SearchFolders.ConfigService
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [DataContract(Name="WarehouseComponent", Namespace="raldaro.com"), GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum WarehouseComponent : byte
    {
        [EnumMember]
        Configuration = 4,
        [EnumMember]
        ContentFinder = 1,
        [EnumMember]
        ContentUpdater = 0,
        [EnumMember]
        DataBase = 0xff,
        [EnumMember]
        LogsheetFinder = 3,
        [EnumMember]
        LogsheetUpdater = 2
    }
}
