/*
 * Gives heating types a PropertyChanged event that subclasses raise through OnPropertyChanged with
 * the changed property's name.
 */
using System.ComponentModel;

namespace Butler.Library.Processors.GUI.Heating_GUI.Heating
{
    public class HeatingBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
