/*
 * Mirrors an unmanaged record holding a version number, a 16-bit field, an int count and a raw
 * pointer, laid out with 4-byte packing.
 */
namespace VELTEVAN.Interop.ContentPlayer {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Structure generated from the 'VELTEVANSessionInformationArray' record.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public struct VELTEVANSessionInformationArray {
        
        public uint dwVersion;
        
        public short bFullDetails;
        
        public int cbSessionCount;
        
        /// <summary>
        /// Under Pack=4, two padding bytes follow bFullDetails. That puts cbSessionCount at offset
        /// 8 and this pointer at offset 12 in both 32-bit and 64-bit processes, for sizes of 16 and
        /// 20 bytes.
        /// </summary>
        [System.Runtime.InteropServices.ComConversionLossAttribute()]
        public System.IntPtr pSessionInfo;
    }
}
