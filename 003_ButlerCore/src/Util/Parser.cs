/*
 * Parses strings into a type by calling that type's static TryParse(string, out value) through
 * reflection, optionally converting the parsed value to double.
 */
using System;
using System.Reflection;
using Butler.Core.ErrorHandling;

namespace Butler.Core.Util
{
    /// <summary>
    /// This class is a collection of helpers to parse values
    /// </summary>
    public class Parser
    {
        public static bool parseToDouble<TYPE>(string value, out double val)
        {
            val = 0;
            TYPE result;
            bool ok = parseType<TYPE>(value, out result);
            // On a failed parse val stays 0.
            if (ok) val = Convert.ToDouble(result);
            return ok;

        }

        public static bool parseType<TYPE>(string value, out TYPE result)
        {
            try
            {
                result = default(TYPE);
                Type tp = typeof(TYPE);
                object[] args = new object[] { value, result };

                // Reflection writes the out value back into args[1], which is read only on
                // success; any exception, such as a type without a matching TryParse, is rethrown
                // as ButlerException.
                bool res = (bool)tp.InvokeMember("TryParse", BindingFlags.InvokeMethod, null, null, args);
                if (res)
                {
                    result = (TYPE)args[1];
                }
                return res;
            }
            catch (Exception e)
            {
                throw new ButlerException("no Parse defined for " + typeof(TYPE).Name, e);
            }

        }
     
    }
}
