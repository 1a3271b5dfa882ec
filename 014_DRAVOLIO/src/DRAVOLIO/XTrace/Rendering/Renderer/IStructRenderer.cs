using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{
    /// <summary>
    /// A Struct Renderer is used to emit name/value pairs where values are Objects.
    /// </summary>
    public interface IStructRenderer : IRenderer
    {
        /// <summary>
        /// Renders the object using the context.
        /// </summary>
        /// <param name="context">The structutal context.</param>
        void EmitElement(IStructRendererContext context);
    }
}
