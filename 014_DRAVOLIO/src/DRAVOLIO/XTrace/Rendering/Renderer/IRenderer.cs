namespace DRAVOLIO.XTrace.Rendering.Renderer
{
    /// <summary>
    /// Every specified Renderer must at least impliment this interface. Don't extend it.
    /// Rather follow the Bridge Pattern and extend the Struct or Value interfaces. 
    /// </summary>
    public interface IRenderer
    {
    }
}
