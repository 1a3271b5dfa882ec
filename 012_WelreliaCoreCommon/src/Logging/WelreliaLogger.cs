/*
 * Routes numbered-level messages from named loggers to a private log4net hierarchy per logger and,
 * optionally, to the global log4net repository, dropping messages above the active configuration's
 * level. Each logger keeps case-insensitive named configurations, and one of them must be made
 * active before anything is written; until then, and while the active level is 0, all output is
 * suppressed. Output is the single path every Log overload takes: it validates the level, updates
 * the optional static counters, builds the event and dispatches it. The counters are shared by all
 * loggers through static dictionaries guarded by gLogCounter, and LogCounter writes a report of
 * them at most once every ten seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using DRAVOLIO.XTrace.Rendering;

namespace Welrelia.Core.Common.Logging  {
	public class WelreliaLogger {
		#region Fields
		private readonly string mName;
		private WelreliaLogConfiguration mActiveWelreliaLogConfiguration;
		private readonly Logger mLogger;
		private bool mLateInitialize;
		private readonly Dictionary<string, WelreliaLogConfiguration> mLogConfigurations = new Dictionary<string, WelreliaLogConfiguration>(StringComparer.OrdinalIgnoreCase);
		#endregion Fields

		public WelreliaLogger(string name) : this(name,false){
		}

		/// <summary>
		/// Each logger gets its own new Hierarchy with no appenders, so nothing is written until
		/// SetAppender adds one. The Debug threshold matches the Debug level that Output always
		/// puts on its own events.
		/// </summary>
		public WelreliaLogger(string name, bool lateInitialize) {
			mName = name;
			mLateInitialize = lateInitialize;
			Hierarchy h = new Hierarchy();
			h.Threshold = Level.Debug;
			h.Configured = true;
			mLogger = h.GetLogger(Name, h.LoggerFactory);
		}

		public void SetAppender(AppenderSkeleton appender) {
			mLogger.AddAppender(appender);
		}

		#region Properties
		public string Name {
			get { return mName; }
		}

		public bool LateInitialize {
			get { return mLateInitialize; }
		}

		#region Runtime statistics
		/// <summary>
		/// Static, so switching it affects every logger at once; when on, each Output call walks
		/// the stack to record its call site.
		/// </summary>
		public static bool GenerateLogChampions {
			get { return mGenerateLogChampions; }
			set { mGenerateLogChampions = value; }
		}

		public static bool GenerateStatistic {
			get { return mGenerateStatistic; }
			set { mGenerateStatistic = value; }
		}
		#endregion Runtime statistics
		#endregion Properties

		#region Configurations
		/// <summary>
		/// where loggers are defined, you may set up for each logger different configurations ( for example: Error, Data Level2)
		/// but you can switch to the configurations later, at some point in your code
		/// </summary>
		/// <param name="WelreliaLogConfiguration"></param>
		internal void AddConfiguration(WelreliaLogConfiguration WelreliaLogConfiguration){
			AddConfiguration(WelreliaLogConfiguration.Name,WelreliaLogConfiguration.LogLevel);
		}

		/// <summary>
		/// Names match case-insensitively, so adding "Error" after "ERROR" only updates the
		/// existing entry's level instead of adding a second one.
		/// </summary>
		internal void AddConfiguration(string name, int logLevel) {
			if (mLogConfigurations.ContainsKey(name)){
				mLogConfigurations[name].LogLevel = logLevel;
				return;
			}
			mLogConfigurations.Add(name,new  WelreliaLogConfiguration(name,logLevel));
		}

		public WelreliaLogConfiguration this[string name]{
			get{
				if (!mLogConfigurations.ContainsKey(name)) return null;
				return mLogConfigurations[name];
			}
		}

		/// <summary>
		/// Walks the dictionary in enumeration order, so an index means nothing beyond that order.
		/// An index that is negative or not less than the count returns null.
		/// </summary>
		public WelreliaLogConfiguration this[int index]{
			get{
				int i = 0;
				foreach (KeyValuePair<String, WelreliaLogConfiguration> setting in mLogConfigurations){
					if (i++ == index) return setting.Value;
				}
				return null;
			}
		}
		#endregion Configurations

		#region Public functions
		
		public bool WouldLog(int level) {
			//avoid using the overloaded methods which accept a parameter anyhow  
			//  and would cause several method calls just to learn that it wouldn't log...
			if (level <= 0) {
				throw new ArgumentException(WelreliaException.RetrieveErrorText(LoggingError.InvalidLogLevel, level));
			}
			// A missing active configuration or a level of 0 disables logging entirely. With
			// active level 3, WouldLog(2) and WouldLog(3) return true and WouldLog(4) returns
			// false.
			if ((mLogger == null) || (mActiveWelreliaLogConfiguration == null) || (mActiveWelreliaLogConfiguration.LogLevel == 0)){
				return false;
			}
			if (mActiveWelreliaLogConfiguration.LogLevel >= level) return true;
			return false;
		}

		public void Log(int level, Object data){
			Output(level,data,null);
		}

		public void Log(int level, string text){
			// The running character total is guarded by the same lock as the static counters.
			lock (gLogCounter) {
				if (text != null) gLogSize += text.Length;
			}
			// The cast selects the object overload; without it, the call would resolve to this
			// method again.
			Log(level, (Object) text);
		}

		public void LogParms(int level, string format, params object[] parameters){
			string tmpStr;
			// With no parameters the format is logged as-is, so braces in it are never parsed by
			// String.Format.
			if (parameters.Length == 0) {
				tmpStr = format;
			} else {
				tmpStr = format == null ? "" : String.Format(format, parameters);
			}
			lock (gLogCounter) {
				if (tmpStr != null) gLogSize += tmpStr.Length;
			}
			Log(level, (Object) tmpStr);
		}

		public void Log(int level, Exception ex){
			Output(level, null,ex);
		}

		public void Log(int level, object obj, Exception ex) {
			Output(level, obj, ex);
		}

		public void Log(int level, string obj, Exception ex) {
			Output(level, obj, ex);
		}

		#endregion Public functions

		#region Runtime statistics
		private static readonly Dictionary<string,ActiveInactive> gLogCounter = new Dictionary<string, ActiveInactive>();
		private static readonly Dictionary<string,ActiveInactive> gLastLogCounter = new Dictionary<string, ActiveInactive>();
		private static readonly Dictionary<string,ActiveInactive> gLogChampion = new Dictionary<string, ActiveInactive>();
		private static readonly Dictionary<string,ActiveInactive> gLastLogChampion = new Dictionary<string, ActiveInactive>();
		private static readonly DateTime gStartLogging = DateTime.Now;
		private static DateTime gLastLogPrint = DateTime.MinValue;
		/// <summary>
		/// Ten seconds between statistics reports.
		/// </summary>
		private static readonly TimeSpan gLogPrintInterval = new TimeSpan(0,0,0,10);
		private static long gLogSize = 0;

		/// <summary>
		/// Holds two counts for one key, one for messages that passed the level check and one for
		/// messages that were dropped; the bool indexer picks which.
		/// </summary>
		class ActiveInactive {
			private int mActive;
			private int mInactive;

			public ActiveInactive(int active, int inactive) {
				mActive = active;
				mInactive = inactive;
			}

			public int this[bool active] {
				get { return active ? mActive: mInactive; }
				set {
					if (active) {
						mActive = value;
					} else {
						mInactive = value;
					}
				}
			}

			public int Active {
				get { return mActive; }
				set { mActive = value; }
			}

			public int Inactive {
				get { return mInactive; }
				set { mInactive = value; }
			}
		}

		class LogEntryComparer : IComparer<KeyValuePair<string, ActiveInactive>> {
			private bool mActive;
			public LogEntryComparer(bool active) {
				Active = active;
			}

			public bool Active {
				get { return mActive; }
				set { mActive = value; }
			}

			public int Compare(KeyValuePair<string, ActiveInactive> x, KeyValuePair<string, ActiveInactive> y) {
				// Subtracting x from y sorts in descending order: counts 5 and 12 put 12 first.
				return y.Value[mActive] - x.Value[mActive];
			}
		}

		class LogChampionSorter:IComparer<KeyValuePair<string, ActiveInactive>> {
			
			private bool mActive;
			public LogChampionSorter(bool active) {
				mActive = active;
			}

			public int Compare(KeyValuePair<string, ActiveInactive> x, KeyValuePair<string, ActiveInactive> y) {
				return y.Value[mActive] - x.Value[mActive];
			}
		}

		private static bool mGenerateLogChampions = false;
		private static bool mGenerateStatistic = false;
		#endregion Statistic

		#region Private functions
		private void Output(int level, Object data, Exception ex) {
			// Locking the logger serializes output per logger, so the event fields and the static
			// counters are updated by one thread of this logger at a time.
			lock (mLogger) {
				if (level <= 0) {
					throw new ArgumentException(WelreliaException.RetrieveErrorText(LoggingError.InvalidLogLevel, level));
				}
				if ((mLogger == null) || (mActiveWelreliaLogConfiguration == null) || (mActiveWelreliaLogConfiguration.LogLevel == 0))
					return;
				// A message counts as active when the configured level is at least the message
				// level; inactive ones are still counted before the return below.
				bool active = mActiveWelreliaLogConfiguration.LogLevel >= level;
				if (GenerateLogChampions)
					lock (gLogCounter) {
						DoGenerateLogChampions(active);
					}
				if ((mGenerateStatistic || mGenerateLogChampions) && !active) {
					lock (gLogCounter) {
						LogCounter(active);
					}
				}
				if (!active)
					return;
				string obj = WelreliaUtil.Render(data);
				// The private pipeline always gets log4net's Debug level; the numeric level
				// travels on the event's LogLevel instead.
				WelreliaLoggingEvent Daenroe = new WelreliaLoggingEvent(GetType(), null, Name, Level.Debug, obj, ex);
				Daenroe.LogLevel = level;
				Daenroe.WelreliaLogger = this;
				if (mGenerateStatistic || mGenerateLogChampions) {
					lock (gLogCounter) {
						LogCounter(true);
					}
				}
				if (WelreliaLoggingManager.WelreliaLoggingEnabled) {
					mLogger.Log(Daenroe);
				}

				if (WelreliaLoggingManager.PlainLog4netEnabled) {
					log4net.Core.Level plainlevel = WelreliaToLog4netLevel(level);
					// The rendered text is split on the field tag to rebuild structured fields for
					// plain log4net.
					string [] logelement = obj.Split(new string[]{WelreliaUtil.FIELDTAG}, StringSplitOptions.None);
					LoggingEvent e;
					// Six fields give Type, Id and State from fields 1 to 3 and the message from
					// field 4. Five fields give Type from field 1 and the message from field 3.
					// Any other count is logged as one text with the field tags turned into
					// newlines.
					if ((data is ILogObject) || (logelement.Length == 6)) {
						Render plainObject = new Render(new Render("Type", logelement[1]), new Render("Id", logelement[2]), new Render("State", logelement[3])).SetMessage(logelement[4].Replace("__NL__", "\n").Replace("__CR__", "\r"));
						e = new LoggingEvent(GetType(), LogManager.GetRepository(), Name, plainlevel, plainObject, ex);
					} else if (logelement.Length == 5) {
						Render plainObject = new Render("Type", logelement[1]).SetMessage(logelement[3].Replace("__NL__", "\n").Replace("__CR__", "\r"));
						e = new LoggingEvent(GetType(), LogManager.GetRepository(), Name, plainlevel, plainObject, ex);
					} else {
						e = new LoggingEvent(GetType(), LogManager.GetRepository(), Name, plainlevel, obj.Replace(WelreliaUtil.FIELDTAG, "\n").Replace("__NL__", "\n").Replace("__CR__", "\r").Trim(), ex);
					}
					LogManager.GetRepository().Log(e);
				}
			}
		}

		/// <summary>
		/// WelreliaLoggingLevel is Trace, Info, Debug
		/// Log4net Level can be found in Level: such as OFF, FATAL, ERROR, WARN, INFO, DEBUG, ALL
		/// </summary>
		/// <param name="Daenrolevel"></param>
		/// <returns></returns>
		private static log4net.Core.Level WelreliaToLog4netLevel(int Daenrolevel){
			// Level 1 maps to Info, 2 to Debug, and every other level, including 3, falls through
			// to Trace.
			log4net.Core.Level plainlevel = log4net.Core.Level.Trace;
			if (Daenrolevel == 1) plainlevel = log4net.Core.Level.Info;
			if (Daenrolevel == 2) plainlevel = log4net.Core.Level.Debug;
			return plainlevel;
		}

		private static void DoGenerateLogChampions(bool active) {
			int i = 0;
			StackFrame stackFrame;
			// Starts one frame above this method and steps outward while the frame is in this
			// library's module, so the recorded location is the first frame outside it.
			do {
				stackFrame = new StackFrame(i += 1, true);
			} while (string.Compare(stackFrame.GetMethod().Module.Name, typeof(WelreliaLogger).Module.Name, true) == 0);
			String location = stackFrame.ToString();
			// The frame's text is the key, so each distinct call site gets its own pair of
			// counters.
			if (!gLogChampion.ContainsKey(location)) gLogChampion.Add(location, new ActiveInactive(0, 0));
			gLogChampion[location][active]++;
		}

		/// <summary>
		/// Callers hold the gLogCounter lock. Because gLastLogPrint starts at MinValue, the first
		/// counted message triggers a report at once.
		/// </summary>
		private void LogCounter(bool active) {
			if (!gLogCounter.ContainsKey(Name)){
				gLogCounter.Add(Name,new ActiveInactive(0, 0));
			}
			gLogCounter[Name][active]++;
			if (DateTime.Now > (gLastLogPrint + gLogPrintInterval)) {
				gLastLogPrint = DateTime.Now;
				// The elapsed time prints only hours, minutes and seconds, so whole days are left
				// out of the header.
				TimeSpan ts = DateTime.Now - gStartLogging;
				if (mGenerateStatistic) {
					StringBuilder sb = new StringBuilder();
					sb.AppendFormat("{0:00}:{1:00}:{2:00}:\r\n", ts.Hours, ts.Minutes, ts.Seconds);
					sb.AppendLine();
					Display_LogCounter(true, sb, "ACTIVE:");
					sb.AppendLine();
					Display_LogCounter(false, sb, "INACTIVE:");
					sb.AppendLine();
					// The snapshot taken after a report is the baseline the next report uses to
					// show growth per entry.
					gLastLogCounter.Clear();
					foreach (KeyValuePair<string, ActiveInactive> entry in gLogCounter) gLastLogCounter.Add(entry.Key, new ActiveInactive(entry.Value.Active, entry.Value.Inactive));
					WelreliaLoggingManager.StatisticsLog.Info(sb.ToString());
				}
				if (mGenerateLogChampions) {
					StringBuilder sb = new StringBuilder();
					sb.AppendFormat("{0:00}:{1:00}:{2:00}:\r\n", ts.Hours, ts.Minutes, ts.Seconds);
					sb.AppendLine();
					sb.AppendFormat("======================================================================");
					sb.AppendLine();
					Display_LogChampions(true, sb, "ACTIVE:");
					sb.AppendLine();
					Display_LogChampions(false, sb, "INACTIVE:");
					sb.AppendLine();
					gLastLogChampion.Clear();
					foreach (KeyValuePair<string, ActiveInactive> entry in gLogChampion) gLastLogChampion.Add(entry.Key, new ActiveInactive(entry.Value.Active, entry.Value.Inactive));
					WelreliaLoggingManager.LogChampionsLog.Info(sb.ToString());
				}
			}
		}

		private static void Display_LogChampions(bool active, StringBuilder sb, string header) {
			sb.Append(header);
			sb.AppendLine();
			List<KeyValuePair<string, ActiveInactive>> list = new List<KeyValuePair<string, ActiveInactive>>();
			foreach (KeyValuePair<string, ActiveInactive> entry in gLogChampion) {
				list.Add(entry);
			}
			// Only the ten call sites with the highest counts for the chosen side are printed.
			list.Sort(new LogChampionSorter(active));
			int count = 0;
			foreach (KeyValuePair<string, ActiveInactive> entry in list) {
				int last = 0;
				if (gLastLogChampion.ContainsKey(entry.Key)) last = gLastLogChampion[entry.Key][active];
				string diff = "";
				// The delta is shown only when the count changed since the last report; a call
				// site new since then is compared against 0.
				if (last != entry.Value[active]) diff = String.Format(",+{0:N0}", entry.Value[active] - last);
				sb.AppendFormat("  [{0,8:N0}{2}] {1}", entry.Value[active], entry.Key, diff);
				sb.AppendLine();
				if ((++count) == 10) break;
			}
		}

		private static void Display_LogCounter(bool active, StringBuilder sb, string header) {
			StringBuilder sb1 = new StringBuilder(1000);
			List<KeyValuePair<string, ActiveInactive>> list = new List<KeyValuePair<string, ActiveInactive>>();
			// All loggers are listed, sorted from the highest count to the lowest.
			list.AddRange(gLogCounter);
			list.Sort(new LogEntryComparer(active));

			long linesLast = 0;
			foreach (KeyValuePair<string, ActiveInactive> entry in gLastLogCounter) {
				linesLast += entry.Value[active];
			}
			long lines = 0;
			foreach (KeyValuePair<string, ActiveInactive> entry in list) {
				int last = 0;
				if (gLastLogCounter.ContainsKey(entry.Key)) last = gLastLogCounter[entry.Key][active];
				string diff = "";
				if (last != entry.Value[active]) diff = String.Format(",+{0:N0}", entry.Value[active] - last);
				lines += entry.Value[active];
				sb1.AppendFormat("  {0}({1:N0}{2})", entry.Key, entry.Value[active], diff);
				sb1.AppendLine();
			}
			string tmpStr = "";
			// Total growth since the previous report: if the previous snapshot summed to 40 and
			// now 55, the header shows "(55+15)".
			if (linesLast != lines) tmpStr = String.Format("+{0:N0}", lines - linesLast);
			string tmpStr2 = String.Format("{0} ({1:N0}{2})\r\n", header, lines, tmpStr);

			sb.Append(tmpStr2);
			sb.Append(sb1);
		}
		#endregion Private functions

		#region Helper functions
		/// <summary>
		/// Linear case-insensitive search; an unknown name throws and leaves the current active
		/// configuration unchanged.
		/// </summary>
		public void SetActiveConfiguration(string name) {
			foreach (KeyValuePair<string, WelreliaLogConfiguration> entry in mLogConfigurations) {
				if (String.Compare(entry.Key, name, true) == 0) {
					mActiveWelreliaLogConfiguration = entry.Value;
					return;
				}
			}
			throw new ArgumentException(WelreliaException.RetrieveErrorText(LoggingError.InvalidLogConfiguration, name));
		}

		internal void SetActiveLogConfiguration(WelreliaLogConfiguration activeWelreliaLogConfiguration) {
			// The late-initialize flag is cleared before the lookup, so it stays cleared even when
			// the configuration is not found and the method throws.
			mLateInitialize = false;
			foreach (KeyValuePair<string, WelreliaLogConfiguration> entry in mLogConfigurations) {
				if (String.Compare(entry.Key, activeWelreliaLogConfiguration.Name, true) == 0) {
					mActiveWelreliaLogConfiguration = entry.Value;
					return;
				}
			}
			throw new ArgumentException(WelreliaException.RetrieveErrorText(LoggingError.LoggerHasNoConfiguration, Name, activeWelreliaLogConfiguration.Name));
		}
		#endregion Helper functions
	}
}
