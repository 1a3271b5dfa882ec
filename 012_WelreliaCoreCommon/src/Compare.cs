/*
 * Compares doubles within an absolute tolerance, 1e-06 by default. The strict '<' makes a
 * difference of exactly epsillon count as unequal.
 */
using System;

namespace Welrelia.Core.Common
{
    public class Compare
    {
        private const double EPSILLON = 1e-06;

        private Compare()
        {
        }

        public static bool Equals(double a, double b)
        {
            return Equals(a, b, EPSILLON);
        }

        public static bool Equals(double a, double b, double epsillon)
        {
            return Math.Abs(a - b) < epsillon;
        }
    }
}
