using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Butler.Project.eib
{
    /// <summary>
    /// A KNX area (first part of a physical address) with its lines; a line added here gets the
    /// area as its parent
    /// </summary>
    [Serializable]
    public class Area : Descriptor
    {
        public Area()
        {
            Lines = new ObservableCollection<Line>();
            Lines.CollectionChanged += Lines_CollectionChanged;
        }

        public short Address { get; set; }

        public ObservableCollection<Line> Lines { get; private set; }

        private void Lines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Line line in e.NewItems)
                {
                    line.Parent = this;
                }
            }
        }
    }
}
