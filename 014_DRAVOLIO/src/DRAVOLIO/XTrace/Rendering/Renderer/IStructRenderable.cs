using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{

    /// <summary>
    /// Interface for struct renderable.
    /// </summary>
    public interface IStructRenderable
    {

        /// <summary>
        /// The method called to render an object with the given context.
        /// </summary>
        /// <param name="context">Current object reference.</param>
        void DoRender(IStructRendererContext context);
    }
}
