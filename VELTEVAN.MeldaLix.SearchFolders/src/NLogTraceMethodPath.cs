/*
 * Logs method entry and exit at trace level around a using block. The constructor reads the
 * creating method's file, name and line from the stack and logs entry, and Dispose logs exit with
 * the same details.
 */
using System;
using System.Diagnostics;
using NLog;

namespace VELTEVAN.MeldaLix.SearchFolders
{
    internal class NLogTraceMethodPath : IDisposable
    {
        public NLogTraceMethodPath(Logger logger, string parameter = null)
        {
            if (logger != null && logger.IsTraceEnabled)
            {
                m_logger = logger;
                GetLoggingDetails();
                m_logger.Trace("{0} (line {1}) : {2} - Entry {3}", FileName, m_lineNumber, MethodName, parameter);
            }
        }

        public void Dispose()
        {
            // The constructor fills MethodName only when tracing was enabled, so otherwise Dispose
            // logs nothing.
            if(!string.IsNullOrEmpty(MethodName))
            {
                m_logger.Trace("{0} (line {1}) : {2} - Exit", FileName, m_lineNumber, MethodName);
            }
        }

        #region Properties
        protected int FrameNumber
        {
            get; set;
        }

        public string MethodName
        {
            get;
            set;
        }

        public string FileName
        {
            get;
            set;
        }

        #endregion

        private void GetLoggingDetails()
        {
            // Frame 0 is this method and frame 1 is the constructor, so frame 2 is the method that
            // created the object.
            StackFrame stackFrame = new StackTrace(true).GetFrame(2);
            FileName = stackFrame.GetFileName();
            MethodName = stackFrame.GetMethod().Name;
            m_lineNumber = stackFrame.GetFileLineNumber();
        }
        private int m_lineNumber;
        private Logger m_logger;
    }
}
