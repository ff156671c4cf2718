/*
 * Covers one repository file through two COM interfaces. ITRERepositoryFile reports uncached data
 * blocks, brackets caching with StartCaching and EndCaching, and opens an ITRERepositoryStream at
 * a TREAccessLevel. ITRERepositoryFile2 adds OpenEx, which also takes TREFileFlags, and a
 * read-only ReadAheadStatus.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    using System;
    
    
    /// <summary>
    /// ComConversionLoss marks that some type-library information could not be expressed in managed
    /// form. Here that shows in GetUncachedDataBlocks returning a raw IntPtr.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("26769D80-6006-461B-9AD5-0BA422E20324")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface ITRERepositoryFile {
        
        /// <summary>
        /// The marshaler neither reads nor frees the memory behind ppUncachedBlocks. plNumBlocks is
        /// only an int count, and this declaration does not give the layout of a block.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void GetUncachedDataBlocks(out int plNumBlocks, out System.IntPtr ppUncachedBlocks);
        
        /// <summary>
        /// StartCaching takes a 64-bit cachePoint and returns a bool. EndCaching takes no
        /// arguments, so pairing the two calls depends on call order alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        bool StartCaching([System.Runtime.InteropServices.InAttribute()] long cachePoint);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void EndCaching();
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ITRERepositoryStream Open([System.Runtime.InteropServices.InAttribute()] TREAccessLevel accessType);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BEA69280-1997-4F7D-8D61-E9BC4E3B3036")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ITRERepositoryFile2 {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ITRERepositoryStream OpenEx([System.Runtime.InteropServices.InAttribute()] TREAccessLevel accessType, [System.Runtime.InteropServices.InAttribute()] TREFileFlags flags);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        TREReadAheadStatus ReadAheadStatus {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
    }
}
