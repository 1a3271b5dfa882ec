/*
 * A docked pane of the configurator's workspace: the content it shows.
 */
namespace Butler.GUI.Core
{
    public abstract class AbstractPane<T>
    {
        public abstract T Content { get; }
    }
}
