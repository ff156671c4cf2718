/*
 * Builds a content file from a path on disk, filling its label, times and properties once in the
 * constructor and handing them out through read-only members. Every loading, saving, moving and
 * modified-state member throws NotSupportedException.
 */
using System;
using System.IO;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix;

namespace VELTEVAN.Examples.WarehouseExample
{
    /// <summary>
    /// The content file of a recording as the recording program hands it to the bridge: its label,
    /// times and properties, read from the file.
    /// </summary>
    internal class RecordingFile : ITREContentFile
    {
        private readonly PropertyCollection m_properties = new PropertyCollection();

        public RecordingFile(string path)
        {
            FileInfo file = new FileInfo(path);
            Label = Path.GetFileNameWithoutExtension(path);
            // The times are file times: counts of 100-nanosecond ticks since 1601 UTC.
            EndTime = file.LastWriteTimeUtc.ToFileTimeUtc();
            // Math.Min keeps StartTime no later than EndTime, for example for a copied file whose
            // creation time is later than its last write.
            StartTime = Math.Min(file.CreationTimeUtc.ToFileTimeUtc(), EndTime);
            // For a missing path, FileInfo reports both times as 1601, so both times become 0 and
            // the size property is left unset.
            if (file.Exists)
            {
                m_properties.SetProperty("size", file.Length);
            }
            // Set whether or not the file exists.
            m_properties.SetProperty("typedescription", "VELTEVAN Recording");
        }

        public ITREPropertyCollection Properties { get { return m_properties; } }
        public string ContentType { get { return "audio/trm"; } }
        public string Label { get; private set; }
        public long StartTime { get; private set; }
        public long EndTime { get; private set; }

        // The bridge reads the content file only.
        public void LoadFile(ITRERepositoryFile repositoryFile) { throw new NotSupportedException(); }
        public bool IsModified() { throw new NotSupportedException(); }
        public void Save() { throw new NotSupportedException(); }
        public ITREContentFile SaveTo(TRERepositoryDirector pFolder) { throw new NotSupportedException(); }
        public bool CanSaveRange() { throw new NotSupportedException(); }
        public ITREContentFile SaveRangeTo(TRERepositoryDirector pFolder, object start, object end) { throw new NotSupportedException(); }
        public ITREContentFile MoveTo(TRERepositoryDirector pFolder) { throw new NotSupportedException(); }
        public ITREContentFile MoveRangeTo(TRERepositoryDirector pFolder, object start, object end) { throw new NotSupportedException(); }
    }
}
