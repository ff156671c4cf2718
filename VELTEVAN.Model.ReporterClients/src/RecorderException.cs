/*
 * Represents recorder errors as exceptions that carry an integer code. RecorderException stores
 * the code with the message and an optional inner exception, and three subclasses fix the code
 * from ErrorCodes and build the message from a recorder name and a machine.
 */
using System;

namespace VELTEVAN.Model.ReporterClients
{
    /// <summary>
    /// An error reported by a recorder, or by this library about a recorder. ErrorCode is the
    /// recorder's own code, or one of ErrorCodes.
    /// </summary>
    public class RecorderException : Exception
    {
        public RecorderException(int code, string message, Exception innerException = null)
            : base(message, innerException)
        {
            ErrorCode = code;
        }

        /// <summary>
        /// Set only in the constructor.
        /// </summary>
        public int ErrorCode { get; private set; }
    }

    public class NotConnectedException : RecorderException
    {
        /// <summary>
        /// For example, recorder Cam1 on HostA gives the message "Recorder Cam1 on HostA is not
        /// connected." with the NotConnected value cast to int.
        /// </summary>
        public NotConnectedException(string recorderName, string machine)
            : base((int)ErrorCodes.NotConnected, string.Format("Recorder {0} on {1} is not connected.", recorderName, machine))
        {
        }
    }

    public class RecordingNotStartedException : RecorderException
    {
        public RecordingNotStartedException(string recorderName, string machine)
            : base((int)ErrorCodes.RecordingNotStarted, string.Format("Recorder {0} on {1} did not start recording.", recorderName, machine))
        {
        }
    }

    public class RecordingNotStoppedException : RecorderException
    {
        public RecordingNotStoppedException(string recorderName, string machine)
            : base((int)ErrorCodes.RecordingNotStopped, string.Format("Recorder {0} on {1} did not stop recording.", recorderName, machine))
        {
        }
    }
}
