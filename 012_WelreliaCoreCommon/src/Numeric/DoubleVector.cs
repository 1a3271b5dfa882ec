/*
 * Fixed-length vector of doubles with arithmetic operators, a norm, normalization, interpolation
 * and chopping of tiny values. The length is set once at construction, must be at least 1, and
 * never changes. Operators build and return new vectors, while Null, Chop, Normalize and
 * Interpolate overwrite this instance and return it so calls can be chained. The static
 * constructor registers DoubleVectorRenderer with the RenderManager so traces can show the length
 * and the raw coefficients.
 */
using System;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Renderer;
using DRAVOLIO.XTrace.Rendering.Core;

namespace Welrelia.Core.Common.Numeric
{
	public class DoubleVector : ICloneable
	{
		/// <summary>
		/// Equal to mCoeffArray.Length after either constructor, and used as the bound of every
		/// loop in this class.
		/// </summary>
		readonly int mNumberOfCoeffs;

		protected internal double[] mCoeffArray;

		/// <summary>
		/// Runs once, before the type is first used, so the renderer is registered before any
		/// vector exists.
		/// </summary>
		static DoubleVector()
		{
			RenderManager.GetInstance().AddRenderer(typeof(DoubleVector), typeof(DoubleVectorRenderer));
		}

		public DoubleVector(int numberOfCoeffs)
		{
			if (numberOfCoeffs < 1)
			{
				throw new ArgumentOutOfRangeException("numberOfCoeffs", "number of coefficient too low in DoubleVector()");
			}
			mNumberOfCoeffs = numberOfCoeffs;
			mCoeffArray = new double[numberOfCoeffs];
		}//DoubleVector(numberOfCoeffs)
		/// <summary>
		/// Copies the values one by one, so later writes to the caller's array do not reach this
		/// vector.
		/// </summary>
		public DoubleVector(double[] array)
		{
			if (array == null)
			{
				throw new NullReferenceException("array is null in DoubleVector()");
			}
			if (array.Length < 1)
			{
				throw new ArgumentOutOfRangeException("array", "number of coefficient too low in DoubleVector()");
			}
			mNumberOfCoeffs = array.Length;
			mCoeffArray = new double[array.Length];
			for (int i = 0; i < mNumberOfCoeffs; ++i)
			{
				mCoeffArray[i] = array[i];
			}
		}//DoubleVector(array)

		/// <summary>
		/// Scales each coefficient into a new vector and leaves the operand untouched, e.g. 2 * (1,
		/// -3) gives (2, -6).
		/// </summary>
		public static DoubleVector operator *(double scalar, DoubleVector vector)
		{
			DoubleVector copy = new DoubleVector(vector.NumberOfCoeffs);
			for (int i = 0; i < vector.NumberOfCoeffs; ++i)
			{
				copy.mCoeffArray[i] = vector.mCoeffArray[i] * scalar;
			}
			return copy;
		}//operator *(vector)
		public static DoubleVector operator *(DoubleVector vector, double scalar)
		{
			return scalar * vector;
		}//operator *(vector,scalar)
		/// <summary>
		/// Division follows IEEE rules and never throws: dividing by 0 gives ±Infinity, and 0/0
		/// gives NaN.
		/// </summary>
		public static DoubleVector operator /(DoubleVector vector, double scalar) // WARNING : any pb with 1/scalar better 1/nb with nb int rather than double
		{
			DoubleVector copy = new DoubleVector(vector.NumberOfCoeffs);
			for (int i = 0; i < vector.NumberOfCoeffs; ++i)
			{
				copy.mCoeffArray[i] = vector.mCoeffArray[i] / scalar;
			}
			return copy;
		}//operator /(vector,scalar)
		/// <summary>
		/// Both lengths must match, otherwise IndexOutOfRangeException is thrown; e.g. (1, 2) + (3,
		/// 4) gives (4, 6).
		/// </summary>
		public static DoubleVector operator +(DoubleVector firstVector, DoubleVector secondVector)
		{
			if (firstVector.NumberOfCoeffs != secondVector.NumberOfCoeffs)
			{
				throw new System.IndexOutOfRangeException("non equal index in operator+");
			}
			DoubleVector copy = new DoubleVector(secondVector.NumberOfCoeffs);
			for (int i = 0; i < secondVector.NumberOfCoeffs; ++i)
			{
				copy.mCoeffArray[i] = (double)firstVector.mCoeffArray[i] + (double)secondVector.mCoeffArray[i];
			}
			return copy;
		}//operator + (firstvector,secondVector)
		public static DoubleVector operator -(DoubleVector firstVector, DoubleVector secondVector)
		{
			if (firstVector.NumberOfCoeffs != secondVector.NumberOfCoeffs)
			{
				throw new System.IndexOutOfRangeException("non equal index in operator-");
			}
			DoubleVector copy = new DoubleVector(secondVector.NumberOfCoeffs);
			for (int i = 0; i < secondVector.NumberOfCoeffs; ++i)
			{
				copy.mCoeffArray[i] = firstVector.mCoeffArray[i] - secondVector.mCoeffArray[i];
			}
			return copy;
		}//operator - (firstvector,secondVector)
		/// <summary>
		/// Dot product of two equal-length vectors, e.g. (1, 2) * (3, 4) = 3 + 8 = 11.
		/// </summary>
		public static double operator *(DoubleVector firstVector, DoubleVector secondVector)
		{
			if (firstVector.NumberOfCoeffs != secondVector.NumberOfCoeffs)
			{
				throw new System.IndexOutOfRangeException("non equal index in operator*");
			}
			double result = 0;
			for (int i = 0; i < secondVector.NumberOfCoeffs; ++i)
			{
				result += (double)firstVector.mCoeffArray[i] * (double)secondVector.mCoeffArray[i];
			}
			return result;
		}//operator * (firstVector,secondVector)

		public int NumberOfCoeffs
		{
			get { return mNumberOfCoeffs; }
		}//NumberOfCoeffs
		/// <summary>
		/// Both the getter and the setter check the index against NumberOfCoeffs and throw
		/// IndexOutOfRangeException outside 0..NumberOfCoeffs-1.
		/// </summary>
		public double this[ int index ]
		{
			get
			{
				if (index < 0 || index >= this.NumberOfCoeffs)
				{
					throw new IndexOutOfRangeException("index out of range in DoubleVector[]");
				}
				return mCoeffArray[index];
			}
			set
			{
				if (index < 0 || index >= this.NumberOfCoeffs)
				{
					throw new IndexOutOfRangeException("index out of range in DoubleVector[]");
				}
				mCoeffArray[index] = value;
			}
		}//this[]

		/// <summary>
		/// Goes through the array constructor, so the clone has its own coefficient array.
		/// </summary>
		public DoubleVector Clone()
		{
			return new DoubleVector(this.mCoeffArray);
		}
		#region ICloneable Members
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		/// <summary>
		/// Sums GMathe.Sqr of each coefficient and returns the square root of that sum.
		/// </summary>
		public double GetNorm()
		{
			double norm = 0;
			for (int i = 0; i < this.NumberOfCoeffs; ++i)
			{
				norm += GMathe.Sqr(mCoeffArray[i]);
			}
			return System.Math.Sqrt(norm);
		}//GetNorm
		public DoubleVector Null()
		{
			for (int i = 0; i < this.NumberOfCoeffs; ++i)
			{
				mCoeffArray[i] = 0;
			}
			return this;
		}//Null
		/// <summary>
		/// Values strictly between -1e-12 and 1e-12 become 0; e.g. 5e-13 is cleared, but 1e-12
		/// itself is kept.
		/// </summary>
		public DoubleVector Chop() // set small values to 0
		{
			for (int i = 0; i < this.NumberOfCoeffs; ++i)
			{
				if (mCoeffArray[i] < 1e-12 && mCoeffArray[i] > -1e-12)
				{
					mCoeffArray[i] = 0;
				}
			}
			return this;
		}//Chop()
		public DoubleVector Normalize()
		{
			double norm = 0;
			for (int i = 0; i < this.NumberOfCoeffs; ++i)
			{
				norm += GMathe.Sqr(mCoeffArray[i]);
			}
			// The test is made on the accumulated sum before the square root is taken. When it
			// throws, no coefficient has been changed yet.
			if (norm < 1e-12)
			{
				throw new ArithmeticException("norm too small in Vector.Normalize()");
			}
			for (int i = 0; i < this.NumberOfCoeffs; ++i)
			{
				mCoeffArray[i] = (double)mCoeffArray[i] / System.Math.Sqrt(norm);
			}
			return this;
		}//Normalize
		/// <summary>
		/// Writes first + epsilon * (second - first) into this vector: epsilon 0 gives first, 1
		/// gives second, and 0.5 with (0, 0) and (2, 4) gives (1, 2). The loop runs over this
		/// vector's length, so both inputs must be at least that long. Each step reads only index i
		/// before writing index i, so this vector may also be one of the inputs.
		/// </summary>
		public DoubleVector Interpolate(DoubleVector firstVector, DoubleVector secondVector, double epsilon)
		{
			for (int i = 0; i < this.NumberOfCoeffs; ++i)
			{
				mCoeffArray[i] = firstVector.mCoeffArray[i] + epsilon * ((double)secondVector.mCoeffArray[i] - firstVector.mCoeffArray[i]);
			}
			return this;
		}//Interpolate

		/// <summary>
		/// Produces text such as "DoubleVector: 1 2.5", with the numbers formatted in the current
		/// culture.
		/// </summary>
		public override string ToString()
		{
			string result = "DoubleVector:";

			for (int i = 0; i < mNumberOfCoeffs; ++i)
			{
				result += " " + mCoeffArray[i];
			}

			return result;
		}//ToString()
	}//DoubleVector

	#region DoubleVectorRenderer

	[CLSCompliant(false)]
	public class DoubleVectorRenderer : IStructRenderer
	{
		#region IStructRenderer Members

		/// <summary>
		/// Emits the length and the coefficient array itself, which this class can reach because
		/// the field is protected internal.
		/// </summary>
		public void EmitElement(IStructRendererContext ctx)
		{
			if (ctx.FieldValue is DoubleVector)
			{
				DoubleVector v = ctx.FieldValue as DoubleVector;
				ctx.EmitParameter("NumberOfCoeffs", v.NumberOfCoeffs);
				ctx.EmitParameter("CoeffArray", v.mCoeffArray);
			}
			else
			{
				ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a DoubleVector >>>");
			}
		}

		#endregion
	}
	#endregion
}
