/*
 * Wraps a real device (a processor built from a device's communication objects) as a tree item;
 * its name is the device's description.
 */
using System;
using Butler.GUI.Core.ViewModels;
using Butler.Project.Application;

namespace Butler.GUI.WPF.ViewModels
{
    public class RealDeviceViewModel : TreeViewItemViewModel
    {
        private readonly AbstractRealDevice mRealDevice;

        public RealDeviceViewModel(AbstractRealDevice realDevice)
        {
            if (realDevice == null)
            {
                throw new ArgumentNullException("realDevice");
            }
            this.mRealDevice = realDevice;
        }

        public AbstractRealDevice RealDevice
        {
            get { return this.mRealDevice; }
        }

        public string Name
        {
            get { return this.mRealDevice.Description.Value; }
            set
            {
                if (this.mRealDevice.Description.Value == value)
                {
                    return;
                }
                this.mRealDevice.Description.Value = value;
                NotifyPropertyChanged("Name");
            }
        }
    }
}
