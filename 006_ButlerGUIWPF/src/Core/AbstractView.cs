/*
 * A document view of the configurator's workspace: the content it shows and its title.
 */
namespace Butler.GUI.Core
{
    public abstract class AbstractView<T>
    {
        public abstract T Content { get; }

        public string Title { get; set; }
    }
}
