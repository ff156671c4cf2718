/*
 * Gives byte-level access to an opened repository stream. ITRERepositoryStream seeks, reads,
 * writes, requests a flush, closes and reports Size, and ITRERepositoryStream2 adds
 * CloseAndDeleteFile and Truncate. The DispIds of the second interface continue at 8, after the
 * first interface's highest id of 7, so the two sets of numbers differ.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AA5813F0-3FD0-4456-9F83-7B02A0FE1204")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRERepositoryStream {
        
        /// <summary>
        /// Seek takes a 64-bit position and a fromStart flag and returns a 64-bit long, so offsets
        /// past the 32-bit range fit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        long Seek([System.Runtime.InteropServices.InAttribute()] long position, [System.Runtime.InteropServices.InAttribute()] bool fromStart);
        
        /// <summary>
        /// The [In, Out] pair on buffer makes the marshaler copy the array back after the call, so
        /// bytes the callee writes are visible to the caller. bytesRead comes back separately from
        /// the requested bytesToRead. ReadIfAvailable has the same signature and the same buffer
        /// behaviour.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Read([System.Runtime.InteropServices.InAttribute()] int bytesToRead, out int bytesRead, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] byte[] buffer);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void ReadIfAvailable([System.Runtime.InteropServices.InAttribute()] int bytesToRead, out int bytesRead, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] byte[] buffer);
        
        /// <summary>
        /// Write takes the whole array with no offset or count argument and returns an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int Write([System.Runtime.InteropServices.InAttribute()] byte[] buffer);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void RequestFlush();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Close();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        long Size {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C34ADE20-20CB-4185-8695-2D37AD26F9D1")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRERepositoryStream2 {
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void CloseAndDeleteFile();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void Truncate();
    }
}
