/*
 * Exposes one COM method, GetSessionFile, which returns an ITRERepositoryFile as an interface
 * pointer; that object has Open like any other repository file.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("778D9DB0-CED4-4806-9D8B-D28EBECFEAFF")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRESessionFile {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ITRERepositoryFile GetSessionFile();
    }
}
