using System;
using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;

namespace Welrelia.Core.Common.Numeric
{
	/// <summary>
	/// Singular value decomposition A = U * diag(W) * V' of an m x n matrix (done by MathNet.Numerics),
	/// given in thin form: U is m x n, W has n values, V is n x n. Where m is less than n, the
	/// missing singular values are 0 and their columns of U are zero.
	/// </summary>
	public class SVD
	{
		private readonly double[,] mU;
		private readonly double[,] mV;
		private readonly double[] mW;

		/// <summary>
		/// Decomposes the given array; throws InvalidOperationException when the decomposition fails.
		/// </summary>
		public SVD(double[,] array)
		{
			int lRows = array.GetLength(0);
			int lColumns = array.GetLength(1);
			MathNet.Numerics.LinearAlgebra.Factorization.Svd<double> lSvd;
			try
			{
				lSvd = Matrix<double>.Build.DenseOfArray(array).Svd(true);
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException("decomposition failed in SVD()", ex);
			}

			mU = new double[lRows, lColumns];
			mV = lSvd.VT.Transpose().ToArray();
			mW = new double[lColumns];
			for (int lCount = 0; lCount < Math.Min(lRows, lColumns); lCount++)
			{
				mW[lCount] = lSvd.S[lCount];
				for (int lRow = 0; lRow < lRows; lRow++)
				{
					mU[lRow, lCount] = lSvd.U[lRow, lCount];
				}
			}
		}

		/// <summary> the left singular vectors (m x n) </summary>
		public double[,] U
		{
			get { return mU; }
		}

		/// <summary> the right singular vectors (n x n) </summary>
		public double[,] V
		{
			get { return mV; }
		}

		/// <summary> the singular values (n) </summary>
		public double[] W
		{
			get { return mW; }
		}

		/// <summary>
		/// Solves A * x = b in the least squares sense; singular values that are negligible
		/// against the largest one are treated as 0. Throws ArgumentOutOfRangeException when
		/// b does not have m or x does not have n entries.
		/// </summary>
		public void Solve(double[] b, double[] x)
		{
			int lRows = mU.GetLength(0);
			int lColumns = mW.Length;
			if (b.Length != lRows)
			{
				throw new ArgumentOutOfRangeException("b", "wrong size in SVD.Solve()");
			}
			if (x.Length != lColumns)
			{
				throw new ArgumentOutOfRangeException("x", "wrong size in SVD.Solve()");
			}
			double lMax = 0;
			foreach (double lValue in mW)
			{
				lMax = Math.Max(lMax, lValue);
			}
			double lThreshold = 0.5 * Math.Sqrt(lRows + lColumns + 1.0) * lMax * Precision.DoublePrecision;
			double[] lTmp = new double[lColumns];
			for (int lColumn = 0; lColumn < lColumns; lColumn++)
			{
				if (mW[lColumn] > lThreshold)
				{
					double lSum = 0;
					for (int lRow = 0; lRow < lRows; lRow++)
					{
						lSum += mU[lRow, lColumn] * b[lRow];
					}
					lTmp[lColumn] = lSum / mW[lColumn];
				}
			}
			for (int lRow = 0; lRow < lColumns; lRow++)
			{
				double lSum = 0;
				for (int lColumn = 0; lColumn < lColumns; lColumn++)
				{
					lSum += mV[lRow, lColumn] * lTmp[lColumn];
				}
				x[lRow] = lSum;
			}
		}
	}
}
