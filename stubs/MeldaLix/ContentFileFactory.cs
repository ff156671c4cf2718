// Stand-in for the COM server VELTEVAN.MeldaLix.ContentFileFactory (not in the repository): makes
// the content file of each repository file that holds a recording (see RecordingContentFile).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.MeldaLix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2C8E4F61-7A3B-4D95-B0E2-5F1A9C6D8E47")]
    [ProgId("VELTEVAN.MeldaLix.ContentFileFactory")]
    public class ContentFileFactory : ITREContentFileFactory
    {
        /// <summary>
        /// A content file for each repository file whose name is a recording's and whose content
        /// type or extension is typeFilter (any, when it is empty).
        /// </summary>
        public object[] CreateContentFiles(object[] RepositoryFiles, string typeFilter)
        {
            List<object> contentFiles = new List<object>();
            foreach (object file in RepositoryFiles)
            {
                RepositoryFile repositoryFile = file as RepositoryFile;
                RecordingContentFile recording = repositoryFile == null ? null : RecordingContentFile.FromPath(repositoryFile.Path);
                if (recording != null && (string.IsNullOrEmpty(typeFilter)
                    || string.Equals(typeFilter, recording.ContentType, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(typeFilter, recording.Extension, StringComparison.OrdinalIgnoreCase)))
                {
                    contentFiles.Add(recording);
                }
            }
            return contentFiles.ToArray();
        }

        public string[] GetContentFileProgIds(string typeFilter) { throw new NotSupportedException(); }
        public ITREContentFile CreateFromXml(string xml) { throw new NotSupportedException(); }
    }
}
