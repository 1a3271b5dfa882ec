/*
 * The text side of NumericUpDown: checks a number written as text and splits it at the current
 * culture's currency decimal separator. Kept free of WPF so that the string helpers can be used
 * (and tested) without the control.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace Butler.Library.Processors.GUI.CommonControls
{
    public partial class NumericUpDown
    {
        private static string Separator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator; }
        }

        /// <summary>
        /// True for an optional sign, digits with at most one separator, and an optional exponent:
        /// "12", "-3,5" (under ','), ",5", "1E3"; false for "", "1.2.3", "abc".
        /// </summary>
        public static bool ValidateValueString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            string sep = Regex.Escape(Separator);
            return Regex.IsMatch(value, "^[-+]?(\\d+(" + sep + "\\d*)?|" + sep + "\\d+)([eE][-+]?\\d+)?$");
        }

        /// <summary>
        /// The part before the separator, sign included: "-3.5" gives "-3", ".5" gives "".
        /// </summary>
        public static string GetIntegerValue(string value)
        {
            int index = value.IndexOf(Separator);
            return index < 0 ? value : value.Substring(0, index);
        }

        /// <summary>
        /// The part after the separator as a number of its own, carrying the sign: "3.25" gives
        /// "0.25", "-3.5" gives "-0.5", "7" gives "0".
        /// </summary>
        public static string GetFractionalValue(string value)
        {
            int index = value.IndexOf(Separator);
            string digits = index < 0 ? "" : value.Substring(index + Separator.Length);
            string sign = value.TrimStart().StartsWith("-") ? "-" : "";
            return digits.Length == 0 ? "0" : sign + "0" + Separator + digits;
        }
    }
}
