/*
 * Names the communicator server's error and warning codes as negative 32-bit values and gives the
 * enum a fixed GUID for COM interop.
 */
namespace VELTEVAN.Interop.ObviTia.Communicator.Server {
  using System;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// A fixed GUID keeps the enum's COM identity the same across rebuilds, so clients built against
  /// it can keep using it.
  /// </summary>
  [Guid("C31CFD21-572B-413E-8E04-B265F984F3F7")]
  public enum CommunicatorErrors {
    
    ErrorNoCommunicatorServer = -533487615,
    
    /// <summary>
    /// The values mostly rise by one; -533487614 sits between these two members and is not defined
    /// here.
    /// </summary>
    ErrorNoCommunicatorServerToken = -533487613,
    
    /// <summary>
    /// This warning value lies far outside the run of consecutive error values.
    /// </summary>
    WarningEventDisconnect = -1607229436,
    
    ErrorPropertyReadOnly = -533487611,
    
    ErrorEventConnect = -533487610,
    
    ErrorNotRegistered = -533487609,
    
    ErrorNoEvent = -533487608,
    
    ErrorNoLabel = -533487607,
    
    ErrorApplicationAlreadyActive = -533487606,
    
    ErrorApplicationNotActive = -533487605,
    
    ErrorContentRecording = -533487604,
    
    ErrorInvalidSpeed = -533487603,
    
    ErrorInvalidPlayState = -533487602,
    
    ErrorInvalidDate = -533487601,
    
    ErrorWrongLicence = -533487600,
    
    ErrorNoLicence = -533487599,
    
    ErrorInvalidHyperlink = -533487598,
    
    ErrorRangeNotSet = -533487597,
    
    ErrorWorkingSetNotSet = -533487596,
    
    ErrorInvalidResetState = -533487595,
    
    ErrorInvalidWorkingSetState = -533487594,
    
    ErrorInvalidWorkingSetTimes = -533487593,
    
    ErrorLicenceExpired = -533487592,
    
    ErrorContentNotLoaded = -533487591,
    
    ErrorContentTimesNotSet = -533487590,
  }
}
