using MathNet.Numerics.LinearAlgebra;

namespace Welrelia.Core.Common.Numeric
{
	/// <summary>
	/// LU decomposition of a square matrix (with partial pivoting, done by MathNet.Numerics).
	/// </summary>
	public class LUD
	{
		private readonly MathNet.Numerics.LinearAlgebra.Factorization.LU<double> mLu;

		/// <summary>
		/// Decomposes the given square array.
		/// </summary>
		public LUD(double[,] array)
		{
			mLu = Matrix<double>.Build.DenseOfArray(array).LU();
		}

		/// <summary>
		/// Returns the determinant of the matrix.
		/// </summary>
		public double Det()
		{
			return mLu.Determinant;
		}

		/// <summary>
		/// Returns the inverse of the matrix.
		/// </summary>
		public double[,] Inverse()
		{
			return mLu.Inverse().ToArray();
		}
	}
}
