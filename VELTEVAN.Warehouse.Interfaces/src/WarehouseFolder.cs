using System;
using System.Runtime.Serialization;

namespace VELTEVAN.Warehouse.Interfaces
{

	/// <summary>
	/// Object that represents a storage folder in a Warehouse catalogue
	/// </summary>
	[DataContract(Namespace = "raldaro.com")]
	public class WarehouseFolder : IExtensibleDataObject
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="WarehouseFolder" /> class.
        /// </summary>
        /// <param name="displayName">Display name of the folder.</param>
        /// <param name="path">The folder path.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        public WarehouseFolder ( string displayName, string path, string userName, string password )
		{
			// The constructor does not check any argument, so null values are stored as they are.
			DisplayName = displayName;
			// Path is what DeleteFolder, GetFolderSize and GetDiskFreeSpaceForFolder take to
			// identify a folder.
			Path        = path;
			UserName    = userName;
			// The password is a DataMember, so it is serialized and sent together with the rest of
			// the folder.
			Password    = password;
		}

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        [DataMember] 
		public string DisplayName { get; set; }
        /// <summary>
        /// This warehouse folder's path
        /// </summary>
        /// <value>The path.</value>
        [DataMember]
        public string Path { get; set; }
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the folder ID.
        /// </summary>
        /// <value>The folder ID.</value>
        public Guid FolderID { get; set; }

        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        /// <value>The extension data.</value>
        public virtual ExtensionDataObject ExtensionData { get; set; }
	}
}
