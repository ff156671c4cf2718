/*
 * Declares a dual COM interface for managing the list of search folders. It can list, create, add,
 * reorder and remove folders, add and remove devices, and save the list. Scripting clients bind by
 * the fixed DispIds 1 to 9, so renumbering them breaks late-bound callers.
 */
namespace VELTEVAN.MeldaLix.SearchFolders
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("04C75293-A5DB-475c-812B-7D030EE42349"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITRESearchFolderManager
    {
        [DispId(1)]
        ITRESearchFolder[] GetSearchFolders();

        /// <summary>
        /// Callers can check this before SaveSearchFolders to learn whether saving is possible.
        /// </summary>
        [DispId(2)]
        bool CanSaveSearchFolders();

        [DispId(3)]
        ITRESearchFolder CreateSearchFolder();

        [DispId(4)]
        ITRESearchFolder AddSearchFolder(string displayName, string path, int priority);

        [DispId(5)]
        void MoveFolder(ITRESearchFolder sf, int direction);

        [DispId(6)]
        void RemoveFolder(ITRESearchFolder sf);

        [DispId(7)]
        void SaveSearchFolders();

        [DispId(8)]
        ITRESearchFolder AddDevice(string device);

        [DispId(9)]
        bool RemoveDevice(string device);
    }
}
