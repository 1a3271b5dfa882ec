/*
 * The parameters of a processor, read and written by their identifier (UUID).
 */
using System;
using System.Collections.Generic;

using Butler.Core.ErrorHandling;
using Butler.WSContracts;

namespace Butler.Project.Application
{
    [Serializable]
    public class ParamManager
    {
        public ParamManager()
        {
            Parameters = new List<AbstractParameter>();
        }

        public List<AbstractParameter> Parameters { get; private set; }

        /// <summary>
        /// Returns the parameter's value without conversion, as an object; a parameter that holds
        /// nothing gives null.
        /// </summary>
        public object Get(WSIdentifier id)
        {
            return Find(id).UntypedValue;
        }

        /// <summary>
        /// The text is parsed by the parameter's own Set, so errors from parsing come from there.
        /// </summary>
        public void Set(WSIdentifier id, string value)
        {
            Find(id).Set(value);
        }

        /// <summary>
        /// Matches by UUID alone, and the first parameter with that UUID wins. If none matches, a
        /// ButlerException naming the human-readable id is thrown instead of returning null.
        /// </summary>
        private AbstractParameter Find(WSIdentifier id)
        {
            AbstractParameter param = Parameters.Find(p => p.Identifier.UUID == id.UUID);
            if (param == null)
            {
                throw new ButlerException("unknown parameter " + id.HumanreadableUniqueId);
            }

            return param;
        }
    }
}
