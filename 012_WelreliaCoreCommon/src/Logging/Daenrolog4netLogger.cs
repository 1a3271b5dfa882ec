/*
 * Writes one log entry to two loggers in turn: first the named logger from WelreliaLoggingManager,
 * but only if its WouldLog check passes for the level, then the named log4net logger. For log4net,
 * level 1 goes to Info, 2 to Debug and 3 to Trace. Any other level reaches only the first logger.
 */
using System;
using DRAVOLIO.XTrace.Rendering;
using log4net.Core;
using log4net;

namespace Welrelia.Core.Common.Logging
{
    public static class Daenrolog4netLogger
    {
        public static void Log(int level, string WelreliaLoggerName, string log4netLoggerName, object o, Exception ex)
        {
            // Log with Welrelia logging
            WelreliaLogger lg = WelreliaLoggingManager.Logger[WelreliaLoggerName];
            if (lg.WouldLog(level))
            {
                // A Render object is passed to the first logger as its ToString text, not as the
                // object itself.
                if (o is Render)
                    lg.Log(level, o.ToString(), ex);
                else
                    lg.Log(level, o, ex);
            }

            // Log with Log4net
            var il = log4net.LogManager.GetLogger(log4netLoggerName);

            if (level == 1)
                il.Info(o, ex);

            else if (level == 2)
                il.Debug(o, ex);

            //instead of using il.Debug(o) use the following to have a level of Trace in the log4net logreport
            else if (level == 3)
            {
                // log4net does not support the Trace level by default, so we do it manually
                log4net.Core.ILoggerWrapper wr = (log4net.Core.ILoggerWrapper)il;
                // ILog has no Trace method, so the LoggingEvent is built by hand with the same
                // logger name, message and exception, and written through the wrapped ILogger.
                wr.Logger.Log(new log4net.Core.LoggingEvent(typeof(Daenrolog4netLogger), 
                    LogManager.GetRepository(), log4netLoggerName, log4net.Core.Level.Trace, o, ex));
            }
        }


        /// <summary>
        /// Passes a null exception, so both loggers get the entry with no exception attached.
        /// </summary>
        public static void Log(int level, string WelreliaLoggerName, string log4netLoggerName, object o)
        {
            Log(level, WelreliaLoggerName, log4netLoggerName, o, null);
        }
    }
}
