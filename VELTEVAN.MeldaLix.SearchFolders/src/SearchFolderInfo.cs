/*
 * Wraps a search folder, records whether it is new, and for an existing folder picks a type from
 * the scheme prefix of its descriptor.
 */
using System.Windows.Forms;

namespace VELTEVAN.MeldaLix.SearchFolders
{
    internal class SearchFolderInfo
    {
        public SearchFolderInfo(ITRESearchFolder folder)
        {
            Folder = folder;
            if (folder != null)
            {
                NewFolder = false;

                if (folder.Descriptor.StartsWith("trw://", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    FolderType = FolderType.FolderTypeWarehouse;
                }
                else if (folder.Descriptor.StartsWith("ftp://", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    FolderType = FolderType.FolderTypeFtp;
                }
                else
                {
                    // Any descriptor without either prefix, such as a plain local path, counts as
                    // an ordinary folder.
                    FolderType = FolderType.FolderTypeFolder;
                }
            }
            else
            {
                // A null folder marks a new folder, and FolderType stays at the enum's default
                // value.
                NewFolder = true;
            }
        }
        public ITRESearchFolder Folder { get; set; }
        public FolderType FolderType { get; set; }
        public bool NewFolder { get; set; }
    }
}
