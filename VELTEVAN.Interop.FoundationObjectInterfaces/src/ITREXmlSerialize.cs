/*
 * Provides an XML round trip through a two-method COM interface. ToXml returns an XML BSTR for a
 * given TREPersistenceScope, and FromXml takes an XML BSTR back into the object.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("43D9EDE6-A55F-4A71-94EC-5316E860B537")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITREXmlSerialize {
        
        /// <summary>
        /// The scope is ToXml's only argument, so the implementing object decides what the string
        /// contains for each scope value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXml([System.Runtime.InteropServices.InAttribute()] TREPersistenceScope type);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void FromXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string xml);
    }
}
