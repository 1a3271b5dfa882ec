/*
 * Turns text into values of a given type, for a port's type description. For any type but string,
 * the constructor looks up a public Parse(string) method by reflection and fails at once if there
 * is none. Parse first maps enumeration display strings back to their keys. It then calls that
 * method, or for string returns the text itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Butler.Core.ErrorHandling;
using Butler.WSContracts.TypeInfo;

namespace Butler.Project.TypeInfo
{
    [Serializable]
    public class Parser<TYPE>
    {
        WSTypeInfo mWSType;
        MethodInfo mParser;

        public Parser(WSTypeInfo type)
        {
            mWSType = type;
            if (typeof(TYPE) != typeof(string))
            {
                Exception ex = null;
                try
                {
                    Type pt = typeof(TYPE);
                    mParser = pt.GetMethod("Parse",
                                                         new Type[] { typeof(string) });
                }
                catch (Exception e)
                {
                    ex = e;
                }
                if (ex != null || mParser == null)
                {
                    // Thrown for types with no Parse(string), so a port of such a type fails on
                    // its first text write.
                    throw new ButlerException("no Parse defined for " + typeof(TYPE).Name, ex);
                }
            }
        }


        public TYPE Parse(string strVal)
        {
            AbstractType wst = TypeBroker.Instance.AbstractType(mWSType);
            // For a discrete type, a string that is already a key is used as is. Otherwise each
            // key's values are searched with a case-sensitive exact match, and the first matching
            // key replaces the string.
            if (wst != null && wst.IsDiscret && ! wst.LookupTable.Keys.Contains(strVal))
            {
                bool found = false;
                foreach (string key in wst.LookupTable.Keys)
                {
                    List<string> lookupvalues = wst.LookupTable[key].Values.Values
                        .ToList<string>();
                    if (lookupvalues.Exists(delegate(string v) { return v.Equals(strVal); }))
                    {
                        strVal = key;
                        found = true;
                        break;
                    }
                }

                if (! found)
                {
                    throw new ButlerException("bad enumeration string " + strVal);
                }
            }

            TYPE ret = default(TYPE);
            try
            {
                if (mParser != null)
                {
                    ret = (TYPE)mParser.Invoke(null, new object[] { strVal });
                }
                else
                {
                    ret = (TYPE)(object)strVal;
                }
            }
            catch (Exception e)
            {
                throw new ButlerException("can't convert from " + strVal, e);
            }

            return ret;
        }
    }
}
