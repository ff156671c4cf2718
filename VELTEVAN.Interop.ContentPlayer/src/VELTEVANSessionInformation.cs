/*
 * Mirrors an unmanaged session record: 64-bit start and stop values, an int count and a raw
 * pointer. With Pack=8 the pointer lands at offset 24 in 64-bit processes and at 20 in 32-bit
 * ones.
 */
namespace VELTEVAN.Interop.ContentPlayer {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Structure generated from the 'VELTEVANSessionInformation' record.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public struct VELTEVANSessionInformation {
        
        public long ftSessionStartTime;
        
        public long ftSessionStopTime;
        
        public int lNonAvailableBreaks;
        
        /// <summary>
        /// The marshaler copies only the address, so any data behind it must be read by hand, for
        /// example with Marshal.PtrToStructure.
        /// </summary>
        [System.Runtime.InteropServices.ComConversionLossAttribute()]
        public System.IntPtr pNonAvailableBreaks;
    }
}
