/*
 * Declares a dual COM interface for a search folder dialog. A client gives it a manager through
 * SearchFolderManager, may set AlwaysOnTop, and shows it with ShowDialog.
 */
namespace VELTEVAN.MeldaLix.SearchFolders
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("8ACF008F-7DB6-443e-A6B6-686B01D53128"), ComVisible(true)]
    public interface ITRESearchFolderForm
    {
        bool AlwaysOnTop { get; set; }

        ITRESearchFolderManager SearchFolderManager { get; set; }


        void ShowDialog();
    }
}
