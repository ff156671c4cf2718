/*
 * Holds a 64-bit break start value and stop value in sequential layout. With 8-byte packing they
 * sit at offsets 0 and 8, and the struct is 16 bytes.
 */
namespace VELTEVAN.Interop.ContentPlayer {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Structure generated from the 'VELTEVANNonAvailableContent' record.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct VELTEVANNonAvailableContent {
        
        public long ftBreakStartTime;
        
        public long ftBreakStopTime;
    }
}
