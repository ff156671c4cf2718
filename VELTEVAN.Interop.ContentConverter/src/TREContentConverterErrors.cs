/*
 * Lists the converter's error codes as negative ints. Read as HRESULTs, they have the failure bit
 * set, so a failing interop call surfaces one of them as the HResult of the exception it throws.
 */
namespace VELTEVAN.Interop.ContentConverter {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// TREContentConverterErrors
    /// </summary>
    [Guid("45F23EB6-B861-4400-8492-79028A4DE1FC")]
    public enum TREContentConverterErrors : int {
        
        /// <summary>
        /// The values rise by one per member, from -526082047 for ErrorNoContentFile to -526082034
        /// for ErrorInvalidLabel, fourteen codes in all.
        /// </summary>
        ErrorNoContentFile = -526082047,
        
        ErrorNoPath = -526082046,
        
        ErrorInvalidOutputFormat = -526082045,
        
        ErrorConversionInProgress = -526082044,
        
        ErrorNoConversion = -526082043,
        
        ErrorRunningGraph = -526082042,
        
        ErrorFileExists = -526082041,
        
        ErrorPathNotValid = -526082040,
        
        ErrorCreateFolder = -526082039,
        
        ErrorFilterNotFound = -526082038,
        
        ErrorInvalidPropertyValue = -526082037,
        
        ErrorNotVeltevanContent = -526082036,
        
        ErrorInvalidLegacyFormat = -526082035,
        
        ErrorInvalidLabel = -526082034,
    }
}
