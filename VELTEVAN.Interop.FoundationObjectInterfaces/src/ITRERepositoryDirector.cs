/*
 * Declares three dual COM interfaces around a repository director. ITRERepositoryDirectorFactory
 * builds a TRERepositoryDirector from a descriptor string or from XML. ITRERepositoryDirector
 * creates or looks up ITRERepositoryFile objects by name or XML and persists the properties of a
 * content file. ITRERepositoryDirectorAdvise registers an IUnknown sink for director events,
 * filtered by file type, label and a date range, and returns a uint that UnadviseDirectorEvents
 * later takes back.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    using System;
    
    
    /// <summary>
    /// ComImport with this Guid ties the declaration to an existing interface IID, and the member
    /// order below defines the vtable slots. DispIds here start at 3; IDispatch callers use these
    /// ids, so they must match the native type information.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DA4ABBB5-61D5-4A55-AC46-1A458ED6820C")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRERepositoryDirector {
        
        /// <summary>
        /// The arguments are an extension, a read-only attribute collection, a content file and a
        /// 16-bit createType. Because createType is a plain short rather than an enum, the compiler
        /// does not restrict which values are passed. The @ prefix only marks extension as a
        /// verbatim identifier.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ITRERepositoryFile CreateRepositoryFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @extension, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREReadOnlyPropertyCollection attributes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREContentFile contentFile, [System.Runtime.InteropServices.InAttribute()] short createType);
        
        /// <summary>
        /// GetRepositoryFile and GetRepositoryFileFromXml both return an ITRERepositoryFile
        /// interface pointer. The first is keyed by a filename BSTR and the second is built from an
        /// XML BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ITRERepositoryFile GetRepositoryFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ITRERepositoryFile GetRepositoryFileFromXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string xml);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void PersistProperties([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ITREContentFile contentFile);
        
        /// <summary>
        /// Descriptor is get-only. Its getter repeats DispId 7, so the IDispatch property-get maps
        /// to the same id, and its value comes back as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string Descriptor {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("46B178F2-8C52-4F66-B7A1-7750AAB2A280")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRERepositoryDirectorAdvise {
        
        /// <summary>
        /// Both DateTime bounds marshal as OLE Automation DATE values. pUnk marshals as a bare
        /// IUnknown pointer, so this boundary does not require the sink to be any specific
        /// interface. FileType and Label travel as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        uint AdviseDirectorEvents([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Label, [System.Runtime.InteropServices.InAttribute()] System.DateTime dateFrom, [System.Runtime.InteropServices.InAttribute()] System.DateTime dateTo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk);
        
        /// <summary>
        /// Takes the uint cookie that AdviseDirectorEvents returned. That value is the only link
        /// between the two calls, so the caller has to keep it until it unregisters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void UnadviseDirectorEvents([System.Runtime.InteropServices.InAttribute()] uint cookie);
    }
    
    /// <summary>
    /// Create and CreateFromXml each return a TRERepositoryDirector as an interface pointer.
    /// Create's parameter has the same name, Descriptor, as the string property that
    /// ITRERepositoryDirector exposes.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BF361DBD-32FE-4988-A602-53D693FF5C99")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRERepositoryDirectorFactory {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TRERepositoryDirector Create([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Descriptor);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TRERepositoryDirector CreateFromXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string xml);
    }
}
