/*
 * Declares a dual COM interface for one search folder: a descriptor, display name and priority
 * that callers may set. RepositoryDirector and ReadOnly have getters only, so COM clients can read
 * them but cannot set them.
 */
namespace VELTEVAN.MeldaLix.SearchFolders
{
    using VELTEVAN.Interop.FoundationObjectInterfaces;
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("6CEC31EA-ED9C-4bda-9E6E-474541030C03"), ComVisible(true)]
    public interface ITRESearchFolder
    {
        string Descriptor { get; set; }
        string DisplayName { get; set; }
        int Priority { get; set; }
        ITRERepositoryDirector RepositoryDirector { get; }
        bool ReadOnly { get; }
    }
}
