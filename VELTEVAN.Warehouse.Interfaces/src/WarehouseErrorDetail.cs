using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using NLog;
using VELTEVAN.Error;

namespace VELTEVAN.Warehouse.Interfaces
{
	/// <summary>
	/// Component of the warehouse that produced an error
	/// </summary>
	[DataContract(Namespace = "raldaro.com")]
	public enum WarehouseComponent : byte
	{
		/// <summary>
		/// The content updater
		/// </summary>
		[EnumMember]
		ContentUpdater = 0,
		/// <summary>
		/// The content finder
		/// </summary>
		[EnumMember]
		ContentFinder = 1,
		/// <summary>
		/// The logsheet updater
		/// </summary>
		[EnumMember]
		LogsheetUpdater = 2,
		/// <summary>
		/// The logsheet finder
		/// </summary>
		[EnumMember]
		LogsheetFinder = 3,
		/// <summary>
		/// The configuration service
		/// </summary>
		[EnumMember]
		Configuration = 4,
		/// <summary>
		/// The database
		/// </summary>
		[EnumMember]
		DataBase = 255
	}

	/// <summary>
	/// Enum for possible errors with the configuration service
	/// </summary>

	[DataContract(Namespace = "raldaro.com")]
	public enum ConfigServiceErrors : byte
	{
		/// <summary>
		/// Could not add new folder to catalogue
		/// </summary>
		[EnumMember]
		AddFolderGeneralError = 1,
		/// <summary>
		/// Could not delete a folder from the catalogue
		/// </summary>
		[EnumMember]
		DeleteFolderGeneralError,
		/// <summary>
		/// Could not retrieve folders from the catalogue
		/// </summary>
		[EnumMember]
		GetFoldersGeneralError,
		/// <summary>
		/// Could not retrieve folder paths from the catalogue
		/// </summary>
		[EnumMember]
		GetAllFolderPathsGeneralError,
		/// <summary>
		/// Could not retrieve replicators stored in the catalogue
		/// </summary>
		[EnumMember]
		GetReplicatorsGeneralError,
		/// <summary>
		/// Could not retrieve the name of the catalogue from the database
		/// </summary>
		[EnumMember]
		GetNameGeneralError,
		/// <summary>
		/// Could not add a replicator to the database
		/// </summary>
		[EnumMember]
		AddReplicatorGeneralError,
		/// <summary>
		/// Could not set the name of the catalogue
		/// </summary>
		[EnumMember]
		SetNameGeneralError,
		/// <summary>
		/// An error occurred updating one of the folders in the catalogue
		/// </summary>
		[EnumMember]
		UpdateFolderGeneralError,
		/// <summary>
		/// Could not retrieve replication servers for the currently replicating Warehouse server
		/// </summary>
		[EnumMember]
		GetReplicatorServersGeneralError,
		/// <summary>
		/// Could not add replication server
		/// </summary>
		[EnumMember]
		AddReplicationServerGeneralError,
		/// <summary>
		/// Could not remove a chosen replication server
		/// </summary>
		[EnumMember]
		RemoveReplicationServerGeneralError,
		/// <summary>
		/// There was an error attempting to retrieve the size of a particular folder
		/// </summary>
		[EnumMember]
		GetFolderSizeGeneralError,
		/// <summary>
		/// There was an error attempting to retrieve the amount of space left on a disk
		/// </summary>
		[EnumMember]
		GetDiskFreeSpaceGeneralError,
		/// <summary>
		/// Could not retrieve info on if an .fls file has been processed
		/// </summary>
		[EnumMember]
		HasFlsBeenProcessedGeneralError,
		/// <summary>
		/// Could not mark .fls file as having been processed
		/// </summary>
		[EnumMember]
		MarkFlsAsProcessedGeneralError,
		/// <summary>
		/// Could not retrieve info on duplication tasks
		/// </summary>
		[EnumMember]
		GetDuplicationTasksGeneralError,
		/// <summary>
		/// Could not mark .trs file as having been processed
		/// </summary>
		[EnumMember]
		DuplicationTaskCompleteGeneralError,
        /// <summary>
        /// Failed to add a new scheduled duplication task
        /// </summary>
        [EnumMember]
        ScheduleDuplicationGeneralError,
        /// <summary>
        /// Failed to add a new scheduled authentication task
        /// </summary>
        [EnumMember]
        ScheduleAuthenticationGeneralError,
	}

	/// <summary>
	/// Stores error details in WarehouseConfig 
	/// </summary>
	[DataContract( Namespace =  "raldaro.com" )]
    public class WarehouseErrorDetail
	{
		/// <summary>
		/// Service that had the error
		/// </summary>
		[DataMember]
		public WarehouseComponent Component { get; private set; }
		/// <summary>
		/// Byte for error
		/// </summary>
		[DataMember]
		public byte ErrorNumber { get; private set; }

		/// <summary>
		/// Error Code = 0x80DF0000 + [Component(byte) * 256 + ErrorNumber(byte)]  e.g. 0x80DFFF02 DataBase + DatabaseErrors.SessionCheckError
		/// </summary>
		[DataMember]
		public int ErrorCode { get; private set; }

		/// <summary>
		/// Human-readable error description for the user
		/// </summary>
		[DataMember]
		public string ErrorMessage { get; private set; }

		/// <summary>
		/// Exception detail that has an exception
		/// </summary>
		[DataMember]
		public string ExceptionDetail { get; private set; }

		/// <summary>
		/// Stack trace from exception
		/// </summary>
		[DataMember]
		public string CallStack { get; set; }

		/// <summary>
		/// Constructor for warehouse error without an exception
		/// </summary>
		/// <param name="component">component that produced the error</param>
		/// <param name="errorNumber"> enum for error </param>
		/// <param name="errorMessage">the human-readable error</param>
		public WarehouseErrorDetail(WarehouseComponent component, byte errorNumber, string errorMessage)
		{
			// The code is packed as Component * 256 + ErrorNumber. For example, DataBase (255)
			// with SessionCheckError (2) gives 255 * 256 + 2 = 65282, which is 0xFF02.
			// MakeHResult.Error then combines that with the Warehouse facility.
			Component = component;
			// ErrorNumber is a plain byte, so any of the error enums (ConfigServiceErrors,
			// DatabaseErrors) can be passed cast to byte. Only the Component value tells a reader
			// which enum the number belongs to.
			ErrorNumber = errorNumber;
            // error codes are calculated from the 'Component'(a byte) * 256 + the ErrorNumber (also a byte)
			ErrorCode = MakeHResult.Error(FacilityCode.ObviTiaWarehouse, (ushort)(Convert.ToUInt16(component) * 256 + errorNumber) );
			// ErrorMessage is set before any logging happens, because LogError puts it, together
			// with the hex code, into the log line.
			ErrorMessage = errorMessage;
		}
		/// <summary>
		/// Constructor for warehouse error with an exception
		/// </summary>
		/// <param name="service">component that produced the error</param>
		/// <param name="errorNumber"> enum for error </param>
		/// <param name="errorMessage">the human-readable error</param>
		/// <param name="logger"> NLogger </param>
		/// <param name="ex"> The exception </param>
		public WarehouseErrorDetail(WarehouseComponent service, byte errorNumber, string errorMessage, Logger logger, System.Exception ex)
			: this(service, errorNumber, errorMessage)
		{
			// If no logger is given, the exception is dropped as well: ExceptionDetail and
			// CallStack stay null, because they are only filled inside LogError.
			if (logger != null)
			{
				// This call runs after the chained constructor, so ErrorCode and ErrorMessage
				// already hold their final values when they are logged.
				LogError(logger, ex);
			}
		}
		/// <summary>
		/// Logs the message as "message (0xCODE)". When an exception is present, it also copies the
		/// exception's text and stack trace onto the detail, so they travel to the client inside
		/// the fault.
		/// </summary>
		private void LogError(Logger logger, System.Exception ex)
		{
			// With a null exception, only the message is logged and both exception fields are left
			// unset.
			if (ex != null)
			{
				// ToString("X") prints the code as hex with no leading zeros and no 0x prefix,
				// which is why the format string adds "0x" itself.
				logger.ErrorException(string.Format("{0} (0x{1})", ErrorMessage, ErrorCode.ToString("X")), ex);
				// ex.ToString() already includes the message, the inner exceptions and the stack
				// trace. CallStack holds only the outer exception's stack.
				this.ExceptionDetail = ex.ToString();
				// StackTrace is null if the exception was created but never thrown.
				this.CallStack = ex.StackTrace; 
				
			}
			else
			{
				logger.Error( string.Format("{0} (0x{1})", ErrorMessage, ErrorCode.ToString("X")));
				
			}
		}

	}
}
