using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Butler.Project.Application;

namespace Butler.Project.eib
{
    /// <summary>
    /// A KNX device (or a device template) with its parameters and communication objects, by key,
    /// and what the configurator shows of it: its short name, its line and address on the bus
    /// (-1 while it has none), its catalogue data, the media it works on and the real devices it
    /// offers
    /// </summary>
    [Serializable]
    public class Device : Descriptor
    {
        private short mAddress = -1;
        private Dictionary<string, MediumType> mMediumTypes = new Dictionary<string, MediumType>();
        private ObservableCollection<AbstractRealDevice> mRealDeviceTemplates = new ObservableCollection<AbstractRealDevice>();

        public Device()
        {
            DeviceParameters = new Dictionary<string, DeviceParameter>();
            DeviceCommunicationObjects = new Dictionary<string, DeviceCommunicationObject>();
        }

        public bool IsTemplate { get; set; }

        public Dictionary<string, DeviceParameter> DeviceParameters { get; private set; }

        public Dictionary<string, DeviceCommunicationObject> DeviceCommunicationObjects { get; private set; }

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

        /// <summary>
        /// The communication object with the key, null if the device has none
        /// </summary>
        public DeviceCommunicationObject GetDeviceCommunicationObject(string key)
        {
            DeviceCommunicationObject obj;
            DeviceCommunicationObjects.TryGetValue(key, out obj);
            return obj;
        }
    }
}
