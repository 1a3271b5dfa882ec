namespace Welrelia.Core.Common.Tests
{
	/// <summary>
	/// Lifecycle step last reached by a test job.
	/// </summary>
	public enum JobState
	{
		created,
		started,
		stopped,
		destroyed
	}
}
