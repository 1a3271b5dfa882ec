namespace Welrelia.Core.Common.Statemanagement
{
	/// <summary>
	/// Context handed to the StartHandling subscribers of a state item.
	/// </summary>
	public interface IStateItemContextInfo
	{
	}
}
