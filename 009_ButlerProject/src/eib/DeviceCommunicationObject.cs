using System;

namespace Butler.Project.eib
{
    /// <summary>
    /// A communication object of a KNX device
    /// </summary>
    [Serializable]
    public partial class DeviceCommunicationObject : Descriptor
    {
    }
}
