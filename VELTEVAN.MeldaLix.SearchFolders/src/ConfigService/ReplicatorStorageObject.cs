/*
 * Lists the storage slots a replicator can use, numbered STORAGE = 0 through STORAGE20 = 20.
 */
namespace VELTEVAN.MeldaLix.SearchFolders.ConfigService
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    /// <summary>
    /// With DataContract and EnumMember, the member name goes on the wire rather than the number,
    /// so renaming a member breaks compatibility with the service.
    /// </summary>
    [DataContract(Name="ReplicatorStorageObject", Namespace="raldaro.com"), GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum ReplicatorStorageObject
    {
        /// <summary>
        /// A value outside 0 to 20 has no EnumMember and cannot be serialized, so a cast integer
        /// such as 21 fails when it is sent.
        /// </summary>
        [EnumMember]
        STORAGE = 0,
        [EnumMember]
        STORAGE01 = 1,
        [EnumMember]
        STORAGE02 = 2,
        [EnumMember]
        STORAGE03 = 3,
        [EnumMember]
        STORAGE04 = 4,
        [EnumMember]
        STORAGE05 = 5,
        [EnumMember]
        STORAGE06 = 6,
        [EnumMember]
        STORAGE07 = 7,
        [EnumMember]
        STORAGE08 = 8,
        [EnumMember]
        STORAGE09 = 9,
        [EnumMember]
        STORAGE10 = 10,
        [EnumMember]
        STORAGE11 = 11,
        [EnumMember]
        STORAGE12 = 12,
        [EnumMember]
        STORAGE13 = 13,
        [EnumMember]
        STORAGE14 = 14,
        [EnumMember]
        STORAGE15 = 15,
        [EnumMember]
        STORAGE16 = 16,
        [EnumMember]
        STORAGE17 = 17,
        [EnumMember]
        STORAGE18 = 18,
        [EnumMember]
        STORAGE19 = 19,
        [EnumMember]
        STORAGE20 = 20
    }
}
