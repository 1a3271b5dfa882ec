/*
 * Holds the parameters of one configuration section in a dictionary keyed by the lower-cased
 * parameter key, so lookups, Exists and Remove ignore case. Add builds a new CfgParameter with a
 * fresh CfgParameterInner bound to a CfgFile, while AddObj inserts an existing object. Both return
 * the parameter already stored when the key exists. Items added here take this collection's Parent
 * as their section.
 */
using System.Collections;
using System.Collections.Generic;
using Welrelia.Core.Common;
using Welrelia.Core.Localization;
using Microsoft.VisualBasic;
using Strings = Microsoft.VisualBasic.Strings;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgParameters : IEnumerable<KeyValuePair<string, CfgParameter>>
    {
        private Dictionary<string, CfgParameter> mCol;
        private CfgSection mParent;

        public CfgSection Parent
        {
            get { return mParent; }
            set { mParent = value; }
        }

        /// <summary>
        /// Throws a WelreliaException of type ParameterNotFound when the key is missing or maps to
        /// null, with the section's FullPath followed by the key as detail; Parent must be set for
        /// that message to be built. Example: "Timeout" finds the entry stored as "timeout".
        /// </summary>
        public CfgParameter this[string vntIndexKey]
        {
            get
            {
                if (!mCol.ContainsKey(vntIndexKey.ToLower()))
                {
                    throw(new WelreliaException(ConfigurationError.ParameterNotFound, null, Parent.FullPath + Casts.CStr(vntIndexKey)));
                }
                CfgParameter cfgParameter = mCol[vntIndexKey.ToLower()];
                if (cfgParameter == null)
                {
                    throw(new WelreliaException(ConfigurationError.ParameterNotFound, null, Parent.FullPath + Casts.CStr(vntIndexKey)));
                }
                return cfgParameter;
            }
        }

        public int Count
        {
            get { return mCol.Count; }
        }

        /// <summary>
        /// Counts by scanning every parameter, so the cost grows with the size of the collection.
        /// </summary>
        public int CountVisible
        {
            get
            {
                int lCount = 0;

                foreach (CfgParameter cfgParameter in mCol.Values)
                {
                    if (cfgParameter.Visible)
                    {
                        ++lCount;
                    }
                }

                return lCount;
            }
        }


        public CfgParameters()
        {
            mCol = new Dictionary<string, CfgParameter>();
        }

        public void Clear()
        {
            mCol.Clear();
        }

        /// <summary>
        /// Shorthand for a PDT_STR parameter whose display name is its key.
        /// </summary>
        public CfgParameter Add(string key, CfgFile configfile)
        {
            return (Add(key, configfile, "", CfgDecl.enmParamDataType.PDT_STR));
        }

        public CfgParameter Add(string key, CfgFile configfile, string displayName)
        {
            return (Add(key, configfile, displayName, CfgDecl.enmParamDataType.PDT_STR));
        }

        public CfgParameter Add(string key, CfgFile configfile, CfgDecl.enmParamDataType dataType)
        {
            return (Add(key, configfile, "", dataType));
        }

        /// <summary>
        /// Lock object shared by the Add overloads, so another Add cannot come between the
        /// existence test and the insert.
        /// </summary>
        private object mSyncObj = new object();

        /// <summary>
        /// A new parameter is named displayName, or its key when displayName is empty. It is stored
        /// under the lower-case key, while Key keeps the caller's casing. For an existing key the
        /// stored parameter is returned unchanged, and displayName and dataType are ignored.
        /// </summary>
        public CfgParameter Add(string key, CfgFile configfile, string displayName, CfgDecl.enmParamDataType dataType)
        {
            CfgParameter pItem;

            lock (mSyncObj)
            {
                if (!(Exists(key)))
                {
                    pItem = new CfgParameter();

                    if (displayName.Length == 0)
                    {
                        pItem.Name = key;
                    }
                    else
                    {
                        pItem.Name = displayName;
                    }

                    pItem.ParameterInner = new CfgParameterInner();
                    pItem.Parent = Parent;
                    pItem.ParameterInner.ConfigFile = configfile;
                    pItem.DataType = dataType;
                    pItem.Key = key;

                    mCol.Add(pItem.Key.ToLower(), pItem);
                }
                else
                {
                    pItem = mCol[key.ToLower()];
                }
            }
            return pItem;
        }

        public CfgParameter AddObj(CfgParameter pParItem, string sKey)
        {
            return (AddObj(pParItem, sKey, ""));
        }

        public CfgParameter AddObj(CfgParameter pParItem)
        {
            return (AddObj(pParItem, "", ""));
        }

        /// <summary>
        /// An empty sKey means the item's own Key is used. A newly stored item has its Key and
        /// Parent overwritten; its Name becomes sDisplayName if one is given, otherwise it keeps a
        /// non-empty Name, otherwise it takes the key. When the key already exists, the argument is
        /// not stored and the existing parameter is returned.
        /// </summary>
        public CfgParameter AddObj(CfgParameter pParItem, string sKey, string sDisplayName)
        {
            CfgParameter pItem = null;

            if (sKey.Length == 0)
            {
                sKey = pParItem.Key;
            }

            if (!(Exists(sKey)))
            {
                pParItem.Key = sKey;
                pParItem.Parent = Parent;

                if (sDisplayName.Length > 0)
                {
                    pParItem.Name = sDisplayName;
                }
                else
                {
                    if (Strings.Len(pParItem.Name) == 0)
                    {
                        pParItem.Name = sKey;
                    }
                }

                mCol.Add(sKey.ToLower(), pParItem);
                pItem = pParItem;
            }
            else
            {
                pItem = mCol[sKey.ToLower()];
            }
            return pItem;
        }

        public bool Exists(string sKey)
        {
            return mCol.ContainsKey(sKey.ToLower());
        }

        public void Remove(string vntIndexKey)
        {
            mCol.Remove(vntIndexKey.ToLower());
        }

        #region Implementation of IEnumerable

        /// <summary>
        /// The enumerated keys are the lower-case forms, not the parameters' own Key values.
        /// </summary>
        public IEnumerator<KeyValuePair<string, CfgParameter>> GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        #endregion
    }
}
