using NLog;

namespace VELTEVAN.MeldaLix.SearchFolders
{
	//everything in this file depends on NLog
	internal static class LoggerExtensions {
		/// <summary>
		/// Formats the text only when the level is enabled, so disabled levels skip the
		/// string.Format cost.
		/// </summary>
		public static void LogIt(this Logger logger, LogLevel level, string format, params object[] args) {
			if (logger.IsEnabled(level)) {
				logger.Log( level, string.Format( format, args ) );
			}
		}
	}
}
