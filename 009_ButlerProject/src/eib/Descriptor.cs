using System;

namespace Butler.Project.eib
{
    /// <summary>
    /// Key, name and description of a KNX project item, and whether it was changed
    /// </summary>
    [Serializable]
    public class Descriptor
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool Modified { get; set; }
    }
}
