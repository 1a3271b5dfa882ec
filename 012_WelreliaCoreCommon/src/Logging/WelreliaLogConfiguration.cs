namespace Welrelia.Core.Common.Logging
{
	/// <summary>
	/// A named log level of a logger (for example "Error" = 1, "Data Level2" = 2); the logger writes the
	/// messages whose level is at most the level of its active configuration, and nothing at level 0.
	/// </summary>
	public class WelreliaLogConfiguration
	{
		private readonly string mName;
		private int mLogLevel;

		public WelreliaLogConfiguration(string name, int logLevel)
		{
			mName = name;
			mLogLevel = logLevel;
		}

		public string Name
		{
			get { return mName; }
		}

		public int LogLevel
		{
			get { return mLogLevel; }
			set { mLogLevel = value; }
		}
	}
}
