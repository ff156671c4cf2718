/*
 * Internal kinds of search folder, implicitly numbered 0, 1 and 2.
 */
namespace VELTEVAN.MeldaLix.SearchFolders
{
    internal enum FolderType
    {
        FolderTypeFolder,
        FolderTypeFtp,
        FolderTypeWarehouse
    }
}
