/*
 * Lists the formats accepted by ITREContentConverter2.OutputFormat. The default value of a field
 * of this type is 0, which is treFormatMP3, not treFormatNotSpecified at -1.
 */
namespace VELTEVAN.Interop.ContentConverter {
    using System.Runtime.InteropServices;
    
    [Guid("CFC2FCE2-6785-46E2-B575-B82446B37CB1")]
    public enum treOutputFormat : int {
        
        treFormatNotSpecified = -1,
        
        treFormatMP3 = 0,
        
        treFormatWAV = 1,
        
        treFormatWMF = 2,
        
        treFormatAudioCD = 3,
        
        treFormatDVDVideo = 4,
        
        treFormatDVDAudio = 5,
        
        treFormatAVI = 6,
        
        treFormatTRM = 7,
        
        treFormatSingleTRM = 8,
        
        treFormatMultiStreamAVI = 9,
        
        treFormatMP4 = 10,
        
        treFormatNotSupported = 11,
    }
}
