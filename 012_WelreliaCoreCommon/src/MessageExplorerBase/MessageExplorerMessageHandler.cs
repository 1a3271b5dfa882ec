namespace Welrelia.Core.Common.MessageExplorerBase
{
	/// <summary>
	/// Receives each new message of a source (ISource.NewEntry).
	/// </summary>
	public delegate void MessageExplorerMessageHandler(MessageExplorerMessage message);
}
