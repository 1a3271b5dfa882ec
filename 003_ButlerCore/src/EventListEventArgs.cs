using System;

namespace Butler.Core
{
    /// <summary>
    /// Event data naming the list item that was added or removed
    /// </summary>
    public class EventListEventArgs<T> : EventArgs
    {
        public EventListEventArgs(T listItem)
        {
            ListItem = listItem;
        }

        public T ListItem { get; private set; }
    }
}
