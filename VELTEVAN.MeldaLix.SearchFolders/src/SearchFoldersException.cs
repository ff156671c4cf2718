/*
 * Defines exceptions whose HRESULT codes share the upper 16 bits 0xE0DE, with each subclass adding
 * its own low 16-bit code and message text.
 */
using System.Runtime.InteropServices;


namespace VELTEVAN.MeldaLix.SearchFolders
{
    internal class SearchFoldersException : ExternalException
    {
        public SearchFoldersException(string message, int errorcode)
            : base(message, errorcode)
        {
        }

        protected static int MakeHResult(ushort error)
        {
            // Adding a ushort fills only the low 16 bits, e.g. 0xa003 gives 0xE0DEA003. The
            // unchecked cast turns this value above int.MaxValue into a negative int.
            return unchecked((int)(0xE0DE0000 + error));
        }
    }

    internal class ReadOnlySearchFolderException : SearchFoldersException
    {
        public ReadOnlySearchFolderException(string propertyName)
            : base( string.Format(SearchFoldersErrorText.E0DEA003, propertyName), MakeHResult(0xa003))
        {
        }
    }

    internal class DuplicatePathException : SearchFoldersException
    {
        public DuplicatePathException()
            : base(SearchFoldersErrorText.E0DEA004, MakeHResult(0xa004))
        {
        }
    }
}
