/*
 * Declares a managed class whose bodies all live in a native COM object: the runtime creates that
 * object and forwards each extern call to it by DispId. The class offers the browse calls of
 * ITRERepositoryBrowse and raises search events from the _DTRESearchEvents source interface as
 * .NET events. Browse, BrowseResults and CancelBrowse all take an int browseId.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The string lists source interfaces separated by null characters and ends with a double null,
    /// which the COM event hookup needs.
    /// </summary>
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VELTEVAN.Interop.FoundationObjectInterfaces._DTRESearchEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("BD11DC4B-728B-4ED2-80EA-7F3C663EA3DB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class TREBrowsePluginClass : ITRERepositoryBrowse, TREBrowsePlugin, _DTRESearchEvents_Event {
        
        /// <summary>
        /// Adding a handler to any of these events makes the runtime subscribe through the source
        /// interface named in the class attribute, so the COM object can call back into managed
        /// code.
        /// </summary>
        public virtual extern event _DTRESearchEvents_SearchStartedEventHandler SearchStarted;
        
        public virtual extern event _DTRESearchEvents_SearchCompletedEventHandler SearchCompleted;
        
        public virtual extern event _DTRESearchEvents_SearchResultFoundEventHandler SearchResultFound;
        
        /// <summary>
        /// Each extern member here is carried out by the COM object, and its DispId must match the
        /// one in ITRERepositoryBrowse.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern bool IsSupported([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TRERepositoryDirector repositoryFolder);
        
        /// <summary>
        /// Runs a query for the given browseId with a groupBy string, while IsSupported takes a
        /// director and returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Browse([System.Runtime.InteropServices.InAttribute()] int browseId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREQuery query, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string groupBy);
        
        /// <summary>
        /// Differs from Browse only in taking an existing ITRESearchResult in place of an
        /// ITREQuery, with the same browseId and groupBy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void BrowseResults([System.Runtime.InteropServices.InAttribute()] int browseId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITRESearchResult pResult, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string groupBy);
        
        /// <summary>
        /// Takes only the browseId, so that int is the sole link to a browse started by Browse or
        /// BrowseResults.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void CancelBrowse([System.Runtime.InteropServices.InAttribute()] int browseId);
        
        /// <summary>
        /// Returns untyped objects, so callers must cast each element themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern object[] Retrieve([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITRESearchResult result);
    }
}
