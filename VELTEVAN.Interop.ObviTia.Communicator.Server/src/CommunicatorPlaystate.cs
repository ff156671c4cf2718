/*
 * Lists the communicator playback states as the values 0 through 4, exposed to COM under a fixed
 * GUID.
 */
namespace VELTEVAN.Interop.ObviTia.Communicator.Server {
  using System;
  using System.Runtime.InteropServices;
  
  
  [Guid("BE7666CA-A975-48DD-A35E-0A03E93E8EA7")]
  public enum CommunicatorPlaystate {
    
    /// <summary>
    /// Because PAUSED is zero, a default-initialised value of this enum reads as paused.
    /// </summary>
    CommunicatorPlaystatePAUSED = 0,
    
    CommunicatorPlaystatePLAYING = 1,
    
    CommunicatorPlaystateFASTFOWARDING = 2,
    
    CommunicatorPlaystateREWINDING = 3,
    
    CommunicatorPlaystatePLAYINGATEND = 4,
  }
}
