/*
 * Repeats TREContentConverterErrors name for name and value for value, but with no Guid attribute
 * and with int only as the implied underlying type. A code from either enum can be cast to the
 * other unchanged.
 */
namespace VELTEVAN.Interop.ContentConverter {
    
    
    public enum __MIDL___MIDL_itf_ContentConverter_0000_0001_0001 {
        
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
