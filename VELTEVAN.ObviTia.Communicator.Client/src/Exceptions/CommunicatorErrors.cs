using Server = VELTEVAN.Interop.ObviTia.Communicator.Server;

namespace VELTEVAN.ObviTia.Communicator.Exceptions
{
    /// <summary>
    /// The communicator server's error codes (HRESULTs) under the names the exceptions use. Where
    /// the server's type library has the code, the value is the server's; the others have codes of
    /// their own after the server's block.
    /// </summary>
    public enum CommunicatorErrors
    {
        E_COMMUNICATOR_NEVER_REGISTERED = (int)Server.CommunicatorErrors.ErrorNotRegistered,
        E_COMMUNICATOR_NO_CURRENT_EVENT = (int)Server.CommunicatorErrors.ErrorNoEvent,
        E_COMMUNICATOR_APP_ALREADYACTIVE = (int)Server.CommunicatorErrors.ErrorApplicationAlreadyActive,
        E_COMMUNICATOR_NOT_ACTIVE = (int)Server.CommunicatorErrors.ErrorApplicationNotActive,
        E_COMMUNICATOR_INVALID_SPEED = (int)Server.CommunicatorErrors.ErrorInvalidSpeed,
        E_COMMUNICATOR_INVALID_PLAYSTATE = (int)Server.CommunicatorErrors.ErrorInvalidPlayState,
        E_COMMUNICATOR_INVALID_DATE = (int)Server.CommunicatorErrors.ErrorInvalidDate,
        E_COMMUNICATOR_NO_LICENCE = (int)Server.CommunicatorErrors.ErrorNoLicence,
        E_COMMUNICATOR_INVALID_HYPERLINK = (int)Server.CommunicatorErrors.ErrorInvalidHyperlink,
        E_COMMUNICATOR_RANGE_NOT_SET = (int)Server.CommunicatorErrors.ErrorRangeNotSet,
        E_COMMUNICATOR_WORKINGSET_NOT_SET = (int)Server.CommunicatorErrors.ErrorWorkingSetNotSet,
        E_COMMUNICATOR_INVALID_RESETSTATE = (int)Server.CommunicatorErrors.ErrorInvalidResetState,
        E_COMMUNICATOR_INVALID_WORKINGSET = (int)Server.CommunicatorErrors.ErrorInvalidWorkingSetTimes,
        E_COMMUNICATOR_EXPIRED = (int)Server.CommunicatorErrors.ErrorLicenceExpired,
        E_COMMUNICATOR_NO_DOCUMENT_OPEN = -533487589,
        E_COMMUNICATOR_INVALID_BA = -533487588,
        E_COMMUNICATOR_MISSING_FILE = -533487587,
        E_COMMUNICATOR_EVENT_NOTFOUND = -533487586,
    }
}
