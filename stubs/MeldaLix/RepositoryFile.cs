// Stand-in for the repository files that the directors of the outside COM server
// VELTEVAN.MeldaLix.RepositoryDirectorFactory hand out (not in the repository): a file of a local
// folder, known by its path, which the ContentFileFactory stand-in reads.
using System;
using System.Runtime.InteropServices;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.MeldaLix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6E3A9C15-B2D7-4F80-A4E1-93C5D27F0B68")]
    public class RepositoryFile : ITRERepositoryFile
    {
        public RepositoryFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public void GetUncachedDataBlocks(out int plNumBlocks, out IntPtr ppUncachedBlocks) { throw new NotSupportedException(); }
        public bool StartCaching(long cachePoint) { throw new NotSupportedException(); }
        public void EndCaching() { throw new NotSupportedException(); }
        public ITRERepositoryStream Open(TREAccessLevel accessType) { throw new NotSupportedException(); }
    }
}
