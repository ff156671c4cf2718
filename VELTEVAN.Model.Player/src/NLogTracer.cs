using System;
using System.Diagnostics;

namespace VELTEVAN.Model.Player
{
    /// <summary>
    /// A default plain vanilla tracer to initialize the class library logger
    /// </summary>
    internal class NLogTraceMethodPath : IDisposable
    {
        #region parameters

        /// <summary>
        /// These fields are set only when tracing is enabled at construction, and Dispose relies on
        /// MethodName being set to know that.
        /// </summary>
        private int m_lineNumber;
        private NLog.Logger m_logger;

        #endregion

        #region frames
        /// <summary>
        /// Each trace likely has a method/property level and likely a start/exit level
        /// </summary>
        protected int FrameNumber { get; set; }
        /// <summary>
        /// The name of the method being traced
        /// </summary>
        public string MethodName { get; set; }
        /// <summary>
        /// The file being traced
        /// </summary>
        public string FileName { get; set; }

        #endregion frames
        #region debug
        /// <summary>
        /// Wastes a fair amount of time gathering the information, but if ones wants to learn the method and file as it happens
        /// this is the way to do it
        /// </summary>
        private void GetLoggingDetails()
        {
            //Prepare to write to a log
            StackTrace stackTrace = new StackTrace(true);
            // Frame 0 is this method and frame 1 is the constructor, so frame 2 is the method that
            // opened the trace scope. Moving this call to another depth would log the wrong
            // caller.
            System.Diagnostics.StackFrame frame = stackTrace.GetFrame(2);
            // File name and line number come back null or 0 when no symbol file is present, but
            // the method name is still reported.
            FileName = frame.GetFileName();
            MethodName = frame.GetMethod().Name;
            m_lineNumber = frame.GetFileLineNumber();
        }
        #endregion debug
        #region manager
        /// <summary>
        /// Passed a logger so that the method can enter a scope with a specific logging facility rather than a general application-wide one
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="parameter"></param>
        public NLogTraceMethodPath(NLog.Logger logger, string parameter = "")
        {
            // The stack walk is costly and runs only when trace is enabled. When tracing is off,
            // the object does nothing and Dispose writes no exit line.
            if ((logger != null) && (logger.IsTraceEnabled))
            {
                m_logger = logger;
                GetLoggingDetails();
                m_logger.Trace("{0} (line {1}) : {2} - Entry {3}",
                                FileName,
                                m_lineNumber,
                                MethodName,
                                parameter);
            }
        }
        /// <summary>
        /// When this goes out of scope, this will make an exit entry
        /// </summary>
        public void Dispose()
        {
            // The exit line is written only if the entry line was set up. This keeps entry and
            // exit lines paired and avoids using a null m_logger.
            if (!string.IsNullOrEmpty(MethodName))
            {
                m_logger.Trace("{0} (line {1}) : {2} - Exit",
                                FileName,
                                m_lineNumber,
                                MethodName);

            }
        }
        #endregion manager
    }
    /// <summary>
    /// Supports the default logging services with an optional section trace facility
    /// </summary>

    internal static class LoggerExtensions
    {
        /// <summary>
        /// The message is formatted only when the level is enabled, which saves the string.Format
        /// cost for filtered levels.
        /// </summary>
        public static void LogIt(this NLog.Logger logger, NLog.LogLevel level, string format, params object[] args)
        {
            if (logger.IsEnabled(level))
            {
                logger.Log(level, string.Format(format, args));
            }
        }

        public static void LogError(this NLog.Logger logger, Exception ex, string format, params object[] args)
        {
            if (logger.IsErrorEnabled)
            {
                // The exception is passed separately, so its stack trace is logged apart from the
                // formatted message.
                logger.ErrorException(string.Format(format, args), ex);
            }
        }
    }
}
