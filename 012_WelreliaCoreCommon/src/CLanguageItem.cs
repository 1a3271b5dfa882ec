/*
 * Maps keys to strings for one ID; AddLang throws on a key already present and GetStr throws
 * KeyNotFoundException for a missing key.
 */
using System;
using System.Collections.Generic;

namespace Welrelia.Core.Common
{
    class CLanguageItem
    {
        public String ID;

        private Dictionary<String, String> mCol = new Dictionary<string, string>();

        public void AddLang(String sKey, String sVal)
        {
            mCol.Add(sKey, sVal);
        }

        public String GetStr(String sKey)
        {
            return mCol[sKey];
        }


    }
}
