/*
 * Compares and formats numbers kept as text, so values of any length can be handled.
 * CompareStrings tells whether the first number is strictly greater than the second, using the
 * current culture's currency decimal separator. Both inputs can first be normalised by
 * ToCurrencySeparator, which swaps '.' and ',' to match the culture and throws if the result fails
 * NumericUpDown validation. Exponent forms are expanded by RoundToDecimalPlaces. Whole numbers are
 * then compared as BigInteger, and decimals by integer part first.
 */
using System;
using System.Linq;
using System.Globalization;
using Butler.Library.Processors.GUI.Properties;

namespace Butler.Library.Processors.GUI.CommonControls
{
    public class UsefullStringOperations
    {
        /// <summary>
        /// Returns true only when first is strictly greater than second, so equal values give
        /// false, and null or empty input on either side gives false as well. decimalPlaces is used
        /// only when an input is in exponent form.
        /// </summary>
        public static bool CompareStrings(string first, string second, int decimalPlaces, bool toCurrentSeparator)
        {
            if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
                return false;

            // Normalising has to happen before the separator checks below, because they look only
            // for the current culture's currency separator; without it, "1.5" under a ',' culture
            // would take the whole-number branch.
            if (toCurrentSeparator)
            {
                first = ToCurrencySeparator(first);
                second = ToCurrencySeparator(second);
            }

            // Exponent forms such as "1E3" are expanded to fixed notation first, so the branches
            // below see only digits and a separator.
            if (first.Contains("e") || first.Contains("E"))
                first = RoundToDecimalPlaces(first, decimalPlaces);

            if (second.Contains("e") || second.Contains("E"))
                second = RoundToDecimalPlaces(second, decimalPlaces);

            CultureInfo info = CultureInfo.CurrentCulture;
            // Neither side has a decimal separator, so both are parsed as base-10 BigInteger and
            // digit strings of any length compare exactly.
            if ( !(first.Contains(info.NumberFormat.CurrencyDecimalSeparator) ||
                second.Contains(info.NumberFormat.CurrencyDecimalSeparator)) )
            {
                BigInteger first_Number = new BigInteger(first, 10);
                BigInteger second_Number = new BigInteger(second, 10);
                if (first_Number <= second_Number)                    
                    return false;

                return true;
            }
            else            
                if (first.Contains(info.NumberFormat.CurrencyDecimalSeparator) &&
                    second.Contains(info.NumberFormat.CurrencyDecimalSeparator))
                {
                    // Both sides are decimals: the integer parts decide unless they are equal, and
                    // an empty integer part on either side gives false.
                    string firstIntegerValue = NumericUpDown.GetIntegerValue(first);
                    string secondIntegerValue = NumericUpDown.GetIntegerValue(second);
                    if (string.IsNullOrEmpty(firstIntegerValue) || string.IsNullOrEmpty(secondIntegerValue))
                        return false;

                    BigInteger firstIntegerNumber = new BigInteger(firstIntegerValue, 10);
                    BigInteger secondIntegerNumber = new BigInteger(secondIntegerValue, 10);
                    if (firstIntegerNumber > secondIntegerNumber)
                        return true;
                    else
                        if (firstIntegerNumber < secondIntegerNumber)
                            return false;
                        else                    
                            if (firstIntegerNumber == secondIntegerNumber)
                            {
                                string firstFractionalValue = NumericUpDown.GetFractionalValue(first);
                                string secondFractionalValue = NumericUpDown.GetFractionalValue(second);

                                // On equal integer parts the fractional digits are parsed as
                                // double, and a failed parse leaves 0.0, so an unreadable fraction
                                // counts as zero.
                                double firstFractionalNumber = 0.0;
                                double.TryParse(firstFractionalValue, out firstFractionalNumber);
                                double secondFractionalNumber = 0.0;
                                double.TryParse(secondFractionalValue, out secondFractionalNumber);
                                if (firstFractionalNumber <= secondFractionalNumber)
                                    return false;

                                return true;
                            }
                }
                else
                    if (first.Contains(info.NumberFormat.CurrencyDecimalSeparator) && 
                        !second.Contains(info.NumberFormat.CurrencyDecimalSeparator))
                    {
                        // Only first is a decimal, so its integer part is compared with second.
                        // For example, "3.5" against "3" has equal integer parts and no minus
                        // sign, so the result is true.
                        string firstDecimal = NumericUpDown.GetIntegerValue(first);
                        string second_decimal = second;
                        double firstFraction = 0.0;
                        double.TryParse(NumericUpDown.GetFractionalValue(first), out firstFraction);
                        if (firstFraction == 0.0)
                            return CompareStrings(firstDecimal, second_decimal, decimalPlaces, false);

                        return CompareIntegerWithDecimal(firstDecimal, second_decimal);
                    }
                    else
                        if (!first.Contains(info.NumberFormat.CurrencyDecimalSeparator) &&
                            second.Contains(info.NumberFormat.CurrencyDecimalSeparator))
                        {
                            string first_decimal = first;
                            string secondDecimal = NumericUpDown.GetIntegerValue(second);
                            double secondFraction = 0.0;
                            double.TryParse(NumericUpDown.GetFractionalValue(second), out secondFraction);
                            if (secondFraction == 0.0)
                                return CompareStrings(first_decimal, secondDecimal, decimalPlaces, false);

                            // The roles are swapped, so the answer is negated. For example, "4"
                            // against "3.5", with 3 as the integer part of "3.5", gives
                            // CompareIntegerWithDecimal("3", "4") = false, and so true.
                            return !CompareIntegerWithDecimal(secondDecimal, first_decimal);
                        }

            return false;
        }

        public static bool CompareStrings(string first, string second, int decimalPlaces)
        {
            return CompareStrings(first, second, decimalPlaces, false);
        }
        
        /// <summary>
        /// Tells whether a decimal, given by its integer-part string decimalNb, is greater than the
        /// whole number integerNb. On equal integer parts a decimal without a minus sign counts as
        /// greater, and one with a minus sign counts as smaller: "-3" for -3.5 against "-3" gives
        /// false. Otherwise the integer parts decide strictly.
        /// </summary>
        private static bool CompareIntegerWithDecimal(string decimalNb, string integerNb)
        {
            if (string.IsNullOrEmpty(decimalNb) || string.IsNullOrEmpty(integerNb))
                return false;

            BigInteger decimalFirst = new BigInteger(decimalNb, 10);
            BigInteger integerSecond = new BigInteger(integerNb, 10);
            if (decimalFirst == integerSecond)
            {
                if (decimalNb.Contains("-"))
                    return false;

                return true;
            }
            else
                if (decimalFirst <= integerSecond)
                    return false;

            return true;
        }

        /// <summary>
        /// Only rewrites a value that lacks the culture's currency separator. Under ',' every '.'
        /// becomes ',', under '.' every ',' becomes '.', and any other separator leaves the text as
        /// it is. The result must pass NumericUpDown.ValidateValueString, or an exception naming
        /// the separator is thrown. Null, empty and values that already hold the separator
        /// come back unchanged.
        /// </summary>
        public static string ToCurrencySeparator(string value)
        {
            string result = value;
            if (!string.IsNullOrEmpty(result))
            {
                CultureInfo info = CultureInfo.CurrentCulture;
                if (!result.Contains(info.NumberFormat.CurrencyDecimalSeparator))
                {
                    switch (info.NumberFormat.CurrencyDecimalSeparator)
                    {
                        case ".":
                            result = result.Replace(",", info.NumberFormat.CurrencyDecimalSeparator);
                            break;
                        case ",":
                            result = result.Replace(".", info.NumberFormat.CurrencyDecimalSeparator);
                            break;
                        default: break;
                    }

                    if (NumericUpDown.ValidateValueString(result))
                        return result;

                    throw new Exception(
                        string.Format(Resources.numericUpDown_error_decimal_separator, 
                        info.NumberFormat.CurrencyDecimalSeparator, decimal.MinValue, decimal.MaxValue));
                }
            }

            return result;
        }

        public static string RoundToDecimalPlaces(string s, int DecimalPlaces)
        {
            return RoundToDecimalPlaces(s, DecimalPlaces, false);
        }
        /// <summary>
        /// Fixes s to exactly DecimalPlaces fractional digits by cutting or zero-padding, not by
        /// rounding; only exponent forms go through double formatting. Examples with '.': "3.14159"
        /// with 2 gives "3.14", "3.1" with 3 gives "3.100", "7" with 2 gives "7.00", and "3.9" with
        /// 0 gives "3". Null or empty input is returned as is.
        /// </summary>
        public static string RoundToDecimalPlaces( string s, int DecimalPlaces, 
                                                    bool toCurrentSeparator)
        {
            if (toCurrentSeparator)
                s = ToCurrencySeparator(s);

            if( !string.IsNullOrEmpty( s ) )
            {
                //Handle e10 numbers 
                if( s.Contains( "e" ) || s.Contains( "E" ) )
                {
                    // A failed parse leaves 0, so unreadable exponent text becomes zero. The "f"
                    // format rounds to DecimalPlaces digits and writes the current culture's
                    // separator.
                    double value = 0;
                    double.TryParse( s, out value );
                    s = value.ToString( String.Format( "f{0}", DecimalPlaces, CultureInfo.InvariantCulture ) );
                }
                else
                {
                    CultureInfo info = CultureInfo.CurrentCulture;

                    // Only the first two pieces are used, so anything after a second separator is
                    // dropped.
                    String[] split = s.Split( info.NumberFormat.CurrencyDecimalSeparator.ToCharArray() );
                    if( split.Length > 1 )
                    {
                        if( DecimalPlaces == 0 )
                        {
                            s = split[0];
                        }
                        else
                        {
                            if( split[1].Length > DecimalPlaces )
                                split[1] = split[1].Remove( DecimalPlaces );
                            else
                                if( split[1].Length < DecimalPlaces )
                                {
                                    while( split[1].Length < DecimalPlaces )
                                        split[1] += "0";
                                }
                            s = split[0] + info.NumberFormat.CurrencyDecimalSeparator + split[1];
                        }
                    }
                    else
                    {
                        if( DecimalPlaces > 0 )
                        {
                            string separatorDecimal = info.NumberFormat.CurrencyDecimalSeparator;
                            for( int i = DecimalPlaces; i > 0; i-- )
                                separatorDecimal += "0";
                            s += separatorDecimal;
                        }
                    }
                }
            }

            return s;
        }
    }
}
