/*
 * Extends the log4net logging event with an integer log level and the WelreliaLogger that created
 * it. Both start at 0 and null and can only be set inside this assembly, and the class itself is
 * internal.
 */
using System;

namespace Welrelia.Core.Common.Logging
{
  class WelreliaLoggingEvent : log4net.Core.LoggingEvent
  {
    #region Member variables
    private int mLogLevel = 0;
    private WelreliaLogger mWelreliaLogger = null;
    #endregion

    /// <summary>
    /// Forwards every argument unchanged to the log4net base constructor.
    /// </summary>
    public WelreliaLoggingEvent(Type callerStackBoundaryDeclaringType, log4net.Repository.ILoggerRepository repository, string loggerName, log4net.Core.Level level, object message, Exception exception) : base(callerStackBoundaryDeclaringType, repository, loggerName, level, message, exception)
    {
    }
    

    #region Properties

    /// <summary>
    /// Log level of the logger
    /// </summary>
    public int LogLevel
    {
      get { return mLogLevel; }
      internal set { mLogLevel = value; }
    }

    /// <summary>
    /// Attempt of storing the initiating Logger for re-logging from Rendering
    /// </summary>
    public WelreliaLogger WelreliaLogger
    {
      get { return mWelreliaLogger; }
      internal set { mWelreliaLogger = value; }
    }

    #endregion
  }
}
