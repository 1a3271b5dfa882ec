/*
 * Sends all butler logging through one instance created when the type is first used: LogMessage
 * writes at Info, LogException at Error and LogFatal at Fatal with the exception attached. What
 * actually appears depends on how log4net is configured.
 */
using System;
using log4net;

namespace Butler.Core.ErrorHandling
{
    /// <summary>
    /// Singleton writing the butler log through log4net (logger "Butler")
    /// </summary>
    public class LogHandler
    {
        private static LogHandler mInstance = new LogHandler();

        private ILog mLog = LogManager.GetLogger("Butler");

        private LogHandler() { }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        public static LogHandler Instance
        {
            get { return mInstance; }
        }

        public void LogMessage(string message)
        {
            mLog.Info(message);
        }

        public void LogFatal(string message, Exception e)
        {
            mLog.Fatal(message, e);
        }

        public void LogException(string message, Exception e)
        {
            mLog.Error(message, e);
        }
    }
}
