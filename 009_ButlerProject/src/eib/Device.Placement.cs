using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Butler.Project.Application;

namespace Butler.Project.eib
{
    /// <summary>
    /// What the configurator shows of a device: its short name, its line and address on the bus
    /// (-1 while it has none), its catalogue data, the media it works on and the real devices it
    /// offers
    /// </summary>
    public partial class Device
    {
        private short mAddress = -1;
        private Dictionary<string, MediumType> mMediumTypes = new Dictionary<string, MediumType>();
        private ObservableCollection<AbstractRealDevice> mRealDeviceTemplates = new ObservableCollection<AbstractRealDevice>();

        public string ShortName { get; set; }

        public Line Line { get; set; }

        public short Address
        {
            get { return mAddress; }
            set { mAddress = value; }
        }

        public string ManufacturerName { get; set; }

        public string ProductFamily { get; set; }

        public string ProductType { get; set; }

        public string OrderNumber { get; set; }

        public string ProductName { get; set; }

        public Dictionary<string, MediumType> MediumTypes
        {
            get { return mMediumTypes; }
        }

        public ObservableCollection<AbstractRealDevice> RealDeviceTemplates
        {
            get { return mRealDeviceTemplates; }
        }
    }
}
