/*
 * Named enum item lists keyed by name. Add returns the existing list or creates an empty one,
 * while AddObj always stores the given list, replacing any list with the same name.
 */
using System.Collections;
using System.Collections.Generic;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgEnums :IEnumerable
    {
        private Dictionary<string, CfgEnumItems> mCol;

        public CfgEnumItems Add(string sName)
        {
            CfgEnumItems _Add = null;

            CfgEnumItems asdCfgEnumItems;
            if (!Exists(sName))
            {
                asdCfgEnumItems = new CfgEnumItems();
                asdCfgEnumItems.Name = sName;
                mCol.Add(sName, asdCfgEnumItems);
            }
            else
                asdCfgEnumItems = mCol[sName];
            _Add = asdCfgEnumItems;
            asdCfgEnumItems = null;
            return _Add;
        }

        public CfgEnumItems AddObj(CfgEnumItems objEnumItems)
        {
            if (!this.Exists(objEnumItems.Name))
                this.mCol.Add(objEnumItems.Name, objEnumItems);
            else
            {
                // Removing first and then adding again puts the new object in place under the same
                // name.
                this.mCol.Remove(objEnumItems.Name);
                this.mCol.Add(objEnumItems.Name, objEnumItems);
            }
            return objEnumItems;
        }

        public bool Exists(string sName) => this.mCol.ContainsKey(sName);

        /// <summary>
        /// A missing name raises KeyNotFoundException; call Exists first when the name may be
        /// absent.
        /// </summary>
        public CfgEnumItems this[string vntIndexKey] => this.mCol[vntIndexKey];

        public int Count => this.mCol.Count;

        /// <summary>
        /// Yields KeyValuePair&lt;string, CfgEnumItems&gt; entries, not CfgEnumItems objects.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this.mCol.GetEnumerator();
        }

        public void Remove(string vntIndexKey) => this.mCol.Remove(vntIndexKey);

        public CfgEnums() => this.mCol = new Dictionary<string, CfgEnumItems>();
    }
}
