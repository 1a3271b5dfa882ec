using System;

namespace Butler.Project.eib
{
    /// <summary>
    /// A communication object of a KNX device, with the short name the configurator shows for it
    /// </summary>
    [Serializable]
    public class DeviceCommunicationObject : Descriptor
    {
        public string ShortName { get; set; }
    }
}
