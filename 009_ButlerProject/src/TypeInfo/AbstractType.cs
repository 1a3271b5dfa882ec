/*
 * A data type the ports carry. A discrete type lists its keys, each with the texts it is shown as.
 */
using System;
using System.Collections.Generic;

using Butler.Core.Localisation;

namespace Butler.Project.TypeInfo
{
    [Serializable]
    public abstract class AbstractType
    {
        protected AbstractType()
        {
            LookupTable = new Dictionary<string, LocalizedButlerString>();
        }

        public int Id { get; set; }

        public bool IsDiscret { get; set; }

        public Dictionary<string, LocalizedButlerString> LookupTable { get; private set; }
    }
}
