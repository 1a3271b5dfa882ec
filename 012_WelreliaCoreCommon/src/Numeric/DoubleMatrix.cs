using System;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Numeric
{
	/// <summary>
	/// A matrix capable to handle double precision floating point numbers.
	/// </summary>
	public class DoubleMatrix : ICloneable
	{
		#region Private Fields
		private readonly int mNumberOfRows;
		private readonly int mNumberOfColumns;
		private readonly double[,] mCoeffArray;
		#endregion

		#region static Methods
		static DoubleMatrix()
		{
			DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(DoubleMatrix), typeof(DoubleMatrixRenderer));
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor to obtain a matrix with given size.
		/// </summary>
		/// <param name="numberOfRows">Number of rows within this matrix.</param>
		/// <param name="numberOfColumns">Number of columns within this matrix.</param>
		public DoubleMatrix(int numberOfRows, int numberOfColumns)
		{
			if (numberOfRows < 1)
			{
				throw new System.ArgumentOutOfRangeException("numberOfRows", "number of rows too low in DoubleMatrix()");
			}
			if (numberOfColumns < 1)
			{
				throw new System.ArgumentOutOfRangeException("numberOfColumns", "number of colums too low in DoubleMatrix()");
			}
			mNumberOfRows = numberOfRows;
			mNumberOfColumns = numberOfColumns;
			mCoeffArray = new double[mNumberOfRows, mNumberOfColumns];
		}

		/// <summary>
		/// Constructor to obtain a matrix of a given array.
		/// </summary>
		/// <param name="array">Array that should be matrix.</param>
		public DoubleMatrix(double[,] array)
		{
			if (array == null)
			{
				throw new System.NullReferenceException("array is null in DoubleMatrix()");
			}
			if (array.GetLength(0) < 1)
			{
				throw new System.ArgumentOutOfRangeException("array", "number of rows too low in DoubleMatrix()");
			}
			if (array.GetLength(1) < 1)
			{
				throw new System.ArgumentOutOfRangeException("array", "number of colums too low in DoubleMatrix()");
			}
			mNumberOfRows = array.GetLength(0);
			mNumberOfColumns = array.GetLength(1);
			mCoeffArray = new double[mNumberOfRows, mNumberOfColumns];
			for (int lRow = 0; lRow < mNumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < mNumberOfColumns; lColumn++)
				{
					mCoeffArray[lRow, lColumn] = array[lRow, lColumn];
				}
			}
		}
		#endregion

		#region Operatoren
		/// <summary>
		/// Returns the result of multiplying a scalar with a matrix.
		/// </summary>
		/// <param name="scalar">Scalar to be multiplied.</param>
		/// <param name="matrix">Matrix to be multiplied.</param>
		/// <returns>Result of multipling scalar with a matrix.</returns>
		public static DoubleMatrix operator *(double scalar, DoubleMatrix matrix)
		{
			DoubleMatrix lResult = new DoubleMatrix(matrix.NumberOfRows, matrix.NumberOfColumns);
			for (int lRow = 0; lRow < matrix.NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < matrix.NumberOfColumns; lColumn++)
				{
					lResult.mCoeffArray[lRow, lColumn] = matrix.mCoeffArray[lRow, lColumn] * scalar;
				}
			}
			return lResult;
		}

		/// <summary>
		/// Returns the result of multiplying a matrix with a scalar.
		/// </summary>
		/// <param name="matrix">Matrix to be multiplied.</param>
		/// <param name="scalar">Scalar to be multiplied.</param>
		/// <returns>Result of multiplying a matrix with a scalar.</returns>
		public static DoubleMatrix operator *(DoubleMatrix matrix, double scalar)
		{
			return (scalar * matrix);
		}

		/// <summary>
		/// Divides a matrix by a scalar.
		/// </summary>
		/// <param name="matrix">Matrix to divide.</param>
		/// <param name="scalar">Scalar to divide.</param>
		/// <returns>Result of division.</returns>
		public static DoubleMatrix operator /(DoubleMatrix matrix, double scalar)
		{
			DoubleMatrix lResult = new DoubleMatrix(matrix.NumberOfRows, matrix.NumberOfColumns);
			for (int lRow = 0; lRow < matrix.NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < matrix.NumberOfColumns; lColumn++)
				{
					lResult.mCoeffArray[lRow, lColumn] = matrix.mCoeffArray[lRow, lColumn] / scalar;
				}
			}
			return lResult;
		}

		/// <summary>
		/// Adds one matrix to another matrix.
		/// </summary>
		/// <param name="firstMatrix">First Matrix to add.</param>
		/// <param name="secondMatrix">Second Matrix to add.</param>
		/// <returns>Result of addition.</returns>
		public static DoubleMatrix operator +(DoubleMatrix firstMatrix, DoubleMatrix secondMatrix)
		{
			if (firstMatrix.NumberOfRows != secondMatrix.NumberOfRows)
			{
				throw new System.IndexOutOfRangeException("non equal rows in operator*");
			}
			if (firstMatrix.NumberOfColumns != secondMatrix.NumberOfColumns)
			{
				throw new System.IndexOutOfRangeException("non equal columns in operator*");
			}
			DoubleMatrix lResult = new DoubleMatrix(secondMatrix.NumberOfRows, secondMatrix.NumberOfColumns);
			for (int lRow = 0; lRow < secondMatrix.NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < secondMatrix.NumberOfColumns; lColumn++)
				{
					lResult.mCoeffArray[lRow, lColumn] = firstMatrix.mCoeffArray[lRow, lColumn] + secondMatrix.mCoeffArray[lRow, lColumn];
				}
			}
			return lResult;
		}

		/// <summary>
		/// Subtracs one matrix from another matrix.
		/// </summary>
		/// <param name="firstMatrix">First Matrix to subtract.</param>
		/// <param name="secondMatrix">Second Matrix to subtract.</param>
		/// <returns>Result of subtraction.</returns>
		public static DoubleMatrix operator -(DoubleMatrix firstMatrix, DoubleMatrix secondMatrix)
		{
			if (firstMatrix.NumberOfRows != secondMatrix.NumberOfRows)
			{
				throw new System.IndexOutOfRangeException("non equal rows in operator*");
			}
			if (firstMatrix.NumberOfColumns != secondMatrix.NumberOfColumns)
			{
				throw new System.IndexOutOfRangeException("non equal columns in operator*");
			}
			DoubleMatrix lResult = new DoubleMatrix(secondMatrix.NumberOfRows, secondMatrix.NumberOfColumns);
			for (int lRow = 0; lRow < secondMatrix.NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < secondMatrix.NumberOfColumns; lColumn++)
				{
					lResult.mCoeffArray[lRow, lColumn] = firstMatrix.mCoeffArray[lRow, lColumn] - secondMatrix.mCoeffArray[lRow, lColumn];
				}
			}
			return lResult;
		}

		/// <summary>
		/// Returns the result of multiplying two matrices.
		/// </summary>
		/// <param name="firstMatrix">First matrix to be multiplied.</param>
		/// <param name="secondMatrix">Second matrix to be multiplied.</param>
		/// <returns>Result of multiplying two matrices.</returns>
		public static DoubleMatrix operator *(DoubleMatrix firstMatrix, DoubleMatrix secondMatrix)
		{
			if (firstMatrix.NumberOfColumns != secondMatrix.NumberOfRows)
			{
				throw new System.IndexOutOfRangeException("non equal column and row in operator*");
			}
			DoubleMatrix lResult = new DoubleMatrix(firstMatrix.NumberOfRows, secondMatrix.NumberOfColumns);
			for (int lRow = 0; lRow < firstMatrix.NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < secondMatrix.NumberOfColumns; lColumn++)
				{
					double lSum = 0;
					for (int lInner = 0; lInner < firstMatrix.NumberOfColumns; lInner++)
					{
						lSum = lSum + firstMatrix.mCoeffArray[lRow, lInner] * secondMatrix.mCoeffArray[lInner, lColumn];
					}
					lResult.mCoeffArray[lRow, lColumn] = lSum;
				}
			}
			return lResult;
		}

		/// <summary>
		/// Returns result of multiplying a matrix with a vector.
		/// </summary>
		/// <param name="matrix">Matrix to be multiplied.</param>
		/// <param name="vector">Vector to be multiplied.</param>
		/// <returns>Result of multiplying a matrix and a vector.</returns>
		public static DoubleVector operator *(DoubleMatrix matrix, DoubleVector vector)
		{
			if (matrix.NumberOfColumns != vector.NumberOfCoeffs)
			{
				throw new System.IndexOutOfRangeException("non equal columns and coefficients in operator*");
			}
			DoubleVector lReternvector = new DoubleVector(matrix.NumberOfRows);
			for (int lRow = 0; lRow < matrix.NumberOfRows; lRow++)
			{
				double lSum = 0;
				for (int lColumn = 0; lColumn < matrix.NumberOfColumns; lColumn++)
				{
					lSum = lSum + matrix.mCoeffArray[lRow, lColumn] * vector.mCoeffArray[lColumn];
					lReternvector.mCoeffArray[lRow] = lSum;
				}
			}
			return lReternvector;
		}

		/// <summary>
		/// Returns result of multiplying a vector with a matrix.
		/// </summary>
		/// <param name="vector">Vector to be multiplied.</param>
		/// <param name="matrix">Matrix to be multiplied.</param>
		/// <returns>Result of multiplying a vector and a matrix.</returns>
		public static DoubleVector operator *(DoubleVector vector, DoubleMatrix matrix)
		{
			if (matrix.NumberOfRows != vector.NumberOfCoeffs)
			{
				throw new System.IndexOutOfRangeException("non equal rows and coefficients in operator*");
			}
			DoubleVector lReternvector = new DoubleVector(matrix.NumberOfColumns);
			for (int lColumn = 0; lColumn < matrix.NumberOfColumns; lColumn++)
			{
				double lSum = 0;
				for (int lRow = 0; lRow < matrix.NumberOfRows; lRow++)
				{
					lSum = lSum + vector.mCoeffArray[lRow] * matrix.mCoeffArray[lRow, lColumn];
					lReternvector.mCoeffArray[lColumn] = lSum;
				}
			}
			return lReternvector;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Number of rows within the matrix
		/// </summary>
		public int NumberOfRows
		{
			get
			{
				return mNumberOfRows;
			}
		}

		/// <summary>
		/// Number of columns within the matrix
		/// </summary>
		public int NumberOfColumns
		{
			get
			{
				return mNumberOfColumns;
			}
		}

		/// <summary>
		/// Return a certain coeffitient within the matrix.
		/// </summary>
		/// <param name="row">Row of the Coeffitient.</param>
		/// <param name="column">Column of the coeffitient.</param>
		/// <returns>Returns a double-double array.</returns>
		public double this[int row, int column]
		{
			get
			{
				if (row < 0 || row > NumberOfRows)
				{
					throw new System.IndexOutOfRangeException("row out of range in DoubleMatrix[,]");
				}
				if (column < 0 || column > NumberOfColumns)
				{
					throw new System.IndexOutOfRangeException("column out of range in DoubleMatrix[,]");
				}
				return mCoeffArray[row, column];
			}
			set
			{
				if (row < 0 || row > NumberOfRows)
				{
					throw new System.IndexOutOfRangeException("row out of range in DoubleMatrix[,]");
				}
				if (column < 0 || column > NumberOfColumns)
				{
					throw new System.IndexOutOfRangeException("column out of range in DoubleMatrix[,]");
				}
				mCoeffArray[row, column] = value;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns a new DoubleMatrix that is an exact copy of this double matrix.
		/// </summary>
		/// <returns>The copy of this instance.</returns>
		public DoubleMatrix Clone()
		{
			return new DoubleMatrix(mCoeffArray);
		}

		/// <summary>
		/// Returns a new object that is an exact copy of this object.
		/// </summary>
		/// <returns>The copy of this instance.</returns>
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Calculates the determinant of the matrix.
		/// This operation is only valid on square matrices.
		/// </summary>
		/// <returns>Returns a double-precision floating point value.</returns>
		public double GetDet()
		{
			if (NumberOfRows != NumberOfColumns)
			{
				throw new System.InvalidOperationException("non equal square matrix in Det()");
			}
			double[,] lArray = new double[NumberOfRows, NumberOfColumns];
			int lRow, lColumn;
			for (lRow = 0; lRow < NumberOfRows; lRow++)
			{
				for (lColumn = 0; lColumn < NumberOfColumns; lColumn++)
				{
					lArray[lRow, lColumn] = mCoeffArray[lRow, lColumn];
				}
			}
			LUD lLu = new LUD(lArray);
			return lLu.Det();
		}

		/// <summary>
		/// Calculates the inverse matrix. 
		/// This operation is only valid on square matrices.
		/// The inversion is calculated using the LU-decompositon algorithm.
		/// </summary>
		/// <returns>Returns a new double-precision floating point matrix.</returns>
		public DoubleMatrix GetInverse()
		{
			if (NumberOfRows != NumberOfColumns)
			{
				throw new System.InvalidOperationException("non equal square matrix in Inverse()");
			}
			double[,] lArray = new double[NumberOfRows, NumberOfColumns];
			int lRow, lColumn;
			for (lRow = 0; lRow < NumberOfRows; lRow++)
			{
				for (lColumn = 0; lColumn < NumberOfColumns; lColumn++)
				{
					lArray[lRow, lColumn] = mCoeffArray[lRow, lColumn];
				}
			}
			LUD lLu = new LUD(lArray);
			DoubleMatrix lDoubleMatrix = new DoubleMatrix(lLu.Inverse());
			return lDoubleMatrix;
		}

		/// <summary>
		/// Gets Pseudoinverse calculated with SVD
		/// </summary>
		/// <returns>Returns a new double-precision floating point matrix</returns>
		public DoubleMatrix GetPseudoInverse()
		{
			double[,] lArray = new double[NumberOfRows, NumberOfColumns];
			int lRow, lColumn;
			for (lRow = 0; lRow < NumberOfRows; lRow++)
			{
				for (lColumn = 0; lColumn < NumberOfColumns; lColumn++)
				{
					lArray[lRow, lColumn] = mCoeffArray[lRow, lColumn];
				}
			}
			SVD lSvd = new SVD(lArray);
			DoubleMatrix lU = new DoubleMatrix(lSvd.U);
			DoubleMatrix lV = new DoubleMatrix(lSvd.V);
			DoubleMatrix lW = new DoubleMatrix(NumberOfColumns, NumberOfColumns);
			for (int lCount = 0; lCount < NumberOfColumns; lCount++)
			{
				if (Math.Abs(lSvd.W[lCount]) < 0.000000000001)
				{
					lW[lCount, lCount] = 0.0;
				}
				else
				{
					lW[lCount, lCount] = 1 / lSvd.W[lCount];
				}
			}
			DoubleMatrix lResult = ((lV * lW) * lU.GetTranspose());
			return lResult;
		}

		/// <summary>
		/// Calculates the transposed matrix, in which the columns are
		/// exchanged by the rows. 
		/// <example>
		/// | 1 2 3 |'	| 1 4 |
		/// | 4 5 6 |		| 2 5 |
		///					| 3 6 |
		/// </example>
		/// </summary>
		/// <returns>Returns a new double-precision floating point matrix.</returns>
		public DoubleMatrix GetTranspose()
		{
			DoubleMatrix lMyTransponse = new DoubleMatrix(NumberOfColumns, NumberOfRows);
			for (int lRow = 0; lRow < NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < NumberOfColumns; lColumn++)
				{
					lMyTransponse.mCoeffArray[lColumn, lRow] = mCoeffArray[lRow, lColumn];
				}
			}
			return lMyTransponse;
		}

		/// <summary>
		/// Calculates the trace, the sum of the diagonal coefficients.
		/// This operation is only valid on square matrices.
		/// </summary>
		/// <returns>Returns a double-precision floating-point value.</returns>
		public double GetTrace()
		{
			if (NumberOfRows != NumberOfColumns)
			{
				throw new System.InvalidOperationException("non equal square matrix in Trace()");
			}
			double lDoubleValue = 0;
			for (int lRow = 0; lRow < NumberOfRows; lRow++)
			{
				lDoubleValue = lDoubleValue + mCoeffArray[lRow, lRow];
			}
			return lDoubleValue;
		}

		/// <summary>
		/// Modifies the matrix instance to be the nullMatrix.
		/// </summary>
		/// <returns>A instance on this double-precision floating-point matrix.</returns>
		public DoubleMatrix Null()
		{
			for (int lRow = 0; lRow < NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < NumberOfColumns; lColumn++)
				{
					mCoeffArray[lRow, lColumn] = 0.0;
				}
			}
			return this;
		}

		/// <summary>
		/// Sets all values whose magnitude is below 10^-12 to 0.
		/// </summary>
		/// <returns>A instance on this double precision floating-point matrix.</returns>
		public DoubleMatrix Chop()
		{
			for (int lRow = 0; lRow < NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < NumberOfColumns; lColumn++)
				{
					if (mCoeffArray[lRow, lColumn] < 0.000000000001 && mCoeffArray[lRow, lColumn] > -0.000000000001)
					{
						mCoeffArray[lRow, lColumn] = 0.0;
					}
				}
			}
			return this;
		}

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation.
		/// </summary>
		/// <returns>Returns a string on the equivalent string respresentation.</returns>
		public override string ToString()
		{
			string lMyString = "DoubleVector:";
			for (int lRow = 0; lRow < NumberOfRows; lRow++)
			{
				for (int lColumn = 0; lColumn < NumberOfColumns; lColumn++)
				{
					lMyString = lMyString + " " + mCoeffArray[lRow, lColumn];
				}
			}
			return lMyString;
		}
		#endregion

		#region Private Classes
		/// <summary>
		/// Renderer class for the class <see cref="DoubleMatrix"/>
		/// </summary>
		[CLSCompliant(false)]
		public class DoubleMatrixRenderer : IStructRenderer
		{
			/// <summary>
			/// Renders a element in DoubleMatrix - class
			/// </summary>
			/// <param name="ctx">rendering context</param>
			public void EmitElement(IStructRendererContext ctx)
			{
				if (ctx.FieldValue is DoubleMatrix)
				{
					DoubleMatrix myMatrix = (DoubleMatrix)ctx.FieldValue;
					ctx.EmitParameter("NumberOfRows", myMatrix.NumberOfRows);
					ctx.EmitParameter("NumberOfColumns", myMatrix.NumberOfColumns);
					ctx.EmitParameter("mCoeffArray", myMatrix.mCoeffArray);
				}
				else
				{
					ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a DoubleMatrix >>>");
				}
			}
		}
		#endregion
	}
}
