/*
 * The KNX part of a configurator project: its name and its topology areas.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Butler.Project.eib;

namespace Butler.ProjectFile
{
    public class EibProject : INotifyPropertyChanged
    {
        /// <summary>
        /// Backs Name, so the setter can compare before it notifies.
        /// </summary>
        private string mName;

        public EibProject()
        {
            this.Areas = new ObservableCollection<Area>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return this.mName; }
            set
            {
                // Setting the same name raises no PropertyChanged, so Project forwards nothing
                // either.
                if (this.mName == value)
                {
                    return;
                }
                this.mName = value;
                // The handler is copied first so that it cannot become null between the check and
                // the call.
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }

        public ObservableCollection<Area> Areas { get; private set; }
    }
}
