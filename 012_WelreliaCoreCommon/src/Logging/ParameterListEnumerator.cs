/*
 * Exposes the Parameter values of a ParameterDict for lookup and enumeration without exposing its
 * keys. The name indexer, the position indexer and both enumerators all read the one wrapped
 * dictionary, so later changes to it show through here at once.
 */
using System.Collections.Generic;
using System.Collections;

using Welrelia.Core.Common.Logging;

namespace Welrelia.Core.Common.Logging
{
    internal class ParameterListEnumerator : IEnumerable<Parameter>
    {
        private ParameterDict mParameter;

        public ParameterListEnumerator(ParameterDict parameter)
        {
            mParameter = parameter;
        }

        public int Count
        {
            get
            {
                return mParameter.Count;
            }
        }

        public Parameter this[string name]
        {
            get
            {
                // A missing name yields null instead of the exception the dictionary indexer would
                // throw.
                if (!mParameter.ContainsKey(name))
                {
                    return null;
                }

                return mParameter[name];
            }
        }

        public Parameter this[int index]
        {
            get
            {
                // Position follows the dictionary's enumeration order and is found by a linear
                // walk, so index 2 returns the third value yielded. A negative or too-large index
                // ends the loop with null.
                int             counter = 0;

                foreach (KeyValuePair<string, Parameter> pair in mParameter)
                {
                    if (counter++ == index)
                    {
                        return pair.Value;
                    }
                }
                return null;
            }
        }

        #region IEnumerable<Parameter> Members

        public IEnumerator<Parameter> GetEnumerator()
        {
            foreach (KeyValuePair<string, Parameter> pair in mParameter)
            {
                yield return pair.Value;
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (KeyValuePair<string, Parameter> pair in mParameter)
            {
                yield return pair.Value;
            }
        }

        #endregion
    }
}
