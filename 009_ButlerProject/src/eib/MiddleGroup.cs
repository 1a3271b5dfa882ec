using System;

namespace Butler.Project.eib
{
    /// <summary>
    /// A KNX middle group (second part of a group address)
    /// </summary>
    [Serializable]
    public class MiddleGroup : Descriptor
    {
        public short Address { get; set; }
    }
}
