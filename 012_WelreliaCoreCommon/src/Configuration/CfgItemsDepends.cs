/*
 * Keeps the dependencies of a configuration node, keyed by full path, and decides from a rule
 * expression whether the node currently applies. IsDependOn puts each dependency's current
 * parameter value in place of its condition name inside Rules, then evaluates the result as
 * VBScript through the Script Control COM component. IsDependOnParam tells whether a given
 * parameter takes part. New items inherit the collection's Configuration and Owner, so those
 * should be set before Add is called. Copy rebuilds the collection for another configuration and
 * owner.
 */
using System.Collections;
using System.Collections.Generic;
using Welrelia.Core.Common.Configuration;
using Welrelia.Core.Common;
using Welrelia.Core.Localization;
using Microsoft.VisualBasic;
using Strings = Microsoft.VisualBasic.Strings;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgItemsDepends : IEnumerable<KeyValuePair<string, CfgItemDepends>>
    {
        /// <summary>
        /// Keyed by full path with the default case-sensitive comparer, so paths that differ only
        /// in case are separate entries.
        /// </summary>
        private Dictionary<string, CfgItemDepends> mCol;
        private CfgConfiguration mCfgConfiguration;
        private CfgNode mOwner;
        private string mRules;

        public CfgConfiguration Configuration
        {
            get { return mCfgConfiguration; }
            set { mCfgConfiguration = value; }
        }

        public CfgNode Owner
        {
            get { return mOwner; }
            set { mOwner = value; }
        }

        public string Rules
        {
            get { return mRules; }
            set { mRules = value; }
        }

        public CfgItemDepends this[string vntIndexKey]
        {
            get { return mCol[vntIndexKey]; }
        }

        public int Count
        {
            get { return mCol.Count; }
        }

        #region Implementation of IEnumerable

        public IEnumerator<KeyValuePair<string, CfgItemDepends>> GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Returns the existing entry when the path is already present, so repeated calls never
        /// create a duplicate and never throw.
        /// </summary>
        public CfgItemDepends Add(string sFullPath)
        {
            CfgItemDepends pItem = null;
            CfgItemDepends pItemAct = null;

            if (!(Exists(sFullPath)))
            {
                pItemAct = new CfgItemDepends();
                pItemAct.Configuration = mCfgConfiguration;
                pItemAct.Owner = mOwner;
                pItemAct.FullPath = sFullPath;

                mCol.Add(sFullPath, pItemAct);
                pItem = pItemAct;

                pItemAct = null;
            }
            else
            {
                pItem = mCol[sFullPath];
            }

            return pItem;
        }

        /// <summary>
        /// Stores the given object under its own FullPath; if that path already exists, the stored
        /// entry is returned and the argument is not added.
        /// </summary>
        public CfgItemDepends AddObj(CfgItemDepends objItemDepends)
        {
            CfgItemDepends pItem = null;

            if (!(Exists(objItemDepends.FullPath)))
            {
                mCol.Add(objItemDepends.FullPath, objItemDepends);
                pItem = objItemDepends;
            }
            else
            {
                pItem = mCol[objItemDepends.FullPath];
            }

            return pItem;
        }

        public bool Exists(string sFullPath)
        {
            return mCol.ContainsKey(sFullPath);
        }

        public void Remove(string vntIndexKey)
        {
            mCol.Remove(vntIndexKey);
        }


        public CfgItemsDepends()
        {
            mCol = new Dictionary<string, CfgItemDepends>();
        }

        /// <summary>
        /// Returns false when Rules is empty or null, since Strings.Len counts null as 0. Otherwise
        /// each condition name is replaced by text: "1" or "0" for booleans, and the escaped value
        /// string for other types. The result becomes the VBScript statement "bol = ...", and bol
        /// is read back. Example: Rules "[a] = 1" with a true boolean [a] runs "bol = 1 = 1", which
        /// sets bol to True. Replacement is plain text, so if one condition name is contained in
        /// another, it is replaced inside that name too.
        /// </summary>
        public bool IsDependOn()
        {
            bool lIsDependOn = false;
            string lRules;
            string lValueHelp;

            if (Strings.Len(mRules) > 0)
            {
                lRules = mRules;

                foreach (CfgItemDepends cfgItemDepends in mCol.Values)
                {
                    if (cfgItemDepends.Parameter.DataType == CfgDecl.enmParamDataType.PDT_BOOL)
                    {
                        lValueHelp = (Casts.CBool(cfgItemDepends.Parameter.Value) ? "1" : "0");
                    }
                    else
                    {
                        lValueHelp = ToScriptStringContent(cfgItemDepends.Parameter.ValueAsString);
                    }
                    lRules = lRules.Replace(cfgItemDepends.ConditionName, lValueHelp);
                }

                if (lRules == null)
                {
                    return false;
                }

                lRules = "bol = " + lRules;

                // A new script engine is created on every call, so no script state carries over
                // between evaluations.
                MSScriptControl.ScriptControl objScriptControl = new MSScriptControl.ScriptControlClass();
                objScriptControl.Language = "VBScript";
                objScriptControl.AllowUI = false;

                objScriptControl.AddCode("Private bol");
                objScriptControl.ExecuteStatement(lRules);

                lIsDependOn = Casts.CBool(objScriptControl.Eval("bol"));
            }
            return lIsDependOn;
        }

        /// <summary>
        /// Prepares a value for a VBScript string literal. Doubling quotes keeps an embedded quote
        /// from ending the literal, and removing CR and LF keeps the statement on one line. It adds
        /// no surrounding quotes, so Rules must supply them. Null is returned unchanged.
        /// </summary>
        private static string ToScriptStringContent(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\"", "\"\"").Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Tells whether objParam is the Parameter of any dependency, compared with ==; when Rules
        /// is empty the answer is false even if such a dependency exists.
        /// </summary>
        public bool IsDependOnParam(CfgParameter objParam)
        {
            bool lIsDependOnParam = false;
            CfgItemDepends cfgItemDepends;

            if (Strings.Len(mRules) > 0)
            {
                foreach (CfgItemDepends cfgItemDepends1 in mCol.Values)
                {
                    cfgItemDepends = cfgItemDepends1;
                    if (cfgItemDepends.Parameter == objParam)
                    {
                        lIsDependOnParam = true;
                        break;
                    }
                }
            }
            return lIsDependOnParam;
        }

        public bool IsEmpty()
        {
            bool lIsEmpty = false;

            if (Count == 0)
            {
                lIsEmpty = true;
            }

            return lIsEmpty;
        }

        /// <summary>
        /// Returns errNoError in every case.
        /// </summary>
        public CfgDecl.enmErrorType Check()
        {
            return CfgDecl.enmErrorType.errNoError;
        }

        /// <summary>
        /// Copies each dependency through its own Copy with the new configuration and owner, and
        /// carries the Rules text over; the new collection owns only these copies.
        /// </summary>
        public CfgItemsDepends Copy(CfgConfiguration pCfgConfig, CfgNode pOwner)
        {
            CfgItemsDepends pItem = null;

            pItem = new CfgItemsDepends();
            pItem.Configuration = pCfgConfig;
            pItem.Owner = pOwner;
            pItem.Rules = mRules;

            foreach (CfgItemDepends cfgItemDepend1 in mCol.Values)
            {
                pItem.AddObj(cfgItemDepend1.Copy(pCfgConfig, pOwner));
            }
            return pItem;
        }
    }
}
