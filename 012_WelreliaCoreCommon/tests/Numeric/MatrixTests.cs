/*
 * Tests the dense matrix type's determinant, inverse, transpose and pseudo-inverse, and the SVD's
 * Solve, which must check its array sizes. AssertMatrix compares both dimensions first and then
 * each element within 1e-9.
 */
using System;
using NUnit.Framework;
using Welrelia.Core.Common.Numeric;

namespace Welrelia.Core.Common.Tests.Numeric
{
	[TestFixture]
	public class MatrixTests
	{
		private static void AssertMatrix(double[,] expected, DoubleMatrix actual)
		{
			Assert.AreEqual(expected.GetLength(0), actual.NumberOfRows);
			Assert.AreEqual(expected.GetLength(1), actual.NumberOfColumns);
			for (int r = 0; r < actual.NumberOfRows; r++)
				for (int c = 0; c < actual.NumberOfColumns; c++)
					Assert.AreEqual(expected[r, c], actual[r, c], 1e-9);
		}

		[Test]
		public void DeterminantAndInverse()
		{
			DoubleMatrix m = new DoubleMatrix(new double[,] { { 2, 1 }, { 5, 3 } });
			// 2·3 − 1·5 = 1, so the inverse is the adjugate itself: [[3,−1],[−5,2]].
			Assert.AreEqual(1.0, m.GetDet(), 1e-12);
			AssertMatrix(new double[,] { { 3, -1 }, { -5, 2 } }, m.GetInverse());
			// The second row is twice the first, so the determinant is 0.
			Assert.AreEqual(0.0, new DoubleMatrix(new double[,] { { 1, 2 }, { 2, 4 } }).GetDet(), 1e-12);
		}

		[Test]
		public void PseudoInverseOfNonSquareMatrices()
		{
			DoubleMatrix tall = new DoubleMatrix(new double[,] { { 1, 0 }, { 0, 2 }, { 0, 0 } });
			// The diagonal 1 and 2 invert to 1 and 0.5, and the zero row of the tall matrix turns
			// into a zero column.
			AssertMatrix(new double[,] { { 1, 0, 0 }, { 0, 0.5, 0 } }, tall.GetPseudoInverse());
			DoubleMatrix wide = tall.GetTranspose();
			AssertMatrix(new double[,] { { 1, 0 }, { 0, 0.5 }, { 0, 0 } }, wide.GetPseudoInverse());
			// a rank-deficient matrix: A * A+ * A = A
			DoubleMatrix flat = new DoubleMatrix(new double[,] { { 1, 2 }, { 2, 4 }, { 3, 6 } });
			DoubleMatrix back = flat * flat.GetPseudoInverse() * flat;
			AssertMatrix(new double[,] { { 1, 2 }, { 2, 4 }, { 3, 6 } }, back);
		}

		[Test]
		public void SvdSolveRejectsWrongSizes()
		{
			SVD svd = new SVD(new double[,] { { 1, 0 }, { 0, 2 }, { 0, 0 } });
			double[] x = new double[2];
			// Least squares: x0 = 3/1 and x1 = 4/2. The third value, 5, has no column that can
			// reach it and is dropped.
			svd.Solve(new double[] { 3, 4, 5 }, x);
			Assert.AreEqual(3, x[0], 1e-12);
			Assert.AreEqual(2, x[1], 1e-12);
			// b must have as many entries as there are rows (3), and x as many as there are
			// columns (2). Each mismatch throws.
			Assert.Throws<ArgumentOutOfRangeException>(() => svd.Solve(new double[2], x));
			Assert.Throws<ArgumentOutOfRangeException>(() => svd.Solve(new double[3], new double[3]));
		}
	}
}
