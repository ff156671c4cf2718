using System;
using System.Runtime.Serialization;

namespace VELTEVAN.Warehouse.Interfaces
{
    /// <summary>
    /// Sealed state of a media session
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    public enum SealedState
    {
        /// <summary>
        /// The session is still active
        /// </summary>
        [EnumMember]
        Unsealed = 0,

        /// <summary>
        /// The session has been padded - ie the file is still growing
        /// </summary>
        [EnumMember]
        Partial = 1,

        /// <summary>
        /// The FLS representation is finished
        /// </summary>
        [EnumMember]
        Sealed = 2
    }

    /// <summary>
    /// The structure represents an item that has had its metadata catalogued by the warehouse system
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    public class CatalogueItem : IExtensibleDataObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogueItem" /> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="label">The label.</param>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <param name="sealedState">State of the sealed.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <param name="typeDescription">The type description.</param>
        /// <param name="size">The size.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="storageFolder">The storage folder.</param>
        public CatalogueItem(string filePath, string label, DateTime start, DateTime end, SealedState sealedState, string contentType, string typeDescription, long size, long duration, WarehouseFolder storageFolder)
        {
            // The constructor stores all values without checking them. Nothing here makes sure
            // Start is not after End, or that Size and Duration are non-negative.
            FilePath = filePath;
            Label = label;
            Start = start;
            End = end;
            // Unsealed means the session is active, Partial means the file is still growing, and
            // Sealed means it is finished. Size and Duration may therefore still change until the
            // item is Sealed.
            SealedState = sealedState;
            ContentType = contentType;
            TypeDescription = typeDescription;
            Size = size;
            Duration = duration;
            // The folder is held by reference, and its Password travels with the item when it is
            // serialized.
            StorageFolder = storageFolder;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogueItem" /> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="label">The label.</param>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <param name="sealedState">State of the sealed.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <param name="typeDescription">The type description.</param>
        /// <param name="size">The size.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="storageFolder">The storage folder.</param>
        /// <param name="sessionID">The session ID.</param>
        public CatalogueItem(string filePath, string label, DateTime start, DateTime end, SealedState sealedState, string contentType, string typeDescription, long size, long duration, WarehouseFolder storageFolder, Guid sessionID)
            : this(filePath, label, start, end, sealedState, contentType, typeDescription, size, duration, storageFolder)
        {
            // SessionID has a private setter, so only this constructor or deserialization can set
            // it. The shorter constructor leaves it as Guid.Empty.
            SessionID = sessionID;
        }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>The file path.</value>
        [DataMember]
        public string FilePath { get; set; }
        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>The label.</value>
        [DataMember]
        public string Label { get; set; }
        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        /// <value>The start.</value>
        [DataMember]
        public DateTime Start { get; set; }
        /// <summary>
        /// Gets or sets the end.
        /// </summary>
        /// <value>The end.</value>
        [DataMember]
        public DateTime End { get; set; }
        /// <summary>
        /// Gets or sets the state of the sealed.
        /// </summary>
        /// <value>The state of the sealed.</value>
        [DataMember]
        public SealedState SealedState { get; set; }
        /// <summary>
        /// Gets or sets the type of the content that this file has been encoded with.
        /// </summary>
        /// <value>The type of the content.</value>
        [DataMember]
        public string ContentType { get; set; }
        /// <summary>
        /// Gets or sets the type description.
        /// </summary>
        /// <value>The type description.</value>
        [DataMember]
        public string TypeDescription { get; set; }
        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        [DataMember]
        public long Size { get; set; }
        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>The duration.</value>
        [DataMember]
        public long Duration { get; set; }
        /// <summary>
        /// Gets or sets the storage folder.
        /// </summary>
        /// <value>The storage folder.</value>
        [DataMember]
        public WarehouseFolder StorageFolder { get; set; }
        /// <summary>
        /// Gets the session ID
        /// </summary>
        /// <value>The session ID.</value>
        [DataMember]
        public Guid SessionID { get; private set; }

        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        /// <value>The extension data.</value>
        public virtual ExtensionDataObject ExtensionData { get; set; }
    }
}
