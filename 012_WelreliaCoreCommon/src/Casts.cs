/*
 * Converts loosely typed values, such as database fields that may be DBNull, to primitive types.
 * Every converter except CDate and CByte follows one pattern: null or DBNull gives a default, the
 * value's ToString() is parsed, and any exception is caught and turned into that default. The
 * numeric converters parse through double with NumberStyles.Any and the current culture, then
 * check the target range before narrowing. CDate and CByte have neither the null check nor the
 * try/catch, so their errors reach the caller.
 */
using System;
using System.Globalization;

namespace Welrelia.Core.Common
{
    public sealed class Casts
    {
        /// <summary>
        /// The private constructor leaves the class with static members only.
        /// </summary>
        private Casts()
        {
        }


        public static string CStr(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return string.Empty;
                }
                else
                {
                    // An enum is unboxed to int to output its numeric value, so DayOfWeek.Monday
                    // gives "1". An enum with another underlying type fails the unboxing, and the
                    // catch returns an empty string.
                    if (oValue is Enum)
                    {
                        //wenn enum, dann Wert ausgeben
                        return ((int)oValue).ToString();
                    }
                    else
                    {
                        return oValue.ToString();
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public static char CChar(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return '\0';
                }
                else
                {
                    char[] chars = oValue.ToString().ToCharArray();
                    // Only a one-character string gives a char: 'x' and 5 map to themselves, while
                    // "ab", 12 and "" give '\0'.
                    if (chars.Length == 1)
                    {
                        return chars[0];
                    }
                    else
                    {
                        return '\0';
                    }
                }
            }
            catch
            {
                return '\0';
            }
        }

        public static bool CBool(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return false;
                }
                else
                {
                    // Only the text "true", in any case, counts as true, so a bool true works but
                    // "1" or "yes" give false. GUtils.ToBool, in contrast, treats unknown text as
                    // true.
                    if (oValue.ToString().ToLower() == "true")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public static int CInt(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return 0;
                }
                else
                {
                    string sVal = oValue.ToString().Trim();
                    double dVal;
                    // NumberStyles.Any accepts thousands separators, currency symbols, parentheses
                    // and exponents in the current culture. Under en-US, "1,234.6" gives 1235;
                    // under de-DE, "1,5" parses as 1.5.
                    if (double.TryParse(sVal, NumberStyles.Any, CultureInfo.CurrentCulture, out dVal))
                    {
                        // Values outside the int range give 0 rather than overflowing, so 3e9
                        // gives 0. NaN fails both comparisons and also gives 0.
                        if (dVal <= int.MaxValue && dVal >= int.MinValue)
                        {
                            // Math.Round rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
                            return (int)Math.Round(dVal);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        public static short CShort(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return 0;
                }
                else
                {
                    string sVal = oValue.ToString().Trim();
                    double dVal;
                    if (double.TryParse(sVal, NumberStyles.Any, CultureInfo.CurrentCulture, out dVal))
                    {
                        // The same range rule applies for short: 40000 gives 0, while -32768
                        // passes.
                        if (dVal <= short.MaxValue && dVal >= short.MinValue)
                        {
                            return (short)Math.Round(dVal);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        public static long CLng(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return 0;
                }
                else
                {
                    string sVal = oValue.ToString().Trim();
                    double dVal;
                    if (double.TryParse(sVal, NumberStyles.Any, CultureInfo.CurrentCulture, out dVal))
                    {
                        if (dVal <= long.MaxValue && dVal >= long.MinValue)
                        {
                            return dVal >= long.MaxValue ? long.MaxValue : (long)Math.Round(dVal);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        public static float CFloat(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return 0;
                }
                else
                {
                    string sVal = oValue.ToString().Trim();
                    double dVal;
                    if (double.TryParse(sVal, NumberStyles.Any, CultureInfo.CurrentCulture, out dVal))
                    {
                        if (dVal <= float.MaxValue && dVal >= float.MinValue)
                        {
                            // There is no rounding, only narrowing to float precision. Values
                            // beyond the float range, such as 1e40, give 0.
                            return (float)dVal;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        public static decimal CDec(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return new decimal(0);
                }
                else
                {
                    string sVal = oValue.ToString().Trim();
                    double dVal;
                    if (double.TryParse(sVal, NumberStyles.Any, CultureInfo.CurrentCulture, out dVal))
                    {
                        // Casting a double beyond decimal's range, about 7.9e28, throws
                        // OverflowException, so 1e30 lands in the catch and gives 0. Parsing
                        // through double also limits precision to about 15 significant digits.
                        if ((decimal)dVal <= decimal.MaxValue && (decimal)dVal >= decimal.MinValue)
                        {
                            return (decimal)dVal;
                        }
                        else
                        {
                            return new decimal(0);
                        }
                    }
                    else
                    {
                        return new decimal(0);
                    }
                }
            }
            catch
            {
                return new decimal(0);
            }
        }

        public static double CDbl(object oValue)
        {
            try
            {
                if ((oValue == null) || Convert.IsDBNull(oValue))
                {
                    return 0;
                }
                else
                {
                    string sVal = oValue.ToString().Trim();
                    double dVal;
                    // There is no range check, so whatever TryParse accepts, including the
                    // culture's infinity or NaN symbols, is returned unchanged.
                    if (double.TryParse(sVal, NumberStyles.Any, CultureInfo.CurrentCulture, out dVal))
                    {
                        return dVal;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        public static DateTime CDate(object oValue)
        {
            // A null value throws NullReferenceException, and text that DateTime.Parse cannot read
            // in the current culture throws FormatException. Both exceptions reach the caller.
            string sVal = oValue.ToString().Trim();
            return DateTime.Parse(sVal);
        }

        public static byte CByte(object oValue)
        {
            string sVal = oValue.ToString().Trim();
            // Throws FormatException for non-numeric text and OverflowException outside 0 to 255,
            // such as "256". Input like " 7 " still works because of Trim.
            return byte.Parse(sVal);
        }
    }
}
