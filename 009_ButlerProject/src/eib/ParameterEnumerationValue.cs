using System;

namespace Butler.Project.eib
{
    /// <summary>
    /// One choice of an enumerated KNX device parameter
    /// </summary>
    [Serializable]
    public class ParameterEnumerationValue
    {
        public string Description { get; set; }

        public string BinaryValue { get; set; }

        public long DisplayOrder { get; set; }

        public string DisplayedValue { get; set; }

        public long RealValue { get; set; }
    }
}
