namespace Welrelia.Core.Common.MessageExplorerBase.Interfaces
{
	/// <summary>
	/// A source whose messages can be executed (MessageExplorerMessage.IsExecuteable / Execute).
	/// </summary>
	public interface IExecutor
	{
		bool IsMessageExecuteable(MessageExplorerMessage message);
		bool Execute(MessageExplorerMessage message);
	}
}
