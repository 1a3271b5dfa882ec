/*
 * Models a mutable 3D point stored as a three-element double array. Operators build new points or
 * vectors, while instance methods change the point in place and return it for chaining. Equality
 * compares each coordinate within 0.001, while Chop and Normalize use 1e-12 thresholds.
 * Subtracting one Point from another yields a Vector, and a Vector can be added to or subtracted
 * from a Point by reading the Vector's coefficient array directly. A static constructor registers
 * the point's renderer once, before the type is first used.
 */
namespace Welrelia.Core.Common.Model3D
{
	using System;

	using DRAVOLIO.XTrace.Rendering;

	/// <summary>
	///   Representation of a Point in euclidean, 3-dimensional space.
	/// </summary>
	public class Point : ICloneable
	{
		/// <summary>
		///   The coefficients array in cartesian space.
		/// </summary>
		/// <remarks>
		///   The internal representation is accessible within the assembly, to prevent unnecessary
		///   overhead in the most basic calculations.
		/// </remarks>
		protected internal double[] mCoeffArray;

		#region Constructor, destructor

		/// <summary>
		///   Static constructor for Point.
		/// </summary>
		static Point()
		{
			// Runs once, before the first Point is created or any static member is used, so the
			// render manager knows to draw every Point with PointRenderer.
			RenderManager.GetInstance().AddRenderer(typeof(Point), typeof(PointRenderer));
		}


		/// <summary>
		///   Default constructor.
		/// </summary>
		public Point() : this(0, 0, 0) {}

		/// <summary>
		///   Overloaded constructor for GeometricPoint.
		/// </summary>
		/// <param name="x">x coordinate.</param>
		/// <param name="y">y coordinate.</param>
		/// <param name="z">z coordinate.</param>
		public Point(double x, double y, double z)
		{
			// Every constructor ends here, so the array always has exactly three entries, which
			// the fixed three-step loops and the indexer's range check rely on.
			mCoeffArray = new double[3];
			this.mCoeffArray[0] = x;
			this.mCoeffArray[1] = y;
			this.mCoeffArray[2] = z;
		} //GeometricPoint(x, y, z)

		#endregion

		#region Operators

		/// <summary>
		///   Determines, wether two points are equal within an epsilon value.
		/// </summary>
		/// <param name="lhs"> Left hand side of the comparisment.</param>
		/// <param name="rhs"> Right hand side of the comparisment.</param>
		/// <returns>
		///   <code>true</code> , if the two points lhs and rhs are
		///   equal within an epsilon value (currently 0.001).
		///   <code>false</code> otherwise.
		/// </returns>
		public static bool operator ==(Point lhs, Point rhs)
		{
			//Both are refernce types, so that the comparison may not lead to infinite recursion
			if (ReferenceEquals(lhs, null)) return ReferenceEquals(rhs, null);
			// Reached only when lhs is non-null, so a null rhs makes the points unequal, matching
			// the null branch above.
			if (ReferenceEquals(rhs, null)) return false;

			// Each coordinate is checked on its own against 0.001, so this is a box test, not a
			// distance test: (0,0,0) and (0.0009,0.0009,0.0009) are equal although their distance
			// is about 0.00156. A difference of exactly 0.001 still counts as equal.
			if (Math.Abs(lhs.X - rhs.X) > 1e-3) return false;
			if (Math.Abs(lhs.Y - rhs.Y) > 1e-3) return false;
			if (Math.Abs(lhs.Z - rhs.Z) > 1e-3) return false;

			return true;
		}

		/// <summary>
		///   Determines, wether two points are equal within an epsilon value.
		/// </summary>
		/// <param name="lhs"> Left hand side of the comparisment.</param>
		/// <param name="rhs"> Right hand side of the comparisment.</param>
		/// <returns>
		///   <code>
		/// true
		/// </code>
		///   , if the two points lhs and rhs are
		///   not equal within an epsilon.
		///   <code>
		/// false
		/// </code>
		///   otherwise.
		/// </returns>
		public static bool operator !=(Point lhs, Point rhs)
		{
			// Inherits the null handling and the per-coordinate tolerance of ==.
			return !(lhs == rhs);
		}

		//operator !=(lhs, rhs)


		/// <summary>
		///   Multiplication of a GeometricPoint with a scalar.
		/// </summary>
		/// <param name="scalar">Input scalar.</param>
		/// <param name="point">Input GeometricPoint.</param>
		/// <returns> A new GeometricPoint equal to each coefficient * scalar.</returns>
		/// <remarks>
		///   This operator is non-member, it is here for convenient use because of 
		///   commutativity.
		/// </remarks>
		public static Point operator *(double scalar, Point point)
		{
			// Builds a new point and leaves the operand untouched; a null point throws
			// NullReferenceException when its array is read.
			Point output = new Point();
			for (int i = 0; i < 3; ++i)
				output.mCoeffArray[i] = point.mCoeffArray[i] * scalar;
			return output;
		} //operator *(scalar, geometricPoint)

		/// <summary>
		///   Multiplication of a GeometricPoint with a scalar.
		/// </summary>
		/// <param name="scalar">Input scalar.</param>
		/// <param name="point">Input GeometricPoint.</param>
		/// <returns> A new GeometricPoint equal to each coefficient * scalar.</returns>
		/// <remarks>This operator is a member of the GeometricPoint class.</remarks>
		public static Point operator *(Point point, double scalar)
		{
			Point output = new Point();
			for (int i = 0; i < 3; ++i)
				output.mCoeffArray[i] = point.mCoeffArray[i] * scalar;
			return output;
		} //operator *(geometricPoint, scalar)

		/// <summary>
		///   Division of a GeometricPoint's elements by a scalar.
		/// </summary>
		/// <param name="point">Input GeometricPoint.</param>
		/// <param name="scalar">Input scalar.</param>
		/// <returns>The new GeometricPoint.</returns>
		public static Point operator /(Point point, double scalar)
		{
			// Follows double arithmetic, so a zero scalar yields infinities or NaN instead of
			// throwing.
			Point output = new Point();
			for (int i = 0; i < 3; ++i)
				output.mCoeffArray[i] = point.mCoeffArray[i] / scalar;
			return output;
		} //operator /(geometricPoint, scalar)

		/// <summary>
		///   Addition of two GeometricPoint points.
		/// </summary>
		/// <param name="firstPoint">Left operand.</param>
		/// <param name="secondPoint">Right operand.</param>
		/// <returns> A new GeometricPoint containing the sum of firstPoint and secondPoint.</returns>
		/// <remarks>This operator is a member of the GeometricPoint class.</remarks>
		public static Point operator +(Point firstPoint, Point secondPoint)
		{
			Point output = new Point();
			for (int i = 0; i < 3; ++i)
				output.mCoeffArray[i] = firstPoint.mCoeffArray[i] + secondPoint.mCoeffArray[i];
			return output;
		} //operator +(firstPoint, secondPoint)

		/// <summary>
		/// Translates the point by the vector and returns a new Point, leaving both operands
		/// unchanged.
		/// </summary>
		public static Point operator +(Point point, Vector vector)
		{
			Point p = new Point();
			for (int i = 0; i < 3; i++)
				p.mCoeffArray[i] = point.mCoeffArray[i] + vector.mCoeffArray[i];
			return p;
		}

		public static Point operator -(Point point, Vector vector)
		{
			Point p = new Point();
			for (int i = 0; i < 3; i++)
				p.mCoeffArray[i] = point.mCoeffArray[i] - vector.mCoeffArray[i];
			return p;
		}


		/// <summary>
		///   Subtraction of two GeometricPoint points.
		/// </summary>
		/// <param name="firstPoint">Left operand.</param>
		/// <param name="secondPoint">Right operand.</param>
		/// <returns>
		///   A new Vector containing the difference of firstPoint and secondPoint.
		/// </returns>
		/// <remarks>This operator is a member of the GeometricPoint class.</remarks>
		public static Vector operator -(Point firstPoint, Point secondPoint)
		{
			// The difference of two points is a displacement, so the result is a Vector; for
			// example, (5,2,1) minus (1,1,1) gives (4,1,0).
			Vector vector = new Vector();
			for (int i = 0; i < 3; ++i)
				vector.mCoeffArray[i] = firstPoint.mCoeffArray[i] - secondPoint.mCoeffArray[i];
			return vector;
		} //operator -(firstPoint, secondPoint)

		/// <summary>
		///   Non-commutative multiplication of a point with a row vector.
		/// </summary>
		/// <param name="point">Input point.</param>
		/// <param name="vector">Input vector.</param>
		/// <returns>The inproduct of point and vector.</returns>
		public static double operator *(Point point, Vector vector)
		{
			// Treats the point as a position vector and returns the dot product; for example,
			// (1,2,3) times (4,5,6) is 4+10+18=32.
			double innerProduct = 0;
			for (int i = 0; i < 3; ++i)
				innerProduct += point.mCoeffArray[i] * vector.mCoeffArray[i];
			return innerProduct;
		}

		#endregion

		#region Properties

		/// <summary>
		///   x coordinate of this instance in eucledian space.
		/// </summary>
		public double X
		{
			get { return mCoeffArray[0]; }
			set { mCoeffArray[0] = value; }
		}


		/// <summary>
		///   y coordinate of this instance in euclidean space.
		/// </summary>
		public double Y
		{
			get { return mCoeffArray[1]; }
			set { mCoeffArray[1] = value; }
		}


		/// <summary>
		///   z coordinate of this instance in euclidean space.
		/// </summary>
		public double Z
		{
			get { return mCoeffArray[2]; }
			set { mCoeffArray[2] = value; }
		}


		/// <summary>
		///   Intuitive value access by indexer.
		/// </summary>
		public double this[int index]
		{
			get
			{
				// Valid indices are 0 for X, 1 for Y and 2 for Z, and anything else throws with a
				// message naming Point.
				if (index < 0 || index > 2)
					throw new IndexOutOfRangeException("index out of range in Point[]");
				return mCoeffArray[index];
			}
			set
			{
				if (index < 0 || index > 2)
					throw new IndexOutOfRangeException("index out of range in Point[]");
				mCoeffArray[index] = value;
			}
		}

		#endregion

		#region Public Functions

		public Point Clone()
		{
			// Copies the three values into a new array, so later changes to the clone never affect
			// this point.
			return new Point(mCoeffArray[0], mCoeffArray[1], mCoeffArray[2]);
		}

		#region System.ICloneable Members

		object ICloneable.Clone()
		{
			// Returns the typed Clone result as object.
			return Clone();
		}

		#endregion

		/// <summary>
		///   Compute the length of the point.
		/// </summary>
		/// <returns>The length of the GeometricPoint</returns>
		public double GetNorm()
		{
			// Sums the squared coordinates and takes the root, which is the distance from the
			// origin; (3,4,0) gives 5.
			double norm = 0.0;
			for (int i = 0; i < 3; ++i)
				norm += GMathe.Sqr(mCoeffArray[i]);
			return Math.Sqrt(norm);
		} //GetNorm()

		public override bool Equals(object obj)
		{
			Point other = obj as Point;
			// Uses the overloaded ==, which checks null by reference, so a null or non-Point
			// argument returns false.
			if (other == null) return false;

			return this == other;
		}

		public override int GetHashCode()
		{
			// Equality uses a per-coordinate tolerance, so points that compare equal may have
			// different coordinates; every point therefore shares one hash code.
			return 0;
		}

		/// <summary>
		///   Set the coefficients of the GeometricPoint to NULL.
		/// </summary>
		public Point Null()
		{
			// Resets the point to the origin in place and returns it for chaining.
			mCoeffArray[0] = 0;
			mCoeffArray[1] = 0;
			mCoeffArray[2] = 0;
			return this;
		} //Null()


		/// <summary>
		///   Chop the coefficients in a custiom epsilon environment.
		/// </summary>
		public Point Chop()
		{
			// Only values strictly between -1e-12 and 1e-12 become zero; for example, 5e-13 turns
			// into 0 while 1e-12 stays. The point is changed in place.
			for (int i = 0; i < 3; ++i)
				if ((mCoeffArray[i] < 1e-12) && (mCoeffArray[i] > -1e-12))
					mCoeffArray[i] = 0;
			return this;
		} //Chop()


		/// <summary>
		///   Normalizes the vector to unit length.
		/// </summary>
		public Point Normalize()
		{
			double norm = 0.0;
			for (int i = 0; i < 3; ++i)
				norm += GMathe.Sqr(mCoeffArray[i]);

			// The test is on the squared length, so points shorter than 1e-6 throw instead of
			// dividing by a near-zero root.
			if (norm < 1e-12)
				throw new ArithmeticException("norm too small in Point.Normalize()");

			// Dividing each coordinate by the length gives unit length; for example, (3,4,0) has
			// squared length 25 and becomes (0.6,0.8,0).
			for (int i = 0; i < 3; ++i)
				mCoeffArray[i] /= Math.Sqrt(norm);

			return this;
		} //Normalize()


		/// <summary>
		///   Set this instance to the linear interpolation 
		///   this = lhs * ( 1 - epsilon ) + rhs * epsilon
		/// </summary>
		/// <param name="firstPoint">First endPoint.</param>
		/// <param name="secondPoint">Second endPoint.</param>
		/// <param name="epsilon">An interpolation value in [0..1].</param>
		public Point Interpolate(Point firstPoint, Point secondPoint, double epsilon)
		{
			// Each step reads only index i of the inputs before writing index i, so this point may
			// also be firstPoint or secondPoint. Epsilon is not clamped: 0.25 between (0,0,0) and
			// (10,0,0) gives (2.5,0,0), while 1.5 gives (15,0,0).
			for (int i = 0; i < 3; ++i)
				mCoeffArray[i] = firstPoint.mCoeffArray[i] + epsilon * (secondPoint.mCoeffArray[i] - firstPoint.mCoeffArray[i]);
			return this;
		} //Interpolate(firstPoint, secondPoint, epsilon)

		/// <summary>
		///   Assign a new value to this instance.
		/// </summary>
		/// <param name="x">x coordinate of using pipeCoordSys</param>
		/// <param name="y">y coordinate of using pipeCoordSys</param>
		/// <param name="z">z coordinate of using pipeCoordSys</param>
		public Point SetXYZ(double x, double y, double z)
		{
			// Overwrites the values in place rather than allocating, so other references to this
			// point see the new values.
			this.mCoeffArray[0] = x;
			this.mCoeffArray[1] = y;
			this.mCoeffArray[2] = z;
			return this;
		} //SetXYZ(x, y, z)

		#endregion

		public override string ToString()
		{
			// string.Format uses the current culture, so the decimal separator can differ between
			// machines.
			return string.Format("Point: {0} {1} {2}", mCoeffArray[0], mCoeffArray[1], mCoeffArray[2]);
		}
	}
}
