using System.ComponentModel;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// An item whose property changes are reported (see GenericIPropertyChangeCollectionEventArgs).
    /// </summary>
    public interface IPropertyChange : INotifyPropertyChanged
    {
    }
}
