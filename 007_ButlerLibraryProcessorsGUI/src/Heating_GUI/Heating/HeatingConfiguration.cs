/*
 * The heating week plan behind the heating screen: its scenarios, and the interval the user has
 * selected, with a change notification so the edit bar follows the selection.
 */
using System.Collections.ObjectModel;

namespace Butler.Library.Processors.GUI.Heating_GUI.Heating
{
    public class HeatingConfiguration : HeatingBase
    {
        private HeatingInterval _selectedInterval;

        /// <summary>
        /// The screen passes true; nothing in the callers gives the flag a meaning, so it is not
        /// used.
        /// </summary>
        public HeatingConfiguration(bool initialize)
        {
            Scenarios = new ObservableCollection<HeatingScenario>();
        }

        public ObservableCollection<HeatingScenario> Scenarios { get; private set; }

        public HeatingInterval SelectedInterval
        {
            get { return _selectedInterval; }
            set
            {
                _selectedInterval = value;
                OnPropertyChanged("SelectedInterval");
            }
        }
    }
}
