/*
 * Holds the allowed values of one configuration enumeration as CfgEnumItem objects in a dictionary
 * keyed by each item's value text. Items come in through Add, which builds a new item, through
 * AddObj, which stores an item that already exists, or through AddFromingarray, which uses each
 * string as both value and name. Boolean values are keyed as "1" and "0", and ItemIndexParam turns
 * a boolean parameter value into the same form so that lookups find them. The string indexer
 * throws a WelreliaException for unknown keys, and Copy rebuilds the collection item by item.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Welrelia.Core.Common.Configuration;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgEnumItems : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<KeyValuePair<string, CfgEnumItem>>
    {
        /// <summary>
        /// Keys are the item value as text. AddObj stores boolean items under "1" or "0", which is
        /// the same form ItemIndexParam builds for lookups.
        /// </summary>
        Dictionary<string, CfgEnumItem> mCol;
        string mName;
        CfgEnums mParent;

        public CfgEnums Parent
        {
            get { return mParent; }
            set { mParent = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public CfgEnumItem this[string vntIndexKey]
        {
            get
            {
                CfgEnumItem vntIndexKeyRet = null;
                // A missing key leaves vntIndexKeyRet null and leads to a WelreliaException with
                // EnumerationNotFound. A null key makes TryGetValue throw ArgumentNullException
                // before that check is reached.
                mCol.TryGetValue(vntIndexKey, out vntIndexKeyRet);

                if (vntIndexKeyRet == null)
                {
                    throw new WelreliaException(ConfigurationError.EnumerationNotFound, null, vntIndexKey.ToString());
                }
                return vntIndexKeyRet;
            }
        }

        public CfgEnumItem ItemIndexParam(CfgParameter Param)
        {
            return ItemIndexParam(Param, "");
        }

        public CfgEnumItem ItemIndexParam(CfgParameter Param, string vValue)
        {
            string tmpKey = "";

            // An empty vValue means the parameter's own current value is looked up instead.
            if (vValue == "")
            {
                vValue = Param.ValueAsString;
            }

            // Boolean parameters are converted to the "1"/"0" key form. A value that Casts.CBool
            // reads as true gives "1", and any other value gives "0".
            if (Param.DataType == CfgDecl.enmParamDataType.PDT_BOOL)
            {
                /* Index muss Integer des Wertes sein */
                tmpKey = Casts.CStr((Casts.CBool(vValue) == true ? 1 : 0));
            }
            else
            {
                tmpKey = Casts.CStr(vValue);
            }

            // This indexes the dictionary directly, so an unknown key raises KeyNotFoundException
            // rather than the WelreliaException thrown by this[string].
            return mCol[tmpKey];
        }

        public int Count
        {
            get { return mCol.Count; }
        }

        public CfgEnumItem Add(string vValue, string sName)
        {
            return Add(vValue, sName, "");
        }

        public CfgEnumItem Add(string vValue, string sName, string sDscrpID)
        {
            CfgEnumItem ItemRet = null;
            CfgEnumItem objNewMember = null;

            // When the value is already present, the stored item is returned, and sName and
            // sDscrpID are not applied to it.
            if (!this.Exists(vValue))
            {
                objNewMember = new CfgEnumItem();
                objNewMember.Value = vValue;
                objNewMember.Name = sName;
                objNewMember.DscrpID = sDscrpID;

                mCol.Add(Casts.CStr(vValue), objNewMember);
                ItemRet = objNewMember;
                objNewMember = null;
            }
            else
            {
                ItemRet = mCol[Casts.CStr(vValue)];
            }
            return ItemRet;
        }

        public CfgEnumItem AddObj(CfgEnumItem objEnumItem)
        {
            CfgEnumItem objCEnumItemRet = null;
            string key = "";

            if (!Exists(objEnumItem.Value.ToString()))
            {
                // VarType detects a boxed Boolean, so true and false are stored under "1" and "0".
                // All other values are stored under their ToString text.
                if (Information.VarType(objEnumItem.Value) == VariantType.Boolean)
                {
                    key = (bool)objEnumItem.Value ? "1" : "0";
                }
                else
                {
                    key = objEnumItem.Value.ToString();
                }

                mCol.Add(key, objEnumItem);
                objCEnumItemRet = objEnumItem;

            }
            else
            {
                objCEnumItemRet = mCol[objEnumItem.Value.ToString()];
            }

            return objCEnumItemRet;
        }

        public void AddFromingarray(string strEnumName, string[] strEnum)
        {
            int i = 0;

            // Each string becomes both value and name, and Add keeps the first of any duplicate
            // strings. The enumeration name is set only after all items have been added.
            for (i = strEnum.GetLowerBound(0); i <= strEnum.GetUpperBound(0); i++)
            {
                this.Add(strEnum[i], strEnum[i]);
            }

            mName = strEnumName;
        }

        public bool Exists(string sName)
        {
            return mCol.ContainsKey(sName);
        }

        public void Remove(string vntIndexKey)
        {
            // Removing a key that is not present does nothing.
            mCol.Remove(vntIndexKey);
        }

        public CfgEnumItems() 
        {
            mCol = new Dictionary<string, CfgEnumItem>();
        }

        public CfgDecl.enmErrorType CheckValues(CfgDecl.enmParamDataType DataType, object Min, object Max)
        {
            CfgDecl.enmErrorType enmErrorTypeRet = CfgDecl.enmErrorType.errNoError;
            // Runs each item's CheckValue with the same data type and bounds.
            foreach (CfgEnumItem o in mCol.Values)
            {
                enmErrorTypeRet = o.CheckValue(DataType, Min, Max);
            }
            return CfgDecl.enmErrorType.errNoError;
        }

        public CfgEnumItems Copy(CfgEnums pParent)
        {
            CfgEnumItems objCfgEnumItemsRet = null;
            objCfgEnumItemsRet = new CfgEnumItems();
            foreach (CfgEnumItem item in mCol.Values)
            {
                // Each item copy is created with the new collection as its argument. It is added
                // through AddObj, so boolean keys are rebuilt in the "1"/"0" form.
                objCfgEnumItemsRet.AddObj(item.Copy(objCfgEnumItemsRet));
            }
            return objCfgEnumItemsRet;
        }

        #region IEnumerable interface and members

        public System.Collections.Generic.IEnumerator<KeyValuePair<string, CfgEnumItem>> GetEnumerator()
        {
            // Enumerates key/value pairs straight from the dictionary. Changing the collection
            // during a foreach makes the enumerator throw InvalidOperationException.
            return mCol.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCol.GetEnumerator(); ;
        }

        #endregion
    }
}
