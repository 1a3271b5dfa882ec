using System;
using System.Collections.Generic;

namespace Butler.Project.eib
{
    /// <summary>
    /// The value type of a KNX device parameter: base type, range, hint and enumeration values
    /// </summary>
    [Serializable]
    public class ParamType
    {
        public ParamType()
        {
            EnumValues = new List<ParameterEnumerationValue>();
        }

        public string BaseType { get; set; }

        public string MinimumValue { get; set; }

        public string MaximumValue { get; set; }

        public string Hint { get; set; }

        public List<ParameterEnumerationValue> EnumValues { get; private set; }
    }
}
