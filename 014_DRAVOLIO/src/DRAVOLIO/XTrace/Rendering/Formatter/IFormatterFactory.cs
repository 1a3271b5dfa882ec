namespace DRAVOLIO.XTrace.Rendering.Formatter
{
	/// <summary>
	/// Using the factory pattern to creat a context delage.
	/// </summary>
	public interface IFormatterFactory 
	{
		IFormatter Create();
	}
}
