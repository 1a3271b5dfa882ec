using System;
using System.Collections.Generic;

namespace Butler.Project.eib
{
    /// <summary>
    /// How a KNX device parameter is typed and shown, and which parameters and communication
    /// objects depend on it
    /// </summary>
    [Serializable]
    public class UIParameter : Descriptor
    {
        public UIParameter()
        {
            ParamType = new ParamType();
            DependentParameters = new List<UIParameter>();
            DependentCommunicationObjects = new List<DeviceCommunicationObject>();
        }

        public string DefaultValue { get; set; }

        public string HighAccess { get; set; }

        public string LowAccess { get; set; }

        public long DisplayOrder { get; set; }

        public bool IsPageParameter { get; set; }

        public string ParentParameterValue { get; set; }

        public ParamType ParamType { get; private set; }

        public UIParameter ParentParameter { get; set; }

        public List<UIParameter> DependentParameters { get; private set; }

        public List<DeviceCommunicationObject> DependentCommunicationObjects { get; private set; }
    }
}
