/*
 * Registry of the named WelreliaLoggers of the process. A logger asked for by name before it is set
 * up is pre-created (LateInitialize) and writes nothing until a configuration is added to it and
 * made active; this class is the one place that does both. ActivateConfiguration switches every
 * logger that has a configuration of that name, e.g. from "Error" to "Data Level2".
 * The enable flags choose where WelreliaLogger writes (its own appenders, plain log4net); the
 * statistics and log-champions reports go to the two log4net loggers below.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace Welrelia.Core.Common.Logging
{
	public static class WelreliaLoggingManager
	{
		private static readonly Dictionary<string, WelreliaLogger> mLogger = new Dictionary<string, WelreliaLogger>(StringComparer.OrdinalIgnoreCase);
		private static readonly WelreliaLoggingManagerEnumerator mLoggerEnumerator = new WelreliaLoggingManagerEnumerator(mLogger);
		private static readonly ILog mStatisticsLog = LogManager.GetLogger("Logger.Statistics");
		private static readonly ILog mLogChampionsLog = LogManager.GetLogger("Logger.LogChampions");
		private static bool mWelreliaLoggingEnabled = true;
		private static bool mPlainLog4netEnabled = false;

		/// <summary>
		/// The loggers by name (case-insensitive); an unknown name pre-creates the logger.
		/// </summary>
		public static WelreliaLoggingManagerEnumerator Logger
		{
			get { return mLoggerEnumerator; }
		}

		/// <summary>
		/// Writes to the appenders of each WelreliaLogger.
		/// </summary>
		public static bool WelreliaLoggingEnabled
		{
			get { return mWelreliaLoggingEnabled; }
			set { mWelreliaLoggingEnabled = value; }
		}

		/// <summary>
		/// Writes each message also to the global log4net repository.
		/// </summary>
		public static bool PlainLog4netEnabled
		{
			get { return mPlainLog4netEnabled; }
			set { mPlainLog4netEnabled = value; }
		}

		public static ILog StatisticsLog
		{
			get { return mStatisticsLog; }
		}

		public static ILog LogChampionsLog
		{
			get { return mLogChampionsLog; }
		}

		/// <summary>
		/// Returns the logger of that name, creating it with LateInitialize set when it does not exist.
		/// </summary>
		public static WelreliaLogger PreCreateLogger(string name)
		{
			lock (mLogger)
			{
				WelreliaLogger logger;
				if (!mLogger.TryGetValue(name, out logger))
				{
					logger = new WelreliaLogger(name, true);
					mLogger.Add(name, logger);
				}
				return logger;
			}
		}

		/// <summary>
		/// Adds (or updates the level of) a configuration of the named logger.
		/// </summary>
		public static void AddConfiguration(string loggerName, WelreliaLogConfiguration configuration)
		{
			PreCreateLogger(loggerName).AddConfiguration(configuration);
		}

		/// <summary>
		/// Makes the configuration of that name active in every logger that has one.
		/// </summary>
		public static void ActivateConfiguration(string configurationName)
		{
			foreach (WelreliaLogger logger in Loggers())
			{
				if (logger[configurationName] != null)
				{
					logger.SetActiveLogConfiguration(logger[configurationName]);
				}
			}
		}

		private static List<WelreliaLogger> Loggers()
		{
			lock (mLogger)
			{
				return new List<WelreliaLogger>(mLogger.Values);
			}
		}
	}
}
