using System;
using System.Runtime.Serialization;

namespace VELTEVAN.Warehouse.Interfaces
{
    /// <summary>
    /// Details command-line accessible duplication jobs targetted at a Warehouse folder
    /// </summary>
    [DataContract( Namespace = "raldaro.com" )]
    public class DuplicationTask : IExtensibleDataObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DuplicationTask" /> class.
        /// </summary>
        /// <param name="trsPath">The TRS path.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="folder">The folder.</param>
        public DuplicationTask( string trsPath, DateTime startTime, WarehouseFolder folder )
        {
            // TrsPath is the key that DuplicationTaskComplete later uses to mark this task as
            // done.
            TrsPath   = trsPath;
            // StartTime is stored exactly as passed. It is not converted to UTC here, so the
            // caller has to supply a UTC value.
            StartTime = startTime;
            // The folder is held by reference. Changing it after construction changes this task's
            // target.
            Folder    = folder;
        }

        /// <summary>
        /// The path to the .trs file that describes the duplication job
        /// </summary>
        /// <value>The TRS path.</value>
        [DataMember]
        public string TrsPath { get; set; }

        /// <summary>
        /// The folder that receives the output of this job
        /// </summary>
        /// <value>The folder.</value>
        [DataMember]
        public WarehouseFolder Folder { get; set; }

        /// <summary>
        /// The (UTC) time that this job should be started
        /// </summary>
        /// <value>The start time.</value>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        /// <value>The extension data.</value>
        public virtual ExtensionDataObject ExtensionData { get; set; }
    }
}
