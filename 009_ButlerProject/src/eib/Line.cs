using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Butler.Project.eib
{
    /// <summary>
    /// A KNX line (second part of a physical address) in its area, with the devices on it; a
    /// device added here gets the line as its line
    /// </summary>
    [Serializable]
    public class Line : Descriptor
    {
        public Line()
        {
            Devices = new ObservableCollection<Device>();
            Devices.CollectionChanged += Devices_CollectionChanged;
        }

        public short Address { get; set; }

        public Descriptor Parent { get; set; }

        public ObservableCollection<Device> Devices { get; private set; }

        private void Devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Device device in e.NewItems)
                {
                    device.Line = this;
                }
            }
        }
    }
}
