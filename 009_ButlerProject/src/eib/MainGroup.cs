using System;
using System.Collections.Generic;
using Butler.Core.Collections;

namespace Butler.Project.eib
{
    /// <summary>
    /// A KNX main group (first part of a group address) with its middle groups
    /// </summary>
    [Serializable]
    public class MainGroup : Descriptor
    {
        public MainGroup()
        {
            MiddleGroups = new ObservableList<MiddleGroup>();
        }

        public short Address { get; set; }

        public IList<MiddleGroup> MiddleGroups { get; private set; }
    }
}
