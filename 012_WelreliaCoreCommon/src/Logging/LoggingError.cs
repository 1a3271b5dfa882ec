namespace Welrelia.Core.Common.Logging
{
	/// <summary>
	/// Error codes of the logging framework.
	/// </summary>
	public enum LoggingError
	{
		InvalidLogConfiguration,
		InvalidLogLevel,
		LoggerHasNoConfiguration,
	}
}
