using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{
    /// <summary>
    /// Interface for value renderable.
    /// </summary>
    public interface IValueRenderable
    {
        /// <summary>
        /// Render object with given context.
        /// </summary>
        /// <param name="context">Current Object reference.</param>
        void DoRender(IValueRendererContext context);
    }
}
