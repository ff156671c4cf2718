using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using VELTEVAN.Warehouse.Interfaces;

namespace VELTEVAN.Warehouse.Interfaces
{
	/// <summary>
	/// Enum for possible errors with the database
	/// </summary>
	[DataContract(Namespace = "raldaro.com")]
	public enum DatabaseErrors : byte
	{
		/// <summary>
		/// Problem connecting to the database
		/// </summary>
		[EnumMember]
		DatabaseConnectionError = 1,
		/// <summary>
		/// Could not check if session exists
		/// </summary>
		[EnumMember]
		SessionCheckError,
		/// <summary>
		/// Could not udpate session history because date time was invalid
		/// </summary>
		[EnumMember]
		SesssionUpdateError,
		/// <summary>
		/// Could not search the database
		/// </summary>
		[EnumMember]
		SearchBrowseError,
		/// <summary>
		/// Could not match session to existing one in the database
		/// </summary>
		[EnumMember]
		SessionMatchError,
		/// <summary>
		/// Could not retrieve sessions from the database
		/// </summary>
		[EnumMember]
		SessionRetrieveError,
		/// <summary>
		/// Error getting all sessions from the database
		/// </summary>
		[EnumMember]
		SessionListError,
		/// <summary>
		/// Can't narrow result
		/// </summary>
		[EnumMember]
		NarrowResultsError,
		/// <summary>
		/// Couldnt't delete session from the database
		/// </summary>
		[EnumMember]
		DeleteError,
		/// <summary>
		/// Could not retrieve the list of folders from the database
		/// </summary>
		[EnumMember]
		FoldersRetrieveError,
		/// <summary>
		/// Could not add new folder from the database
		/// </summary>
		[EnumMember]
		FolderAddError,
		/// <summary>
		/// Could not remove folder from the database
		/// </summary>
		[EnumMember]
		FolderDeleteError,
		/// <summary>
		/// Could not retrieve replicators from the database
		/// </summary>
		[EnumMember]
		ReplicatorConfigRetrieveError,
		/// <summary>
		/// Could not add new replicator to database
		/// </summary>
		[EnumMember]
		ReplicatorAddError,
		/// <summary>
		/// Could not match folder to existing one in the database
		/// </summary>
		[EnumMember]
		MatchingFolderRetrieveError,
		/// <summary>
		/// Folder being configured already exists in the database
		/// </summary>
		[EnumMember]
		FolderNotUniqueError,
		/// <summary>
		/// Could not remove existing replicator from the database
		/// </summary>
		[EnumMember]
		ReplicatorRemoveError,
		/// <summary>
		/// Could not retrieve the catalogue name.
		/// </summary>
		[EnumMember]
		NameRetrieveError,
		/// <summary>
		/// Could not update the catalogue name.
		/// </summary>
		[EnumMember]
		NameUpdateError,
		/// <summary>
		/// Could not update the folder.
		/// </summary>
		[EnumMember]
		FolderUpdateError,
		/// <summary>
		/// Could not perform a required sum operation in the database.
		/// </summary>
		[EnumMember]
		FolderSumError,
		/// <summary>
		/// Could not retrieve replication servers from the database.
		/// </summary>
		[EnumMember]
		ReplicationServerListRetrieveError,
		/// <summary>
		/// Could not add a new replication server to the database.
		/// </summary>
		[EnumMember]
		ReplicationServerAddError,
		/// <summary>
		/// Could not remove a replication server to the database.
		/// </summary>
		[EnumMember]
		ReplicationServerRemoveError,
		/// <summary>
		/// Could not get the list of .fls files that have been processed
		/// </summary>
		[EnumMember]
		FlsProcessedRetrieveError,
		/// <summary>
		/// Could not add a new .fls file to process
		/// </summary>
		[EnumMember]
		FlsProcessedAddError,
		/// <summary>
		/// Could not get the list of .trs files that have been processed
		/// </summary>
		[EnumMember]
		DuplicationTaskRetrieveError,
		/// <summary>
		/// Could not add a new .trs file to process
		/// </summary>
		[EnumMember]
		DuplicationTaskAddError,
		/// <summary>
		/// Invalid session when adding new session to database
		/// </summary>
		[EnumMember]
		InvalidSessionError,
        /// <summary>
        /// The folder chosen is invalid when placing a session into it
        /// </summary>
        [EnumMember]
        InvalidFolderError,
        /// <summary>
        /// The folder name is not unique
        /// </summary>
        [EnumMember]
        FolderNameNotUniqueError
	}
}
