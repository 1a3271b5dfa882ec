/*
 * A configurator project: its KNX part (EIBProj). A change of the KNX part (e.g. its name) is
 * reported as a change of the project.
 */
using System.ComponentModel;

namespace Butler.ProjectFile
{
    public class Project : INotifyPropertyChanged
    {
        public Project()
        {
            this.EIBProj = new EibProject();
            this.EIBProj.PropertyChanged += EIBProj_PropertyChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public EibProject EIBProj { get; private set; }

        private void EIBProj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs("EIBProj." + e.PropertyName));
            }
        }
    }
}
