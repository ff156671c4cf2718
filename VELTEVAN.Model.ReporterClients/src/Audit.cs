using System;
using NLog;

namespace VELTEVAN.Model.ReporterClients
{
    /// <summary>
    /// Writes the audit trail of the actions taken on recorders, through the NLog logger named
    /// "Audit": who did what to which recorder, and whether it succeeded.
    /// </summary>
    internal static class Audit
    {
        static Logger _logger = LogManager.GetLogger("Audit");

        public static void Log(string action, string identity, Exception ex = null)
        {
            if (ex == null)
            {
                _logger.Info("{0}: {1} - {2}: succeeded", Environment.UserName, identity, action);
            }
            else
            {
                _logger.Error(ex, "{0}: {1} - {2}: failed. {3}", Environment.UserName, identity, action, ex.Message);
            }
        }
    }
}
