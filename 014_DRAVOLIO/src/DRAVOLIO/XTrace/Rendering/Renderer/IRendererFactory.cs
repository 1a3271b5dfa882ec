namespace DRAVOLIO.XTrace.Rendering.Renderer
{
	/// <summary>
	/// This is the interface of the renderer factory. Each renderer factory should impliment this interface.
	/// </summary>
	public interface IRendererFactory
	{
	    IRenderer Create();
    }
}
