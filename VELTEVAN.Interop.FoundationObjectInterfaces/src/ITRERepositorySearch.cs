/*
 * Runs a repository search through one COM interface. IsSupported checks a TRERepositoryDirector,
 * StartSearch and StopSearch take the same kind of int queryID, StartSearch also takes an
 * ITREQuery, and Retrieve turns an ITRESearchResult into an object array. Its shape matches
 * ITRERepositoryBrowse, down to an identical Retrieve signature.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2FFED753-4ACC-4002-A135-C403DA884F62")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRERepositorySearch {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool IsSupported([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector repository);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void StartSearch([System.Runtime.InteropServices.InAttribute()] int queryID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREQuery query);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void StopSearch([System.Runtime.InteropServices.InAttribute()] int queryID);
        
        /// <summary>
        /// With no MarshalAs on object[], the result uses default COM array marshaling, a SAFEARRAY
        /// of VARIANT-converted elements.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        object[] Retrieve([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITRESearchResult result);
    }
}
