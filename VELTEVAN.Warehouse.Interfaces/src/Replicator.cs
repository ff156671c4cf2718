using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace VELTEVAN.Warehouse.Interfaces
{
    /// <summary>
    /// Storage object for a replicator
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    [Flags]
    public enum ReplicatorStorageObject
    {
        /// <summary>
        /// The generic storage directory
        /// </summary>
        [EnumMember]
        STORAGE = 0,

        /// <summary>
        /// No object
        /// </summary>
        [EnumMember]
        None = STORAGE,

        /// <summary>
        /// Storage01 Object
        /// </summary>
        [EnumMember]
        STORAGE01 = 1,

        /// <summary>
        /// Storage02 Object
        /// </summary>
        [EnumMember]
        STORAGE02 = 2,

        /// <summary>
        /// Storage03 Object
        /// </summary>
        [EnumMember]
        STORAGE03 = 4,

        /// <summary>
        /// Storage04 Object
        /// </summary>
        [EnumMember]
        STORAGE04 = 8,

        /// <summary>
        /// Storage05 Object
        /// </summary>
        [EnumMember]
        STORAGE05 = 16,

        /// <summary>
        /// Storage06 Object
        /// </summary>
        [EnumMember]
        STORAGE06 = 32,

        /// <summary>
        /// Storage07 Object
        /// </summary>
        [EnumMember]
        STORAGE07 = 64,

        /// <summary>
        /// Storage08 Object
        /// </summary>
        [EnumMember]
        STORAGE08 = 128,

        /// <summary>
        /// Storage09 Object
        /// </summary>
        [EnumMember]
        STORAGE09 = 256,

        /// <summary>
        /// Storage10 Object
        /// </summary>
        [EnumMember]
        STORAGE10 = 512,

        /// <summary>
        /// Storage11 Object
        /// </summary>
        [EnumMember]
        STORAGE11 = 1024,

        /// <summary>
        /// Storage12 Object
        /// </summary>
        [EnumMember]
        STORAGE12 = 2048,

        /// <summary>
        /// Storage13 Object
        /// </summary>
        [EnumMember]
        STORAGE13 = 4096,

        /// <summary>
        /// Storage14 Object
        /// </summary>
        [EnumMember]
        STORAGE14 = 8192,

        /// <summary>
        /// Storage15 Object
        /// </summary>
        [EnumMember]
        STORAGE15 = 16384,

        /// <summary>
        /// Storage16 Object
        /// </summary>
        [EnumMember]
        STORAGE16 = 32768,

        /// <summary>
        /// Storage17 Object
        /// </summary>
        [EnumMember]
        STORAGE17 = 65536,

        /// <summary>
        /// Storage18 Object
        /// </summary>
        [EnumMember]
        STORAGE18 = 131072,

        /// <summary>
        /// Storage19 Object
        /// </summary>
        [EnumMember]
        STORAGE19 = 262144,

        /// <summary>
        /// Storage20 Object
        /// </summary>
        [EnumMember]
        STORAGE20 = 524288
    }

    /// <summary>
    /// Type of replicator this object describes
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    public enum ReplicatorType
    {
        /// <summary>
        /// Replication client is not known
        /// </summary>
        [EnumMember]
        [Description("unknown")]
        Unknown = 0,

        /// <summary>
        /// We are looking at a 5.X catalogue
        /// </summary>
        [EnumMember]
        [Description("Reporter 5.X/6.X/7.X")]
        VELTEVAN5 = 1,

        /// <summary>
        /// Replication client is a 3.X client 
        /// </summary>
        [EnumMember]
        [Description("Reporter 3.X")]
        VELTEVAN3 = 2,

        /// <summary>
        /// Replication client is a 2.x client 
        /// </summary>
        [EnumMember]
        [Description("Reporter 2.X")]
        VELTEVAN2 = 3,

        /// <summary>
        /// Replication client is a VELTEVANTouch client 
        /// </summary>
        [EnumMember]
        [Description("VELTEVAN Touch")]
        VELTEVANTouch = 4,

        /// <summary>
        /// Replication client is a RD1 client
        /// </summary>
        [EnumMember]
        [Description("ReporterDeck")]
        RD1 = 5,

        /// <summary>
        /// Replication client is a RD2 client
        /// </summary>
        [EnumMember]
        [Description("ReporterDeck 2")]
        RD2 = 6,

        /// <summary>
        /// Replication client is a Warehouse client
        /// </summary>
        [EnumMember]
        [Description("Warehouse")]
        Warehouse = 7,

        /// <summary>
        /// Replication client is a Replication Server
        /// </summary>
        [EnumMember]
        [Description("Replication Server")]
        ReplicationServer = 8,

        /// <summary>
        /// Replication client is a Reporter Server
        /// </summary>
        [EnumMember]
        [Description("Reporter Server")]
        ReporterServer = 9
    }

	/// <summary>
	/// This object represents a Reporter 5 or Touch client that uses replication
	/// </summary>
	[DataContract(Namespace = "raldaro.com")]
    public class Replicator : IExtensibleDataObject
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="Replicator" /> class.
        /// </summary>
        public Replicator(string address, ReplicatorStorageObject storageObject, ReplicatorType replicatorType)
        {
            // The constructor stores all three values without checking them. StorageObject may
            // combine several flags, because the enum is marked [Flags].
            ServerAddress = address;
            // Each STORAGExx value is a single bit, from 1 up to 524288 (that is, 2^19), so 20
            // folders fit in one int. For example, STORAGE01 | STORAGE03 equals 5. STORAGE and
            // None are both 0, meaning no bits are set.
            StorageObject = storageObject;
            // Type is serialized by its member name. A value with no EnumMember, such as a number
            // outside 0 to 9, fails to serialize.
            Type = replicatorType;
        }

        /// <summary>
        /// Specific address of this station
        /// </summary>
        /// <value>The server address.</value>
        [DataMember]
        public string ServerAddress { get; set; }

        /// <summary>
        /// The storage object that is this replicator is asssigned to
        /// </summary>
        /// <value>The storage object.</value>
        [DataMember]
        public ReplicatorStorageObject StorageObject { get; set; }

        /// <summary>
        /// Replicator type to result in the correct guid for the database
        /// </summary>
        /// <value>The type.</value>
        [DataMember]
        public ReplicatorType Type { get; set; }

        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        /// <value>The extension data.</value>
        public virtual ExtensionDataObject ExtensionData { get; set; }
    }
}
