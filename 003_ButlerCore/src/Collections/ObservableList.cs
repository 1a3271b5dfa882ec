using System.Collections.ObjectModel;

namespace Butler.Core.Collections
{
    /// <summary>
    /// A list that reports its changes through CollectionChanged
    /// </summary>
    public class ObservableList<T> : ObservableCollection<T>
    {
    }
}
