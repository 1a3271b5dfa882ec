using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{
    /// <summary>
    /// A Value Renderer emits a string representation of a value object.
    /// </summary>
    public interface IValueRenderer : IRenderer
    {
        /// <summary>
        /// Renders the object using the context.
        /// </summary>
        /// <param name="context">The value context.</param>
        void EmitElement(IValueRendererContext context);
    }
}
