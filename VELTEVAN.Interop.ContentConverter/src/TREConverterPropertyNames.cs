/*
 * Holds two flag constants, 1 and 2, each on its own bit, so both together combine to 3.
 */
namespace VELTEVAN.Interop.ContentConverter {
    using System.Runtime.InteropServices;
    
    [Guid("E5BA883F-1DA5-460A-9789-FEF4DCA6B9E9")]
    public static class TREConverterPropertyNames {
        
        public const uint FlagSessionStart = 1;
        
        public const uint FlagSessionEnd = 2;
    }
}
