/*
 * Kinds of file a transfer can carry, numbered 0 to 3.
 */
namespace Butler.WSContracts.FileTransfer
{
	public enum FileType
	{
		LogFiles,
		ProjectFiles,
		VisuFiles,
		Database
	}
}
