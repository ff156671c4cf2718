// Stand-in for the warehouse server (not in the repository): a small WCF service on this
// machine that implements the contracts of 015 that the bridge (022) and the search folders
// (008) call. The update services keep a catalogue of items and files in memory; the
// configuration service answers the name and folders the service was started with.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using VELTEVAN.Warehouse.Interfaces;

namespace VELTEVAN.Stubs.WarehouseService
{
    /// <summary>
    /// What the warehouse holds: its name, its folders and its catalogue, keyed by file path.
    /// </summary>
    public class Warehouse
    {
        public string Name;
        public readonly List<WarehouseFolder> Folders = new List<WarehouseFolder>();
        /// <summary>
        /// Held only in memory, so it starts empty on every run; both update services write to this
        /// same catalogue.
        /// </summary>
        public readonly Dictionary<string, CatalogueItem> Catalogue =
            new Dictionary<string, CatalogueItem>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The content updater and logsheet updater services; one instance per endpoint.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class UpdateService : IWarehouseUpdate
    {
        private readonly Warehouse m_warehouse;
        private readonly WarehouseComponent m_component;

        public UpdateService(Warehouse warehouse, WarehouseComponent component)
        {
            m_warehouse = warehouse;
            m_component = component;
        }

        public void UpdateItem(CatalogueItem item)
        {
            if (item == null || string.IsNullOrEmpty(item.FilePath))
            {
                throw Fault(DatabaseErrors.InvalidSessionError, "Invalid session when adding new session to database");
            }
            m_warehouse.Catalogue[item.FilePath] = item;
            Console.WriteLine("{0}: updated {1} ({2}, {3:u} - {4:u}, {5} bytes, {6} ms, {7}); {8} items",
                m_component, item.FilePath, item.Label, item.Start, item.End, item.Size, item.Duration, item.SealedState, m_warehouse.Catalogue.Count);
        }

        public void DeleteItem(string id)
        {
            if (id == null || !m_warehouse.Catalogue.Remove(id))
            {
                throw Fault(DatabaseErrors.DeleteError, string.Format("{0} is not in the catalogue", id));
            }
            Console.WriteLine("{0}: deleted {1}; {2} items", m_component, id, m_warehouse.Catalogue.Count);
        }

        public void UpdateFile(string filePath)
        {
            FileInfo file = new FileInfo(filePath ?? string.Empty);
            if (!file.Exists)
            {
                throw Fault(DatabaseErrors.InvalidSessionError, string.Format("{0} does not exist", filePath));
            }
            DateTime end = file.LastWriteTimeUtc;
            // Uses the file's creation time, but the last write time instead when creation is
            // later, so the duration is never negative.
            DateTime start = file.CreationTimeUtc < end ? file.CreationTimeUtc : end;
            // The first folder whose path is a prefix of the file's full path; null when no folder
            // matches.
            WarehouseFolder folder = m_warehouse.Folders.Find(f => file.FullName.StartsWith(f.Path, StringComparison.OrdinalIgnoreCase));
            m_warehouse.Catalogue[filePath] = new CatalogueItem(filePath, Path.GetFileNameWithoutExtension(filePath), start, end,
                SealedState.Sealed, file.Extension, file.Extension, file.Length, (long)(end - start).TotalMilliseconds, folder);
            Console.WriteLine("{0}: catalogued {1} ({2} bytes); {3} items", m_component, filePath, file.Length, m_warehouse.Catalogue.Count);
        }

        private FaultException<WarehouseErrorDetail> Fault(DatabaseErrors error, string message)
        {
            WarehouseErrorDetail detail = new WarehouseErrorDetail(m_component, (byte)error, message);
            Console.WriteLine("{0}: fault 0x{1:X}: {2}", m_component, detail.ErrorCode, message);
            return new FaultException<WarehouseErrorDetail>(detail, message);
        }
    }

    /// <summary>
    /// The configuration service: the name and folders given at start.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ConfigurationService : IConfiguration
    {
        private readonly Warehouse m_warehouse;

        public ConfigurationService(Warehouse warehouse)
        {
            m_warehouse = warehouse;
        }

        public virtual string GetName()
        {
            return m_warehouse.Name;
        }

        public virtual List<WarehouseFolder> GetFolders()
        {
            return m_warehouse.Folders;
        }

        // Nothing calls the rest of the configuration contract.
        public void SetName(string name) { throw new NotSupportedException(); }
        public void AddFolder(WarehouseFolder folder) { throw new NotSupportedException(); }
        public void UpdateFolder(WarehouseFolder folder) { throw new NotSupportedException(); }
        public bool DeleteFolder(string path) { throw new NotSupportedException(); }
        public long GetFolderSize(string path) { throw new NotSupportedException(); }
        public long GetDiskFreeSpaceForFolder(string path) { throw new NotSupportedException(); }
        public void AddReplicator(Replicator newReplicator) { throw new NotSupportedException(); }
        public List<Replicator> GetReplicators() { throw new NotSupportedException(); }
        public void RemoveReplicator(Replicator replicator) { throw new NotSupportedException(); }
        public List<Replicator> GetReplicatorServers() { throw new NotSupportedException(); }
        public void AddReplicationServer(string serverName, ReplicatorStorageObject storageMask) { throw new NotSupportedException(); }
        public void RemoveReplicationServer(string serverName) { throw new NotSupportedException(); }
        public bool HasFlsBeenProcessed(string processKey, string flsFullPath) { throw new NotSupportedException(); }
        public void MarkFlsAsProcessed(string processKey, string flsFullPath) { throw new NotSupportedException(); }
        public List<DuplicationTask> GetDuplicationTasks(string processKey, DateTime? from) { throw new NotSupportedException(); }
        public void DuplicationTaskComplete(string processKey, string trsFullPath) { throw new NotSupportedException(); }
        public string ScheduleDuplication(string destination, DuplicationFormat format, TimeSpan startTime, TimeSpan? duration, bool taggedContent) { throw new NotSupportedException(); }
        public string ScheduleAuthentication(TimeSpan startTime) { throw new NotSupportedException(); }
        public bool IsAuthenticationScheduled() { throw new NotSupportedException(); }
        public void RemoveScheduledAuthentication() { throw new NotSupportedException(); }
    }
}
