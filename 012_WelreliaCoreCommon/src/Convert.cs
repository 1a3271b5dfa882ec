/*
 * Wraps System.Convert so that code in this namespace has one entry point for conversions, and
 * adds formatting of floating-point numbers with the invariant culture.
 */
using System;
using System.Windows;

namespace Welrelia.Core.Common
{
    public class Convert
    {
        /// <summary>
        /// Invariant formatting always uses "." as the decimal separator, so 1.5 gives "1.5" even
        /// where the current culture would write "1,5".
        /// </summary>
        private static System.Globalization.NumberFormatInfo mNumberInfo = System.Globalization.NumberFormatInfo.InvariantInfo;

        private Convert()
        {
        }

        /// <summary>
        /// Inside this namespace the name Convert resolves to this class, so each wrapper names
        /// System.Convert in full.
        /// </summary>
        public static bool IsDBNull(object value)
        {
            return System.Convert.IsDBNull(value);
        }

        public static short ToInt16(object value)
        {
            return System.Convert.ToInt16(value);
        }

        public static int ToInt32(object value)
        {
            return System.Convert.ToInt32(value);
        }

        public static string ToString(object value)
        {
            return System.Convert.ToString(value);
        }

        public static char ToChar(object value)
        {
            return System.Convert.ToChar(value);
        }

        public static string ToCultureInvariantString(double d)
        {
            return d.ToString(Convert.mNumberInfo);
        }

        public static string ToCultureInvariantString(float f)
        {
            return f.ToString(Convert.mNumberInfo);
        }

        public static double ToDouble(object value)
        {
            return System.Convert.ToDouble(value);
        }
    }
}
