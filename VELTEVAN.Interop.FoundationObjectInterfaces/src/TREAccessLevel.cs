/*
 * Lists the five access levels that ITRERepositoryFile.Open and OpenEx take, numbered 1 to 5. No
 * member has the value 0, so default(TREAccessLevel) names none of them.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces {
    
    
    [System.Runtime.InteropServices.GuidAttribute("F91DEEF3-62CD-4EE0-9B3F-F84BBDE82D74")]
    public enum TREAccessLevel {
        
        AccessLevelRead = 1,
        
        AccessLevelWrite = 2,
        
        AccessLevelWriteOpenAlways = 3,
        
        AccessLevelWriteCreateAlways = 4,
        
        AccessLevelReadExclusive = 5,
    }
}
