/*
 * Three log file detail levels, numbered 0 (Minimal) to 2 (Full).
 */
namespace Butler.WSContracts.Communication
{
	public enum Log4netLevel
	{
		Minimal,
		Middle,
		Full
	}
}
