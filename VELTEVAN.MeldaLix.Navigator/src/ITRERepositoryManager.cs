/*
 * Declares a dual, COM-visible interface that lists search folders, returns a browse object for a
 * repository director, and starts or stops queries.
 */
namespace VELTEVAN.MeldaLix.Navigator
{
    using System;
    using System.Runtime.InteropServices;
    using VELTEVAN.Interop.FoundationObjectInterfaces;
    using VELTEVAN.MeldaLix.SearchFolders;

    [Guid("88F2C1E8-FA1F-41dd-9FA1-00B702BA1B19")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITRERepositoryManager
    {
        ITRESearchFolder[] SearchFolders { get; }

        ITRERepositoryBrowse BrowsePlugin(ITRERepositoryDirector repository);

        void StartSearch(int queryId, ITREQuery query);
        
        /// <summary>
        /// Takes only the integer ID, so callers keep the ID they passed to StartSearch.
        /// </summary>
        void StopSearch(int queryId);
    }
}
