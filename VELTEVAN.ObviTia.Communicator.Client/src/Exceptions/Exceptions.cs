using System.Runtime.InteropServices;
using VELTEVAN.Interop.ObviTia.Communicator.Server;
using VELTEVAN.ObviTia.Communicator.Properties;

namespace VELTEVAN.ObviTia.Communicator.Exceptions
{
    /// <summary>
    /// The client has not yet registered
    /// </summary>
    public class ClientNotRegisteredException : CommunicatorException
    {
        /// <summary>
        /// Uses the same error code as NoValidRegistrationDetailsException, so a handler that
        /// checks only ErrorCode cannot tell the two apart.
        /// </summary>
        internal ClientNotRegisteredException()
            : base("The client must register before attempting other operations",CommunicatorErrors.E_COMMUNICATOR_NEVER_REGISTERED)
        {
        }
    }

    /// <summary>
    /// No event is currently selected in obviTia
    /// </summary>
    public class NoCurrentEventException : CommunicatorException
    {
        internal NoCurrentEventException()
            : base("There is no current event", CommunicatorErrors.E_COMMUNICATOR_NO_CURRENT_EVENT)
        {
        }
    }

    /// <summary>
    /// The date value is not valid
    /// </summary>
    public class InvalidDateValueException : CommunicatorException
    {
        internal InvalidDateValueException()
            : base("The date is invalid", CommunicatorErrors.E_COMMUNICATOR_INVALID_DATE)
        {
        }
    }

    /// <summary>
    /// Attempted to specify a playstate that is unknown to ObviTia
    /// </summary>
    public class InvalidPlaystateException : CommunicatorException
    {
        internal InvalidPlaystateException()
            : base("The play state is invalid", CommunicatorErrors.E_COMMUNICATOR_INVALID_PLAYSTATE)
        {
        }
    }

    /// <summary>
    /// The ResetState specified in the Reset method is not valid
    /// </summary>
    public class InvalidResetstateException : CommunicatorException
    {
        internal InvalidResetstateException()
            : base("The reset state is invalid", CommunicatorErrors.E_COMMUNICATOR_INVALID_RESETSTATE)
        {
        }
    }

    /// <summary>
    /// Attempted UnRegister when there is no active registration
    /// </summary>
    public class SessionNotActiveException : CommunicatorException
    {
        internal SessionNotActiveException()
            : base("Cannot unregister application that is not already registered", CommunicatorErrors.E_COMMUNICATOR_NOT_ACTIVE)
        {
        }
    }



    /// <summary>
    /// Attempt to set speed to a value outside of the allowed range
    /// </summary>
    public class InvalidSpeedException : CommunicatorException
    {
        internal InvalidSpeedException()
            : base("The speed is invalid", CommunicatorErrors.E_COMMUNICATOR_INVALID_SPEED)
        {
        }
    }


    /// <summary>
    /// Attempted to register using a licence that is invalid
    /// </summary>
    public class WrongLicenceException : CommunicatorException
    {
        /// <summary>
        /// The message comes from the assembly resources rather than a literal, so its text can
        /// change with the resource culture.
        /// </summary>
        internal WrongLicenceException()
            : base(Resources.E_COMMUNICATOR_NO_LICENCE,CommunicatorErrors.E_COMMUNICATOR_NO_LICENCE)
        {
        }

    }

    /// <summary>
    /// Attempted to register using a Evaluation Licence that has Expired
    /// </summary>
    public class ExpiredLicenceException : CommunicatorException
    {
        /// <summary>
        /// The message comes from the assembly resources, like WrongLicenceException, while the
        /// code stays fixed.
        /// </summary>
        internal ExpiredLicenceException()
            : base(Resources.E_COMMUNICATOR_LICENCE_EXPIRED, CommunicatorErrors.E_COMMUNICATOR_EXPIRED )
        {
        }

    }


    /// <summary>
    /// Want to do a non-blocking launch on a client app that supports only a single instance.
    /// </summary>
    public class ApplicationAlreadyRegisteredException : CommunicatorException
    {
        internal ApplicationAlreadyRegisteredException()
            : base("The application is already registered", CommunicatorErrors.E_COMMUNICATOR_APP_ALREADYACTIVE)
        {
        }
    }

    /// <summary>
    /// Called an API method that uses the Registry entries when there are no registry entries
    /// </summary>
    public class NoValidRegistrationDetailsException : CommunicatorException
    {
        /// <summary>
        /// Create produces this type whenever the native error is E_COMMUNICATOR_NEVER_REGISTERED.
        /// </summary>
        internal NoValidRegistrationDetailsException()
            : base("Client is not registered", CommunicatorErrors.E_COMMUNICATOR_NEVER_REGISTERED)
        {
        }
    }

    /// <summary>
    /// Attempted to retrieve the working set before it has been set
    /// </summary>
    public class WorkingSetNotSetException : CommunicatorException
    {
        internal WorkingSetNotSetException()
            : base("The working set has not been set", CommunicatorErrors.E_COMMUNICATOR_WORKINGSET_NOT_SET)
        {
        }
    }

    /// <summary>
    /// Attempted to retrieve the range before it has been set
    /// </summary>
    public class RangeNotSetException : CommunicatorException
    {
        internal RangeNotSetException()
            : base("The range has not been set", CommunicatorErrors.E_COMMUNICATOR_RANGE_NOT_SET)
        {
        }
    }

    /// <summary>
    /// The start and endtimes for the working set are not allowable
    /// </summary>
    public class InvalidWorkingSetTimesException : CommunicatorException
    {
        internal InvalidWorkingSetTimesException()
            : base("The working set times are invalid", CommunicatorErrors.E_COMMUNICATOR_INVALID_WORKINGSET)
        {
        }
    }

    /// <summary>
    /// Attempted to generate or decode a hyperlink that is crc invalid or not valid
    /// </summary>
    public class InvalidHyperlinkException : CommunicatorException
    {
        internal InvalidHyperlinkException()
            : base("The hyperlink is invalid", CommunicatorErrors.E_COMMUNICATOR_INVALID_HYPERLINK)
        {
        }
    }

    /// <summary>
    /// A base class for all VELTEVAN Communicator exceptions
    /// </summary>
    public class CommunicatorException : ExternalException
    {
        /// <summary>
        /// Internal constructor that cannot be called from other assemblies
        /// </summary>
        /// <param name="message">A human-readable error message</param>
        /// <param name="error">The corresponding error from the COM object provider</param>
        protected CommunicatorException(string message, CommunicatorErrors error) :
            base(message, (int)error)
        {
        }

        /// <summary>
        /// Create a CLR exception wrapper around the provided external exception
        /// </summary>
        /// <param name="ex">External exception provider by the native library</param>
        protected CommunicatorException(ExternalException ex) :
            base(ex.Message, ex)
        {
            // The ExternalException(message, inner) constructor does not take an error code, so
            // HResult is copied here to keep ErrorCode equal to the native code, and callers can
            // still check the code on a wrapped exception.
            HResult = ex.ErrorCode;
        }

        /// <summary>
        /// Factory method which translates the provide external (native) exception into a ClrExpection wrapper.
        /// </summary>
        /// <param name="ex">The native exception</param>
        /// <returns>A managed code exception derived from CommunicatorException</returns>
        /// <remarks>This is the only public mechanism for creating Exceptions because all specific exception classes are single-use, and thus don't need to be created externally to this Assembly.</remarks>
        public static CommunicatorException Create(ExternalException ex)
        {
            CommunicatorException returnVal = null;
            // Casting an int to an enum never fails, so a code with no named member goes to the
            // default branch rather than throwing.
            CommunicatorErrors comErrorCode = (CommunicatorErrors)(ex.ErrorCode);
            // Only the specific types below are built without the native exception: they get a
            // fixed message and no InnerException, and keep the code through the base constructor.
            // The generic CommunicatorException branches keep the native message and the inner
            // exception.
            switch(comErrorCode) {
                // This code also belongs to ClientNotRegisteredException, but this factory only
                // ever produces NoValidRegistrationDetailsException for it.
                case CommunicatorErrors.E_COMMUNICATOR_NEVER_REGISTERED:    // Unable to fetch registration details before a new client is registered
                    returnVal = new NoValidRegistrationDetailsException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_NO_CURRENT_EVENT:
                    returnVal = new NoCurrentEventException();
                    break;
                // No dedicated type exists for this code, so callers must check ErrorCode on the
                // base exception to tell it apart.
                case CommunicatorErrors.E_COMMUNICATOR_NO_DOCUMENT_OPEN:
                    returnVal = new CommunicatorException(ex);
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_APP_ALREADYACTIVE:
                    returnVal = new ApplicationAlreadyRegisteredException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_NOT_ACTIVE:
                    returnVal = new SessionNotActiveException();
                    break;
                // No dedicated type exists for this code, so the native exception is wrapped as it
                // is.
                case CommunicatorErrors.E_COMMUNICATOR_INVALID_BA:
                    returnVal = new CommunicatorException(ex);
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_INVALID_SPEED:
                    returnVal = new InvalidSpeedException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_INVALID_PLAYSTATE:
                    returnVal = new InvalidPlaystateException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_INVALID_DATE:
                    returnVal = new InvalidDateValueException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_NO_LICENCE:
                    returnVal = new WrongLicenceException();
                    break;
                // No dedicated type exists for this code, so the native exception is wrapped as it
                // is.
                case CommunicatorErrors.E_COMMUNICATOR_MISSING_FILE:
                    returnVal = new CommunicatorException(ex);
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_INVALID_HYPERLINK:
                    returnVal = new InvalidHyperlinkException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_RANGE_NOT_SET:
                    returnVal = new RangeNotSetException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_WORKINGSET_NOT_SET:
                    returnVal = new WorkingSetNotSetException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_INVALID_RESETSTATE:
                    returnVal = new InvalidResetstateException();
                    break;
                // No dedicated type exists for this code, so the native exception is wrapped as it
                // is.
                case CommunicatorErrors.E_COMMUNICATOR_EVENT_NOTFOUND:
                    returnVal = new CommunicatorException(ex);
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_INVALID_WORKINGSET:
                    returnVal = new InvalidWorkingSetTimesException();
                    break;
                case CommunicatorErrors.E_COMMUNICATOR_EXPIRED:
                    returnVal = new ExpiredLicenceException();
                    break;
                // Any unlisted or unknown code still yields a CommunicatorException that carries
                // the original message and code, so one catch on the base type covers everything
                // this factory returns.
                default:
                    returnVal = new CommunicatorException(ex);
                    break;
            }

            // Every branch assigns a value, so this never returns null.
            return returnVal;
        }
    }
}
