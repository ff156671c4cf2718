// Stand-in for the content files that the outside MeldaLix COM servers hand out (not in the
// repository): one recording of a local folder, known by its file name
// "<label>_<yyyyMMdd-HHmmss start>_<yyyyMMdd-HHmmss end>.<extension>", e.g.
// "Court 1_20261213-101500_20261213-103000.wav" (local times). Audio: wav, mp3, wma, ogg;
// video: mp4, avi, wmv, mkv; any other extension is its own content type.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix.QueryObjects;

namespace VELTEVAN.MeldaLix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2D6B8E47-0C1A-4F39-9E85-7A3C61D0B4F2")]
    public class RecordingContentFile : ITREContentFile
    {
        private const string TimeFormat = "yyyyMMdd-HHmmss";
        private readonly PropertyCollection m_properties = new PropertyCollection();

        /// <summary>
        /// The recording a file name stands for, or null when the name does not follow the layout.
        /// </summary>
        public static RecordingContentFile FromPath(string path)
        {
            string[] parts = System.IO.Path.GetFileNameWithoutExtension(path).Split('_');
            DateTime start, end;
            if (parts.Length < 3
                || !DateTime.TryParseExact(parts[parts.Length - 2], TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out start)
                || !DateTime.TryParseExact(parts[parts.Length - 1], TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out end))
            {
                return null;
            }
            return new RecordingContentFile(path, string.Join("_", parts, 0, parts.Length - 2), start, end);
        }

        private RecordingContentFile(string path, string label, DateTime start, DateTime end)
        {
            string extension = System.IO.Path.GetExtension(path).TrimStart('.').ToLowerInvariant();
            Path = path;
            Label = label;
            Start = start;
            End = end;
            Extension = extension;
            ContentType = Array.IndexOf(new[] { "wav", "mp3", "wma", "ogg" }, extension) >= 0 ? "audio"
                : Array.IndexOf(new[] { "mp4", "avi", "wmv", "mkv" }, extension) >= 0 ? "video" : extension;
            m_properties.SetProperty("Path", path);
            m_properties.SetProperty("Label", label);
            m_properties.SetProperty("Start", start);
            m_properties.SetProperty("End", end);
            m_properties.SetProperty("ContentType", ContentType);
        }

        public string Path { get; private set; }
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
        public string Extension { get; private set; }

        public ITREPropertyCollection Properties { get { return m_properties; } }
        public string ContentType { get; private set; }
        public string Label { get; private set; }

        /// <summary>FILETIME (UTC), as the player compares them.</summary>
        public long StartTime { get { return Start.ToFileTimeUtc(); } }
        public long EndTime { get { return End.ToFileTimeUtc(); } }

        public void LoadFile(ITRERepositoryFile repositoryFile) { throw new NotSupportedException(); }
        public bool IsModified() { return false; }
        public void Save() { throw new NotSupportedException(); }
        public ITREContentFile SaveTo(TRERepositoryDirector pFolder) { throw new NotSupportedException(); }
        public bool CanSaveRange() { return false; }
        public ITREContentFile SaveRangeTo(TRERepositoryDirector pFolder, object start, object end) { throw new NotSupportedException(); }
        public ITREContentFile MoveTo(TRERepositoryDirector pFolder) { throw new NotSupportedException(); }
        public ITREContentFile MoveRangeTo(TRERepositoryDirector pFolder, object start, object end) { throw new NotSupportedException(); }
    }
}
