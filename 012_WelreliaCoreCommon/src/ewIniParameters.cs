/*
 * The parameters of one ini section, keyed case-insensitively. Reading a name that is not there
 * adds it with an empty value.
 */
using System.Collections;
using System.Collections.Generic;

namespace Welrelia.Core.Common
{
    public class ewIniParameters : IEnumerable<KeyValuePair<string, ewIniParameter>>
    {
        private Dictionary<string, ewIniParameter> mCol = new Dictionary<string, ewIniParameter>();
        private ewIniSection m_Parent;

        public ewIniSection Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        public ewIniParameter this[string key]
        {
            get { return Add(key); }
        }

        public bool Exists(string key)
        {
            return mCol.ContainsKey(key.ToLower());
        }

        /// <summary>
        /// Adds a parameter with an empty value, or returns the one that has this name.
        /// </summary>
        public ewIniParameter Add(string name)
        {
            ewIniParameter parameter;
            if (!mCol.TryGetValue(name.ToLower(), out parameter))
            {
                parameter = new ewIniParameter();
                parameter.Name = name;
                parameter.Parent = m_Parent;
                mCol.Add(name.ToLower(), parameter);
            }
            return parameter;
        }

        public IEnumerator<KeyValuePair<string, ewIniParameter>> GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCol.GetEnumerator();
        }
    }
}
