/*
 * Whole number of any length read from text in a given radix, for comparing numbers that are
 * kept as strings (UsefullStringOperations). Holds a System.Numerics.BigInteger.
 */
using System;

namespace Butler.Library.Processors.GUI.CommonControls
{
    public struct BigInteger
    {
        private System.Numerics.BigInteger mValue;

        /// <summary>
        /// Reads an optional sign and the digits 0-9, a-z (case ignored) below radix; anything else
        /// throws a FormatException.
        /// </summary>
        public BigInteger(string value, int radix)
        {
            string digits = value.Trim();
            bool negative = digits.StartsWith("-");
            if (negative || digits.StartsWith("+"))
                digits = digits.Substring(1);

            if (digits.Length == 0)
                throw new FormatException("'" + value + "' is no number");

            mValue = System.Numerics.BigInteger.Zero;
            foreach (char c in digits.ToLowerInvariant())
            {
                int digit = char.IsDigit(c) ? c - '0' : (c >= 'a' && c <= 'z' ? c - 'a' + 10 : radix);
                if (digit >= radix)
                    throw new FormatException("'" + value + "' is no number of radix " + radix);
                mValue = mValue * radix + digit;
            }

            if (negative)
                mValue = -mValue;
        }

        public static bool operator <(BigInteger a, BigInteger b) { return a.mValue < b.mValue; }
        public static bool operator >(BigInteger a, BigInteger b) { return a.mValue > b.mValue; }
        public static bool operator <=(BigInteger a, BigInteger b) { return a.mValue <= b.mValue; }
        public static bool operator >=(BigInteger a, BigInteger b) { return a.mValue >= b.mValue; }
        public static bool operator ==(BigInteger a, BigInteger b) { return a.mValue == b.mValue; }
        public static bool operator !=(BigInteger a, BigInteger b) { return a.mValue != b.mValue; }

        public override bool Equals(object obj)
        {
            return obj is BigInteger && ((BigInteger)obj).mValue == mValue;
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        public override string ToString()
        {
            return mValue.ToString();
        }
    }
}
