using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace VELTEVAN.Warehouse.Interfaces
{
	/// <summary>
	/// A functional interface for the warehouse late-bound services
	/// </summary>
	[ServiceContract( Namespace = "raldaro.com" )]
	public interface IConfiguration
	{

        /// <summary>
        /// Gets the name of the Warehouse.
        /// </summary>
        /// <returns>
        /// The catalogue’s name.
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		string GetName();

        /// <summary>
        /// Sets the name of the Warehouse.
        /// </summary>
        /// <param name="name">The new name for this catalogue.</param>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		void SetName( string name);

        /// <summary>
        /// Adds a folder to this Warehouse.
        /// </summary>
        /// <returns>
        /// None.  If there is a failure, the warehouse sets an error condition which must be detected by the client
        /// </returns>
        /// <param name="folder">New folder to add</param>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		void AddFolder(WarehouseFolder folder);

        /// <summary>
        /// Updates a folder in this Warehouse
        /// </summary>
        /// <param name="folder">The folder to update</param>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		void UpdateFolder(WarehouseFolder folder);

        /// <summary>
        /// Deletes a Warehouse folder
        /// </summary>
        /// <returns>
        /// A value indicating the result of the deletion
        /// </returns>
        /// <param name="path">The folder to remove</param>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		bool DeleteFolder(string path);

        /// <summary>
        /// Retrieves available Warehouse destination folders
        /// </summary>
        /// <returns>
        /// The configured folders
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		List<WarehouseFolder> GetFolders();

        /// <summary>
        /// Retrieves the size of a Warehouse destination folder, in bytes
        /// </summary>
        /// <returns>
        /// The size of the folder content
        /// </returns>
        /// <param name="path">The folder to size up</param>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		Int64 GetFolderSize ( string path );

        /// <summary>
        /// Retrieves the amount of free space on the disk that the selected Warehouse destination folder is on
        /// </summary>
        /// <returns>
        /// Free disk space in bytes
        /// </returns>
        /// <param name="path">The folder to test against</param>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		Int64 GetDiskFreeSpaceForFolder ( string path );

        /// <summary>
        /// Adds a replicator to the list of those managed by this Warehouse
        /// </summary>
        /// <param name="newReplicator">The replicator to add</param>
        [OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		void AddReplicator( Replicator newReplicator );

        /// <summary>
        /// Lists replicators known to this Warehouse
        /// </summary>
        /// <returns>
        /// The replicator objects
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		List<Replicator> GetReplicators();

        /// <summary>
        /// Remove this replicator from the list of those managed by this Warehouse
        /// </summary>
        /// <returns>
        /// None.  If there is a failure, the warehouse sets an error condition which must be detected by the client
        /// </returns>
        /// <param name="replicator">The replicator to remove</param>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		void RemoveReplicator ( Replicator replicator );

        /// <summary>
        /// Gets the server values known about. Each server value represents a replication source.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        List<Replicator> GetReplicatorServers();

        /// <summary>
        /// Adds the server specified to the list of replication servers known by the catalogue
        /// </summary>
        /// <param name="serverName">The specific replication server</param>
        /// <param name="storageMask">The Storage Mask. This is a bitmap object that determines what sources this replication source is interested in.</param>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void AddReplicationServer(string serverName, ReplicatorStorageObject storageMask);

        /// <summary>
        /// Removes the replication server from the list of replication servers.
        /// </summary>
        /// <param name="serverName">Name of the server.</param>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void RemoveReplicationServer(string serverName);

        /// <summary>
        /// Hases the FLS been processed.
        /// </summary>
        /// <param name="processKey">The process key.</param>
        /// <param name="flsFullPath">The FLS full path.</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        bool HasFlsBeenProcessed(string processKey, string flsFullPath);

        /// <summary>
        /// Marks the FLS as processed.
        /// </summary>
        /// <param name="processKey">The process key.</param>
        /// <param name="flsFullPath">The FLS full path.</param>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void MarkFlsAsProcessed(string processKey, string flsFullPath);

        /// <summary>
        /// Queries the database for duplication jobs
        /// </summary>
        /// <param name="processKey">The process key used to retrieve which Duplication tasks the process has already seen.</param>
        /// <param name="from">Start time filter</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        List<DuplicationTask> GetDuplicationTasks(string processKey, DateTime? from);

        /// <summary>
        /// Marks the TRS as processed.
        /// </summary>
        /// <param name="processKey">The process key.</param>
        /// <param name="trsFullPath">The TRS full path.</param>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void DuplicationTaskComplete(string processKey, string trsFullPath);

        /// <summary>
        /// Schedules a future duplication job
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="format"></param>
        /// <param name="startTime">The start time.</param>
        /// <param name="duration">The duration.</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        string ScheduleDuplication(string destination, DuplicationFormat format, TimeSpan startTime, TimeSpan? duration, bool taggedContent = false);

        /// <summary>
        /// Schedules an authentication task
        /// </summary>
        /// <param name="startTime">Time of day to authenticate</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        string ScheduleAuthentication(TimeSpan startTime);

        /// <summary>
        /// Checks if an authentication job is scheduled
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        bool IsAuthenticationScheduled();

        /// <summary>
        /// Removes the scheduled authentication
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void RemoveScheduledAuthentication();
	}

    /// <summary>
    /// Possible formats when exporting an item to a local destination
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    public enum DuplicationFormat
    {
        /// <summary>
        /// Members are serialized by name, so renaming one breaks clients that use the old name.
        /// The Description text is only for display.
        /// </summary>
        [EnumMember]
        [Description("VELTEVAN Media (Audio only)")]
        trmAudioOnly,
        [EnumMember]
        [Description("WMF (WMA or WMV)")]
        wmf,
        [EnumMember]
        [Description("MP3 Mono")]
        mp3mono,
        [EnumMember]
        [Description("MP3 2-channel")]
        mp3,
        [EnumMember]
        [Description("AVI")]
        avi
    }
}
