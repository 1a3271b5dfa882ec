namespace Welrelia.Core.Common.Monitoring
{
	/// <summary>
	/// A descriptor that stands for an object and hands out that object itself.
	/// </summary>
	public interface IRealValueHolder
	{
		object RealValue { get; }
	}
}
