/*
 * Lets .NET code call a COM interface that browses a repository. A caller checks IsSupported
 * against a TRERepositoryDirector, starts a browse with Browse or BrowseResults, can stop it with
 * CancelBrowse, and converts an ITRESearchResult into values with Retrieve. Every member carries a
 * DispId, so late-bound IDispatch callers and vtable callers reach the same methods.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    /// <summary>
    /// ComImport with this Guid binds the declaration to an existing COM interface by its IID.
    /// Because the interface is dual, member order sets the vtable slots, so reordering or
    /// inserting members would route calls to the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DD021DFD-9B5E-4097-A57D-8BA4900B68F5")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRERepositoryBrowse {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool IsSupported([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector repositoryFolder);
        
        /// <summary>
        /// Browse and BrowseResults take the same kind of int browseId that CancelBrowse takes.
        /// Browse starts from an ITREQuery and BrowseResults from an ITRESearchResult, and both
        /// pass groupBy as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Browse([System.Runtime.InteropServices.InAttribute()] int browseId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREQuery query, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string groupBy);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void BrowseResults([System.Runtime.InteropServices.InAttribute()] int browseId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITRESearchResult pResult, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string groupBy);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void CancelBrowse([System.Runtime.InteropServices.InAttribute()] int browseId);
        
        /// <summary>
        /// The object[] return has no MarshalAs, so it uses default COM array marshaling: a
        /// SAFEARRAY whose elements arrive as objects converted from VARIANTs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object[] Retrieve([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITRESearchResult result);
    }
}
