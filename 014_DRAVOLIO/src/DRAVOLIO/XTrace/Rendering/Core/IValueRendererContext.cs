namespace DRAVOLIO.XTrace.Rendering.Core
{
    /// <summary>
    /// Value Renderer only emits a value object to the rendering framework.
    /// Only emit value objects to be nested.
    /// </summary>
	public interface IValueRendererContext : IContext
	{
        /// <summary>
        /// a value renderer only emits handles a field value and emits a string.
        /// </summary>
        /// <param name="text">string by converting the field value to a string representation.</param>
        void EmitString(string text);
	}
}
