using System;
using System.Collections.Generic;

namespace Butler.Project.eib
{
    /// <summary>
    /// A KNX device (or a device template) with its parameters and communication objects, by key
    /// </summary>
    [Serializable]
    public partial class Device : Descriptor
    {
        public Device()
        {
            DeviceParameters = new Dictionary<string, DeviceParameter>();
            DeviceCommunicationObjects = new Dictionary<string, DeviceCommunicationObject>();
        }

        public bool IsTemplate { get; set; }

        public Dictionary<string, DeviceParameter> DeviceParameters { get; private set; }

        public Dictionary<string, DeviceCommunicationObject> DeviceCommunicationObjects { get; private set; }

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
