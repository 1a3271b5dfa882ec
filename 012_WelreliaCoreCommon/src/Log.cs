/*
 * Static logging front end that writes timestamped, tab-separated lines to a main log file and a
 * debug log file, optionally echoes them to System.Diagnostics.Trace, and forwards errors to a
 * log4net logger. The GeneralSwitch TraceSwitch decides which levels reach the main file, and
 * setting mNoLog stops file and trace output.
 */
using System;
using System.Diagnostics;

using log4net;

namespace Welrelia.Core.Common
{
	public class Log
	{
		private static readonly ILog mLoggerAdapter = log4net.LogManager.GetLogger("Logger.Exception");
		
		private static TraceSwitch mTraceSwitch = new TraceSwitch("GeneralSwitch", "Entire application");
		/// <summary>
		/// The paths are relative, so they resolve against the process's current directory.
		/// </summary>
		private static LogFile mLogDebug = new LogFile(@"..\..\..\MiniOla\Log\debug.log", (int)Math.Pow(2, 22) - 1, true);
		private static LogFile mLogMain = new LogFile(@"..\..\..\MiniOla\Log\Main.log", true);

		public static bool TraceToConsoleDebugOnly = false;
		public static bool mNoLog = false;

		public static void LogWarning(string warning)
		{
			if(mTraceSwitch.TraceWarning && !mNoLog)
			{
				if(TraceToConsoleDebugOnly)
				{
					Trace.TraceWarning(warning);
				}
				mLogMain.WriteLine(DateTime.Now.ToString() + "\t" + DateTime.Now.Ticks.ToString() + "\t" 
					+ warning);
			}
		}		
		
		/// <summary>
		/// The log4net call comes before, and does not depend on, the mNoLog and switch checks, so
		/// errors still reach log4net when file logging is off.
		/// </summary>
		public static void LogError(string error)
		{			
			if(mLoggerAdapter.IsErrorEnabled)
			{
				mLoggerAdapter.Error(error);				
			}

			if(mTraceSwitch.TraceError && !mNoLog)
			{
				if(TraceToConsoleDebugOnly)
				{
					Trace.TraceError(error);
				}
                mLogMain.WriteLine(DateTime.Now.ToString() + "\t" + DateTime.Now.Ticks.ToString() + "\t"
                    + error);
			}
		}	

		public static void LogInformation(string information)
		{
			if(mTraceSwitch.TraceInfo && !mNoLog)
			{
				if(TraceToConsoleDebugOnly)
				{
					Trace.TraceInformation(information);
				}
				mLogMain.WriteLine(DateTime.Now.ToString() + "\t" + DateTime.Now.Ticks.ToString() + "\t" + information);
			}
		}

		public static void LogVerbose(string verbose)
		{
			if(mTraceSwitch.TraceVerbose && !mNoLog)
			{
				if(TraceToConsoleDebugOnly)
				{
					Trace.WriteLine(verbose);
				}
				mLogMain.WriteLine(DateTime.Now.ToString() + "\t" + DateTime.Now.Ticks.ToString() + "\t"
					+ verbose);
			}
		}

		/// <summary>
		/// Ignores the trace switch: unless mNoLog is set, debug text always goes to Trace and to
		/// the debug file.
		/// </summary>
		public static void LogDebug(string debug)
		{
			if(!mNoLog)
			{
				Trace.WriteLine(debug);
				mLogDebug.WriteLine(DateTime.Now.ToString() + "\t" + DateTime.Now.Ticks.ToString() + "\t" 
					+ debug);
			}
		}
	}
}
