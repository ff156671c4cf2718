/*
 * Declares a COM dispatch interface through which a folder manager raises events when a search
 * folder is added, removed or changed.
 */
namespace VELTEVAN.MeldaLix.SearchFolders
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2188C072-A3DB-4ffa-A1BB-7EB5091B2F19")]
    public interface DTRESearchFolderManagerEvents
    {
        /// <summary>
        /// DispIds start at 2; late-bound sinks bind by these numbers.
        /// </summary>
        [DispId(2)]
        void SearchFolderAdded(ITRESearchFolder folder);
        [DispId(3)]
        void SearchFolderRemoved(ITRESearchFolder folder);
        [DispId(4)]
        void SearchFolderChanged(ITRESearchFolder folder);
    }
}
