/*
 * Represents a 3×3 rotation as three column vectors: column c is the image of axis c, and entry
 * (row, col) lives at mAxisArray[col].mCoeffArray[row]. Setters such as SetRotX, SetRotK, SetRPY
 * and the Euler setters overwrite all nine entries and return this for chaining. The getters
 * GetRotK, GetRPY and the Euler readers invert those formulas and snap angles within 1e-12 of 0 or
 * ±π. Products, inversion and interpolation use the ordinary matrix product, and Interpolate and
 * Direction are built on GetRotK and SetRotK. The static constructor registers RotTrafoRenderer so
 * trace output shows the three axes.
 */
using System;
using System.Xml.Serialization;
using DRAVOLIO.XTrace.Rendering;
using Welrelia.Core.Common;
using DRAVOLIO.XTrace;
namespace Welrelia.Core.Common.Model3D
{
	/// <summary>
	/// declares basic RotTrafo for 3x3 rotation matrices
	/// </summary>
	public class RotTrafo : ICloneable
	{
		/// <summary> the vector array for 3x3-matrix </summary>
		protected internal Vector[] mAxisArray;

        /// <summary>
        /// Runs once before the type is first used, so the renderer is registered with
        /// RenderManager before any RotTrafo can be traced.
        /// </summary>
        static RotTrafo ()
        {
            RenderManager.GetInstance().AddRenderer(typeof(RotTrafo), typeof(RotTrafoRenderer));
        }

        /// <summary> simple constructor, inits to unity rotation</summary>
        public RotTrafo()
		{
			// Each element is a column, the image of the x, y or z unit axis, so the identity has
			// column i equal to unit vector i; the product operator relies on this diagonal
			// starting at one.
			mAxisArray = new Vector[3];
			mAxisArray[0] = new Vector(1, 0, 0);
			mAxisArray[1] = new Vector(0, 1, 0);
			mAxisArray[2] = new Vector(0, 0, 1);
		}

        /// <summary> overloaded vector/matrix operator that compares both rotation trafos</summary>
        public static bool operator == (RotTrafo lhs, RotTrafo rhs)
        {
            // ReferenceEquals is used because == on RotTrafo would call this operator again and
            // recurse; two nulls compare equal, a single null never does.
            if (Object.ReferenceEquals (lhs, null))
                return Object.ReferenceEquals (rhs, null);
                
            if (Object.ReferenceEquals (rhs, null))
                return false;
            
            // Compares column by column through Vector's inequality operator, so any tolerance is
            // whatever Vector uses; the first differing column ends the check.
            if (lhs.XAxis != rhs.XAxis)
            	return false;
            if (lhs.YAxis != rhs.YAxis)
            	return false;
            if (lhs.ZAxis != rhs.ZAxis)
            	return false;

 			return true;
        }

        /// <summary> overloaded rot trafo operator that compares both trafos</summary>
        public static bool operator != (RotTrafo lhs, RotTrafo rhs)
        {
			return !(lhs == rhs);
        }

		/// <summary> overloaded rot trafo operator that multiplies both trafos</summary>
		public static RotTrafo operator *(RotTrafo firstTrafo, RotTrafo secondTrafo)
		{
			RotTrafo matrix = new RotTrafo();

			// The constructor leaves an identity, so the diagonal is cleared to start every sum at
			// zero; without this each diagonal entry would come out one too large.
			matrix.mAxisArray[0].mCoeffArray[0] = 0;	matrix.mAxisArray[1].mCoeffArray[1] = 0;	matrix.mAxisArray[2].mCoeffArray[2] = 0;
			// Despite the loop names, mAxisArray[row].mCoeffArray[col] is matrix entry (col, row),
			// so the sum is the ordinary product first·second: secondTrafo acts first and
			// firstTrafo after it. Example: SetRotZ(a) * SetRotZ(b) equals SetRotZ(a + b).
			for (Int32 row = 0; row < 3; row++)
			{
				for (Int32 col = 0; col < 3; col++)
				{
					for (Int32 dec = 0; dec < 3; dec++)
					{
						matrix.mAxisArray[row].mCoeffArray[col] += firstTrafo.mAxisArray[dec].mCoeffArray[col] * secondTrafo.mAxisArray[row].mCoeffArray[dec];
					}
				}
			}

			return matrix;
		}

		/// <summary> overloaded rot trafo operator that applies rot trafo onto point</summary>
		public static Point operator *(RotTrafo rotTrafo, Point point)
		{
			Point temp = new Point();

			// temp[row] sums column col times point[col], i.e. the matrix applied to the point;
			// temp must start at zero for the sum, and no offset is added. Example: SetRotZ(π/2)
			// maps (1, 0, 0) to (0, 1, 0).
			for (Int32 row = 0; row < 3; row++)
			{
				for (Int32 col = 0; col < 3; col++)
				{
					temp.mCoeffArray[row] += rotTrafo.mAxisArray[col].mCoeffArray[row] * point.mCoeffArray[col];
				}
			}

			return temp;
		}

		/// <summary> overloaded vector/matrix operator that applies rot trafo onto vector</summary>
		public static Vector operator *(RotTrafo rotTrafo, Vector vector)
		{
			Vector temp = new Vector();

			// Same product as for Point; with SetRotZ(π/2) the vector (0, 1, 0) becomes (−1, 0,
			// 0).
			for (Int32 row = 0; row < 3; row++)
			{
				for (Int32 col = 0; col < 3; col++)
				{
                    temp.mCoeffArray[row] += rotTrafo.mAxisArray[col].mCoeffArray[row] * vector.mCoeffArray[col];
				}
			}

			return temp;
		}

		/// <summary>
		/// xaxisarray property - allows auxiliary classes to access the protected array
		/// </summary>
		public Vector[] AxisArray
		{
			get
			{
				// Returns the internal array itself, so writes through it change this trafo;
				// Inverse and Interpolate replace the array, after which a previously fetched
				// reference no longer tracks this trafo.
				return mAxisArray;
			}
		}

		/// <summary> helpful property for simple access to vector component 0</summary>
		public Vector XAxis
		{
			get
			{
				return mAxisArray[0];
			}
		}

		/// <summary> helpful property for simple access to vector component 1</summary>
		public Vector YAxis
		{
			get
			{
				return mAxisArray[1];
			}
		}

		/// <summary> helpful property for simple access to vector component 2</summary>
		public Vector ZAxis
		{
			get
			{
				return mAxisArray[2];
			}
		}

		/// <summary> helpful property for simple access to vector component [col] [0..2]</summary>
		public Vector this[Int32 column]
		{
			get
			{
				if ((column < 0) || (column > 2))
                    throw new IndexOutOfRangeException("column out of range in RotTrafo[]");
				return mAxisArray[column];
			}
			set
			{
				if ((column < 0) || (column > 2))
					throw new IndexOutOfRangeException("column out of range in RotTrafo[]");
				// Stores the given Vector as the column; the matrix is not re-orthonormalized
				// here.
				mAxisArray[column] = value;
			}
		}

		/// <summary> helpful property for simple access to matrix component [row] [col] [0..2]</summary>
		public Double this[Int32 row, Int32 column]
		{
			get
			{
				if ((row < 0) || (row > 2))
					throw new IndexOutOfRangeException("row out of range in RotTrafo[][]");
				if ((column < 0) || (column > 2))
					throw new IndexOutOfRangeException("column out of range in RotTrafo[][]");
				// Row selects the coefficient and column the axis vector, matching the column
				// layout, so this[1, 0] is the y component of XAxis.
				return mAxisArray[column].mCoeffArray[row];
			}
			set
			{
				if ((row < 0) || (row > 2))
					throw new IndexOutOfRangeException("row out of range in RotTrafo[][]");
				if ((column < 0) || (column > 2))
					throw new IndexOutOfRangeException("column out of range in RotTrafo[][]");
				mAxisArray[column].mCoeffArray[row] = value;
			}
		}

		/// <summary> clone instance to a new one, no need to access xaxisarray directly </summary>
		public RotTrafo Clone()
		{
			// Copies every coefficient into the fresh Vectors of a new trafo, so the clone shares
			// neither the array nor the columns with this one.
			RotTrafo ret = new RotTrafo();

			for (Int32 row = 0; row < 3; row++)
			{
				for (Int32 col = 0; col < 3; col++)
				{
					ret.mAxisArray[col].mCoeffArray[row] = mAxisArray[col].mCoeffArray[row];
				}
			}

			return ret;
		}

		Object ICloneable.Clone()
		{
			// Forwards to the typed Clone so callers through ICloneable also get an independent
			// copy.
			return Clone ();
		}

		/// <summary> return new object containing just the inverse rotation, no need to access xaxisarray directly </summary>
		public RotTrafo GetInverse()
		{
			RotTrafo ret = new RotTrafo();

			for (Int32 row = 0; row < 3; row++)
			{
				for (Int32 col = 0; col < 3; col++)
				{
					// Writes the transpose, which equals the inverse only for an orthonormal
					// matrix; unlike Inverse, this trafo is left unchanged.
					ret.mAxisArray[col].mCoeffArray[row] = mAxisArray[row].mCoeffArray[col];
				}
			}

			return ret;
		}

		/// <summary> return det of RotMatrix (should be 1) </summary>
		public Double GetDet()
		{
			// Cofactor expansion over the first coefficient of each column; a matrix and its
			// transpose share a determinant, so the column layout does not matter. A proper
			// rotation gives 1, a reflection −1, and Null() gives 0.
			Double det = mAxisArray[0].mCoeffArray[0]
						 * (mAxisArray[1].mCoeffArray[1] * mAxisArray[2].mCoeffArray[2]
							- mAxisArray[1].mCoeffArray[2] * mAxisArray[2].mCoeffArray[1]);
			det -= mAxisArray[1].mCoeffArray[0]
				   * (mAxisArray[0].mCoeffArray[1] * mAxisArray[2].mCoeffArray[2]
					  - mAxisArray[0].mCoeffArray[2] * mAxisArray[2].mCoeffArray[1]);
			det += mAxisArray[2].mCoeffArray[0]
				   * (mAxisArray[0].mCoeffArray[1] * mAxisArray[1].mCoeffArray[2]
					  - mAxisArray[0].mCoeffArray[2] * mAxisArray[1].mCoeffArray[1]);

			return det;
		}


		/// <summary> return rotation vector RV = [k * theta]' </summary>
		public Vector GetRotK()
		{
			Vector k = new Vector();

			// cos θ comes from the trace as (trace − 1) / 2 and sin θ from half the length of the
			// antisymmetric part; sin θ is never negative, so Atan2 yields θ in [0, π]. Example:
			// SetRotZ(π/2) has trace 1 and antisymmetric length 2, giving cos 0, sin 1, θ = π/2.
			Double cosTheta = ( mAxisArray[0].mCoeffArray[0] + mAxisArray[1].mCoeffArray[1] + mAxisArray[2].mCoeffArray[2] - 1 ) / 2;
			Double sinTheta = Math.Sqrt ( GMathe.Sqr ( mAxisArray[2].mCoeffArray[1] - mAxisArray[1].mCoeffArray[2] ) + GMathe.Sqr ( mAxisArray[0].mCoeffArray[2] - mAxisArray[2].mCoeffArray[0] ) + GMathe.Sqr ( mAxisArray[1].mCoeffArray[0] - mAxisArray[0].mCoeffArray[1] ) ) / 2;
			Double theta = Math.Atan2 ( sinTheta, cosTheta );

			// Near sin θ = 0 the antisymmetric part carries no axis information, so either θ is
			// about 0 and the result is the zero vector, or θ is about π and the axis is rebuilt
			// from the symmetric part.
			if ( Math.Abs ( sinTheta ) < 1E-12 )
			{
				if ( Math.Abs ( theta ) < 1E-12 )
				{
					k.Null(); // to ensure result is null-vector
				}
				else
				{
					// Each sum is twice a product of two axis components times (1 − cos θ): kXZ
					// pairs y and z, kZY pairs x and z, kXY pairs x and y; their signs restore the
					// relative signs that the square roots below lose.
					Double kXZ = mAxisArray[2].mCoeffArray[1] + mAxisArray[1].mCoeffArray[2];
					Double kZY = mAxisArray[0].mCoeffArray[2] + mAxisArray[2].mCoeffArray[0];
					Double kXY = mAxisArray[0].mCoeffArray[1] + mAxisArray[1].mCoeffArray[0];

					// Diagonal entries equal k_i²(1 − cos θ) + cos θ, so each square root gives
					// |k_i|; Abs keeps rounding from producing a negative radicand.
					k[0] = Math.Sqrt ( Math.Abs ( mAxisArray[0].mCoeffArray[0] - cosTheta ) / ( 1 - cosTheta ) );
					k[1] = Math.Sqrt ( Math.Abs ( mAxisArray[1].mCoeffArray[1] - cosTheta ) / ( 1 - cosTheta ) );
					k[2] = Math.Sqrt ( Math.Abs ( mAxisArray[2].mCoeffArray[2] - cosTheta ) / ( 1 - cosTheta ) );

					// k and −k give the same half-turn, so only relative signs matter. Example:
					// axis (1, 1, −1)/√3 gives y·z < 0, x·z < 0 and x·y > 0, so only k[2] flips
					// and (1, 1, −1) is restored before normalizing.
					if ( ( k.mCoeffArray[0] >= k.mCoeffArray[1] ) && ( k.mCoeffArray[0] >= k.mCoeffArray[2] ) )
					{
						if ( kXY < 0 )
						{	k.mCoeffArray[1] *= -1; }
						if ( kZY < 0 )
						{	k.mCoeffArray[2] *= -1; }
					}
					else if ( k.mCoeffArray[1] >= k.mCoeffArray[2] )
					{
						if ( kXY < 0 )
						{	k.mCoeffArray[0] *= -1; }
						if ( kXZ < 0 )
						{	k.mCoeffArray[2] *= -1; }
					}
					else
					{
						if ( kZY < 0 )
						{	k.mCoeffArray[0] *= -1; }
						if ( kXZ < 0 )
						{	k.mCoeffArray[1] *= -1; }
					}
					k.Normalize();
					k *= theta;
				}
			}
			else
			{
				// Each component is the antisymmetric difference divided by 2 sin θ, then scaled
				// by θ so the vector's length is the angle; the SetRotZ(π/2) example yields (0, 0,
				// π/2).
				k[0] = - ( mAxisArray[2].mCoeffArray[1] - mAxisArray[1].mCoeffArray[2] ) / ( 2 * sinTheta );
				k[1] = - ( mAxisArray[0].mCoeffArray[2] - mAxisArray[2].mCoeffArray[0] ) / ( 2 * sinTheta );
				k[2] = - ( mAxisArray[1].mCoeffArray[0] - mAxisArray[0].mCoeffArray[1] ) / ( 2 * sinTheta );
				k *= theta;
			}
			return k;
		}


		/// <summary> return RPY angles as Roll = V[0], Pitch = V[1], Yaw = V[2] </summary>
		public Vector GetRPY()
		{
			Vector rpy = new Vector ();

			// Values beyond ±1, which rounding can produce, are kept out of the square root below,
			// where they would give NaN.
			if ( mAxisArray[0].mCoeffArray[2] > 1.0f )
			{
				rpy[1] = -Math.PI / 2;
			}
			else if ( mAxisArray[0].mCoeffArray[2] < -1.0f )
			{
				rpy[1] = Math.PI / 2;
			}
			else
			{
				// Column 0's z coefficient is −sin(pitch), so pitch = Atan2(−that, cos pitch) lies
				// in [−π/2, π/2]; roll and yaw later come out in (−π, π].
				Double dontknow = Math.Sqrt( Convert.ToDouble ( 1 - GMathe.Sqr ( mAxisArray[0].mCoeffArray[2] ) ) );
				rpy[1] = Math.Atan2 ( -mAxisArray[0].mCoeffArray[2], dontknow );
				// Angles within 1e-12 of 0 or ±π are snapped to exactly 0 or π so rounding noise
				// does not leave tiny values or a −π/π split; −π is folded onto π throughout.
				if ( Math.Abs ( rpy[1] ) < 1e-12 )
				{
					rpy[1] = 0.0f;
				}
				else if ( Math.Abs ( rpy[1] - Math.PI ) < 1e-12 )
				{
					rpy[1] = Math.PI;
				}
				else if ( Math.Abs ( rpy[1] - ( -Math.PI ) ) < 1e-12 )
				{
					rpy[1] = Math.PI;
				}
			}

			// At pitch ±π/2, cos pitch is 0 and roll and yaw turn about the same axis, so only
			// roll − yaw (at +π/2) or roll + yaw (at −π/2) survives; yaw is set to 0 and the whole
			// angle goes into roll, read from column 2.
			if ( Math.Abs ( rpy[1] - ( Math.PI / 2 ) ) < 1e-12 )
			{
				rpy[0] = Math.Atan2 ( mAxisArray[2].mCoeffArray[1], mAxisArray[2].mCoeffArray[0] );
				rpy[2] = 0.0f;
			}
			else if ( Math.Abs ( rpy[1] - ( -Math.PI / 2 ) ) < 1e-12 )
			{
				rpy[0] = Math.Atan2 ( -mAxisArray[2].mCoeffArray[1], -mAxisArray[2].mCoeffArray[0] );
				rpy[2] = 0.0f;
			}
			else
			{
				// Column 0 gives cos pitch·(cos roll, sin roll) and the z coefficients of columns
				// 1 and 2 give cos pitch·(sin yaw, cos yaw); cos pitch > 0 cancels inside Atan2.
				// Example: SetRPY(0.1, 0.2, 0.3) reads back as (0.1, 0.2, 0.3).
				rpy[0] = Math.Atan2 ( mAxisArray[0].mCoeffArray[1], mAxisArray[0].mCoeffArray[0] );
				rpy[2] = Math.Atan2 ( mAxisArray[1].mCoeffArray[2], mAxisArray[2].mCoeffArray[2] );
				if ( Math.Abs ( rpy[2] ) < 1E-12 )
				{
					rpy[2] = 0.0f;
				}
				else if ( Math.Abs ( rpy[2] - Math.PI ) < 1E-12 )
				{
					rpy[2] = Math.PI;
				}
				else if ( Math.Abs ( rpy[2] - ( -Math.PI ) ) < 1E-12 )
				{
					rpy[2] = Math.PI;
				}
			}
			// Roll is snapped after either branch, so the gimbal-lock path gets the same
			// treatment.
			if ( Math.Abs ( rpy[0] ) < 1E-12 )
			{
				rpy[0] = 0.0f;
			}
			else if ( Math.Abs ( rpy[0] - Math.PI ) < 1E-12 )
			{
				rpy[0] = Math.PI;
			}
			else if ( Math.Abs ( rpy[0] - ( -Math.PI ) ) < 1E-12 )
			{
				rpy[0] = Math.PI;
			}

			return rpy;
		}

		/// <summary> return EulerX angles as [0] = RotZ, [1] = RotX, [2] = RotZ </summary>
		public Vector GetEulerX()
		{
			Vector euler = new Vector ();

			if ( mAxisArray[2].mCoeffArray[2] > 1.0f )
			{
				euler.mCoeffArray[1] = 0.0f;
			}
			else if ( mAxisArray[2].mCoeffArray[2] < -1.0f )
			{
				euler.mCoeffArray[1] = Math.PI;
			}
			else
			{
				Double dontknow = Math.Sqrt ( Convert.ToDouble ( 1 - GMathe.Sqr ( mAxisArray[2].mCoeffArray[2] ) ) );
				// Column 2's z coefficient is cos θ, so the middle angle from Atan2(sin θ ≥ 0, cos
				// θ) lies in [0, π].
				euler.mCoeffArray[1] = Math.Atan2 ( dontknow, mAxisArray[2].mCoeffArray[2] );
				if ( Math.Abs ( euler[1] ) < 1e-12 )
				{
					euler.mCoeffArray[1] = 0.0f;
				}
				else if ( Math.Abs ( euler.mCoeffArray[1] - Math.PI ) < 1e-12 )
				{
					euler.mCoeffArray[1] = Math.PI;
				}
				else if ( Math.Abs ( euler.mCoeffArray[1] - ( -Math.PI ) ) < 1e-12 )
				{
					euler.mCoeffArray[1] = Math.PI;
				}
			}

			// The exact comparison works because the snapping above sets near-0 and near-π values
			// to exactly 0 or Math.PI. At θ = 0 only φ + ψ, and at θ = π only φ − ψ, is
			// determined, so it all goes into [0] from column 0 and [2] is 0.
			if ( ( euler.mCoeffArray[1] == 0 ) || ( euler.mCoeffArray[1] == Math.PI ) )
			{
				euler.mCoeffArray[0] = Math.Atan2 ( mAxisArray[0].mCoeffArray[1], mAxisArray[0].mCoeffArray[0] );
				euler.mCoeffArray[2] = 0;
			}
			else
			{
				// Column 2 holds sin θ·(sin φ, −cos φ) and the z coefficients of columns 0 and 1
				// hold sin θ·(sin ψ, cos ψ); sin θ > 0 cancels inside Atan2.
				euler.mCoeffArray[0] = Math.Atan2 ( mAxisArray[2].mCoeffArray[0], -mAxisArray[2].mCoeffArray[1] );
				euler.mCoeffArray[2] = Math.Atan2 ( mAxisArray[0].mCoeffArray[2], mAxisArray[1].mCoeffArray[2] );
				if ( Math.Abs ( euler[2] ) < 1E-12 )
				{
					euler.mCoeffArray[2] = 0.0f;
				}
				else if ( Math.Abs ( euler.mCoeffArray[2] - Math.PI ) < 1E-12 )
				{
					euler.mCoeffArray[2] = Math.PI;
				}
				else if ( Math.Abs ( euler.mCoeffArray[2] - ( -Math.PI ) ) < 1E-12 )
				{
					euler.mCoeffArray[2] = Math.PI;
				}
			}
			if ( Math.Abs ( euler.mCoeffArray[0] ) < 1E-12 )
			{
				euler.mCoeffArray[0] = 0.0f;
			}
			else if ( Math.Abs ( euler[0] - Math.PI ) < 1E-12 )
			{
				euler.mCoeffArray[0] = Math.PI;
			}
			else if ( Math.Abs ( euler[0] - ( -Math.PI ) ) < 1E-12 )
			{
				euler.mCoeffArray[0] = Math.PI;
			}

			return euler;
		}

		/// <summary> return EulerY angles as [0] = RotZ, [1] = RotY, [2] = RotZ </summary>
		public Vector GetEulerY()
		{
			Vector euler = new Vector ();

			if ( mAxisArray[2].mCoeffArray[2] > 1.0f )
			{
				euler.mCoeffArray[1] = 0.0f;
			}
			else if ( mAxisArray[2].mCoeffArray[2] < -1.0f )
			{
				euler.mCoeffArray[1] = Math.PI;
			}
			else
			{
				Double dontknow = Math.Sqrt ( Convert.ToDouble ( 1 - GMathe.Sqr ( mAxisArray[2].mCoeffArray[2] ) ) );
				// Same scheme as GetEulerX, here for the Z–Y–Z order of SetEulerY.
				euler.mCoeffArray[1] = Math.Atan2 ( dontknow, mAxisArray[2].mCoeffArray[2] );
				if ( Math.Abs ( euler.mCoeffArray[1] ) < 1e-12 )
				{
					euler.mCoeffArray[1] = 0.0f;
				}
				else if ( Math.Abs ( euler.mCoeffArray[1] - Math.PI ) < 1e-12 )
				{
					euler.mCoeffArray[1] = Math.PI;
				}
				else if ( Math.Abs ( euler.mCoeffArray[1] - ( -Math.PI ) ) < 1e-12 )
				{
					euler.mCoeffArray[1] = Math.PI;
				}
			}

			// At θ = 0 and at θ = π, column 1 holds (−sin a, cos a) with a = φ + ψ or φ − ψ, so the
			// combined angle goes into [0] and [2] is 0.
			if ( ( euler.mCoeffArray[1] == 0 ) || ( euler.mCoeffArray[1] == Math.PI ) )
			{
				euler.mCoeffArray[0] = Math.Atan2 ( -mAxisArray[1].mCoeffArray[0], mAxisArray[1].mCoeffArray[1] );
				euler.mCoeffArray[2] = 0.0f;
			}
			else
			{
				// Column 2 holds sin θ·(cos φ, sin φ) and the z coefficients of columns 1 and 0
				// hold sin θ·(sin ψ, −cos ψ), hence the negated second argument.
				euler.mCoeffArray[0] = Math.Atan2 ( mAxisArray[2].mCoeffArray[1], mAxisArray[2].mCoeffArray[0] );
				euler.mCoeffArray[2] = Math.Atan2 ( mAxisArray[1].mCoeffArray[2], -mAxisArray[0].mCoeffArray[2] );
				if ( Math.Abs ( euler.mCoeffArray[2] ) < 1E-12 )
				{
					euler.mCoeffArray[2] = 0.0f;
				}
				else if ( Math.Abs ( euler.mCoeffArray[2] - Math.PI ) < 1E-12 )
				{
					euler.mCoeffArray[2] = Math.PI;
				}
				else if ( Math.Abs ( euler.mCoeffArray[2] - ( -Math.PI ) ) < 1E-12 )
				{
					euler.mCoeffArray[2] = Math.PI;
				}
			}
			if ( Math.Abs ( euler.mCoeffArray[0] ) < 1E-12 )
			{
				euler.mCoeffArray[0] = 0.0f;
			}
			else if ( Math.Abs ( euler.mCoeffArray[0] - Math.PI ) < 1E-12 )
			{
				euler.mCoeffArray[0] = Math.PI;
			}
			else if ( Math.Abs ( euler.mCoeffArray[0] - ( -Math.PI ) ) < 1E-12 )
			{
				euler.mCoeffArray[0] = Math.PI;
			}

			return euler;
		}

		/// <summary> determines the rotation vector from the given rot trafos between rotTrafo1 </summary>
		public static void Direction ( RotTrafo rotTrafo1, RotTrafo rotTrafo2, out Vector rotVector )
		{
			// R1⁻¹·R2 is the step from rotTrafo1 to rotTrafo2 in rotTrafo1's own frame; rotating
			// its rotation vector by rotTrafo1 expresses it in the outer frame, which for
			// orthonormal inputs is the rotation vector of R2·R1⁻¹. With R1 = identity this is
			// just GetRotK of R2.
			RotTrafo diffRot = rotTrafo1.GetInverse() * rotTrafo2;
			rotVector = rotTrafo1 * diffRot.GetRotK();
		}

		
		/// <summary> indicates whether object and test rot trafo are geometrically equal </summary>
		public override Boolean Equals(Object obj)
		{
			RotTrafo rotTrafo = obj as RotTrafo;
			
			// This == goes through the overloaded operator, which handles null via
			// ReferenceEquals, so a null or non-RotTrafo argument returns false.
			if (rotTrafo == null)
			{
				return false;
			}
			
			return this == rotTrafo;
		}
		
		/// <summary> return hash code that agrees with == </summary>
		public override Int32 GetHashCode()
		{
			// Uses the same three columns that == compares, so equal trafos hash alike as long as
			// Vector's hash agrees with its equality; the sum wraps on overflow in the default
			// unchecked context and ignores column order.
			return XAxis.GetHashCode () + YAxis.GetHashCode () + ZAxis.GetHashCode ();
		}


		/// <summary> init to unity rotation </summary>
		public RotTrafo Init()
		{
			// Overwrites the coefficients in place and returns this so calls can be chained.
			mAxisArray[0].mCoeffArray[0] = 1; mAxisArray[0].mCoeffArray[1] = 0; mAxisArray[0].mCoeffArray[2] = 0;
			mAxisArray[1].mCoeffArray[0] = 0; mAxisArray[1].mCoeffArray[1] = 1; mAxisArray[1].mCoeffArray[2] = 0;
			mAxisArray[2].mCoeffArray[0] = 0; mAxisArray[2].mCoeffArray[1] = 0; mAxisArray[2].mCoeffArray[2] = 1;

			return this;
		}

		/// <summary> init to null rotation </summary>
		public RotTrafo Null()
		{
			// Leaves a zero matrix, which is not a rotation: GetDet returns 0.
			mAxisArray[0].mCoeffArray[0] = 0; mAxisArray[0].mCoeffArray[1] = 0; mAxisArray[0].mCoeffArray[2] = 0;
			mAxisArray[1].mCoeffArray[0] = 0; mAxisArray[1].mCoeffArray[1] = 0; mAxisArray[1].mCoeffArray[2] = 0;
			mAxisArray[2].mCoeffArray[0] = 0; mAxisArray[2].mCoeffArray[1] = 0; mAxisArray[2].mCoeffArray[2] = 0;

			return this;
		}


		/// <summary> normalize rot trafo divide by vector norm to be sure!!! </summary>
		public RotTrafo Normalize()
		{
			Double[] fac = new Double [2];

			// Gram–Schmidt in axis order: X keeps its direction, Y loses its X part, and Z loses
			// its X and Y parts, each then scaled to unit length. Z is not rebuilt as X × Y, so a
			// reflected input stays reflected.
			mAxisArray[0].Normalize();
			fac[0] = mAxisArray[0] * mAxisArray[1];
            // temp1 and source1 both refer to mAxisArray itself, so column 1 is replaced in place
            // by the corrected vector.
            Vector[] temp1 = mAxisArray;
            Vector[] source1 = temp1;
			temp1[1] = source1[1] - fac[0] * mAxisArray[0];
			mAxisArray[1].Normalize();
			// Both dot products are taken after X and Y are final, which makes Z orthogonal to the
			// corrected Y rather than the original one.
			fac[0] = mAxisArray[0] * mAxisArray[2];
			fac[1] = mAxisArray[1] * mAxisArray[2];
            Vector[] temp2 = mAxisArray;
            Vector[] source2 = temp2;
			temp2[2] = source2[2] - (fac[0] * mAxisArray[0] + fac[1] * mAxisArray[1]);
			mAxisArray[2].Normalize();

			return this;
		}

		/// <summary> invert rot trafo </summary>
		public RotTrafo Inverse()
		{
			RotTrafo temp = new RotTrafo();

			for (Int32 row = 0; row < 3; row++)
			{
				for (Int32 col = 0; col < 3; col++)
				{
					// Reads only from this and writes only into temp; transposing entry by entry
					// in place would overwrite values that are still needed.
					temp.mAxisArray[col].mCoeffArray[row] = mAxisArray[row].mCoeffArray[col];
				}
			}
			// Adopts the new array, so arrays fetched earlier through AxisArray keep the old
			// values.
			mAxisArray = temp.mAxisArray;

			return this;
		}

		/// <summary> interpolate linear </summary>
		public RotTrafo Interpolate ( RotTrafo firstTrafo,  RotTrafo secondTrafo,  Double epsilon )
		{
			// Relative rotation from firstTrafo to secondTrafo in firstTrafo's frame; its rotation
			// vector gives the axis and the full angle, at most π.
			RotTrafo diffRot = firstTrafo.GetInverse() * secondTrafo;
			Vector diffVect = diffRot.GetRotK();

			// Rebuilds the relative rotation about the same axis with the angle scaled by epsilon,
			// so 0 yields firstTrafo and 1 yields secondTrafo. Example: identity to SetRotZ(π/2)
			// at 0.5 gives SetRotZ(π/4). If both trafos agree within 1e-12, the scaled vector
			// gives the identity, so the result is firstTrafo.
			diffRot.SetRotK( diffVect * epsilon );
			// Only the product's array is taken over; the previous content of this trafo plays no
			// part in the result.
			mAxisArray = ( firstTrafo * diffRot ).mAxisArray;

			return this;
		}


		/// <summary> compose rotX trafo with angle psi rotation about x-axis </summary>
		public RotTrafo SetRotX(Double psi)
		{
			Double cosPsi = Math.Cos(psi);
			Double sinPsi = Math.Sin(psi);

			// All nine coefficients are written, so the previous content is replaced, not
			// combined. Example: psi = π/2 turns column 1 into (0, 0, 1), mapping Y onto Z.
			mAxisArray[1].mCoeffArray[1] = mAxisArray[2].mCoeffArray[2] = cosPsi;
			mAxisArray[2].mCoeffArray[1] = -sinPsi;
			mAxisArray[1].mCoeffArray[2] = sinPsi;
			mAxisArray[0].mCoeffArray[0] = 1;
			mAxisArray[1].mCoeffArray[0] = mAxisArray[2].mCoeffArray[0] =
			mAxisArray[0].mCoeffArray[1] = mAxisArray[0].mCoeffArray[2] = 0;

			return this;
		}

		/// <summary> compose rotY trafo with angle theta rotation about y-axis </summary>
		public RotTrafo SetRotY(Double theta)
		{
			Double cosTheta = Math.Cos(theta);
			Double sinTheta = Math.Sin(theta);

			// At theta = π/2, column 2 becomes (1, 0, 0), mapping Z onto X.
			mAxisArray[0].mCoeffArray[0] = mAxisArray[2].mCoeffArray[2] = cosTheta;
			mAxisArray[0].mCoeffArray[2] = -sinTheta;
			mAxisArray[2].mCoeffArray[0] = sinTheta;
			mAxisArray[1].mCoeffArray[1] = 1;
			mAxisArray[1].mCoeffArray[0] = mAxisArray[0].mCoeffArray[1] =
			mAxisArray[2].mCoeffArray[1] = mAxisArray[1].mCoeffArray[2] = 0;

			return this;
		}

		/// <summary> compose rotZ trafo with angle phi rotation about z-axis </summary>
		public RotTrafo SetRotZ(Double phi)
		{
			Double cosPhi = Math.Cos(phi);
			Double sinPhi = Math.Sin(phi);

			// At phi = π/2, column 0 becomes (0, 1, 0), mapping X onto Y, the same sense as
			// SetRotX and SetRotY.
			mAxisArray[0].mCoeffArray[0] = mAxisArray[1].mCoeffArray[1] = cosPhi;
			mAxisArray[0].mCoeffArray[1] = sinPhi;
			mAxisArray[1].mCoeffArray[0] = -sinPhi;
			mAxisArray[2].mCoeffArray[2] = 1;
			mAxisArray[2].mCoeffArray[0] = mAxisArray[2].mCoeffArray[1] =
			mAxisArray[0].mCoeffArray[2] = mAxisArray[1].mCoeffArray[2] = 0;
			
			return this;
		}

		/// <summary> compose rot trafo given rotation vector components </summary>
		public RotTrafo SetRotK(Double kX, Double kY, Double kZ, Double theta)
		{
			Vector k = new Vector(kX, kY, kZ);
			// Only the direction of the axis matters, since it is scaled to length theta; a
			// negative theta turns about the opposite direction.
			k.Normalize();
			k *= theta;

			return SetRotK(k);
		}

		/// <summary> compose rot trafo given rotation vector and theta (automatic normalize) </summary>
		public RotTrafo SetRotK(Vector k, Double theta)
		{
			Double len = k.GetNorm();

			// The length check guards the division below; an axis shorter than 1e-12 has no usable
			// direction.
			if (len < 1e-12)
				throw new ArithmeticException("k norm too small in RotTrafo.SetRotK()");

			k = k * theta / len;
			return SetRotK(k);
		}

		/// <summary> compose rot trafo given rotation vector and theta (rot vector contains theta) </summary>
		public RotTrafo SetRotK(Vector k)
		{
			// The vector's length is the angle, and r is its square, so the formulas below divide
			// by r and θ instead of normalizing k first; below 1e-12 the identity is set, avoiding
			// division by zero.
			Double r = GMathe.Sqr(k.mCoeffArray[0]) + GMathe.Sqr(k.mCoeffArray[1]) + GMathe.Sqr(k.mCoeffArray[2]);
			Double theta = Math.Sqrt(r);

			if (theta < 1e-12)
			{
				Init();
				return this;
			}

			Double cosTheta = Math.Cos(theta);
			Double sinTheta = Math.Sin(theta);
			Double vsinTheta = 1 - cosTheta;

			// Rodrigues formula: entry (row, col) is k̂_row·k̂_col·(1 − cos θ), plus cos θ on the
			// diagonal and ±k̂·sin θ off it. Example: k = (0, 0, π/2) gives column 0 = (0, 1, 0)
			// and column 2 = (0, 0, 1), the same as SetRotZ(π/2).
			mAxisArray[0].mCoeffArray[0] = k.mCoeffArray[0] * k.mCoeffArray[0] * vsinTheta / r + cosTheta;
			mAxisArray[1].mCoeffArray[0] = k.mCoeffArray[0] * k.mCoeffArray[1] * vsinTheta / r - k.mCoeffArray[2] * sinTheta / theta;
			mAxisArray[2].mCoeffArray[0] = k.mCoeffArray[0] * k.mCoeffArray[2] * vsinTheta / r + k.mCoeffArray[1] * sinTheta / theta;

			mAxisArray[0].mCoeffArray[1] = k.mCoeffArray[0] * k.mCoeffArray[1] * vsinTheta / r + k.mCoeffArray[2] * sinTheta / theta;
			mAxisArray[1].mCoeffArray[1] = k.mCoeffArray[1] * k.mCoeffArray[1] * vsinTheta / r + cosTheta;
			mAxisArray[2].mCoeffArray[1] = k.mCoeffArray[1] * k.mCoeffArray[2] * vsinTheta / r - k.mCoeffArray[0] * sinTheta / theta;

			mAxisArray[0].mCoeffArray[2] = k.mCoeffArray[0] * k.mCoeffArray[2] * vsinTheta / r - k.mCoeffArray[1] * sinTheta / theta;
			mAxisArray[1].mCoeffArray[2] = k.mCoeffArray[1] * k.mCoeffArray[2] * vsinTheta / r + k.mCoeffArray[0] * sinTheta / theta;
			mAxisArray[2].mCoeffArray[2] = k.mCoeffArray[2] * k.mCoeffArray[2] * vsinTheta / r + cosTheta;

			return this;
		}

		/// <summary> compose rot trafo given roll, pitch, yaw (gamma, beta, alpha) </summary>
		public RotTrafo SetRPY(Double roll, Double pitch, Double yaw)
		{
			return SetRPY(new Vector(roll, pitch, yaw));
		}

		/// <summary> compose rot trafo given roll, pitch, yaw .. vector (gamma, beta, alpha) </summary>
		public RotTrafo SetRPY(Vector rpy)
		{
			// The matrix equals SetRotZ(roll) * SetRotY(pitch) * SetRotX(yaw) under this class's
			// product, so yaw acts first about X and roll last about Z; GetRPY reads the angles
			// back.
			Double cosGamma = Math.Cos(rpy.mCoeffArray[0]);
			Double sinGamma = Math.Sin(rpy.mCoeffArray[0]);
			Double cosBeta = Math.Cos(rpy.mCoeffArray[1]);
			Double sinBeta = Math.Sin(rpy.mCoeffArray[1]);
			Double cosAlpha = Math.Cos(rpy.mCoeffArray[2]);
			Double sinAlpha = Math.Sin(rpy.mCoeffArray[2]);

			mAxisArray[0].mCoeffArray[0] = cosGamma * cosBeta;
			mAxisArray[1].mCoeffArray[0] = cosGamma * sinBeta * sinAlpha- sinGamma * cosAlpha;
			mAxisArray[2].mCoeffArray[0] = cosGamma * sinBeta * cosAlpha + sinGamma * sinAlpha;

			mAxisArray[0].mCoeffArray[1] = sinGamma * cosBeta;
			mAxisArray[1].mCoeffArray[1] = sinGamma * sinBeta * sinAlpha + cosGamma * cosAlpha;
			mAxisArray[2].mCoeffArray[1] = sinGamma * sinBeta * cosAlpha - cosGamma * sinAlpha;

			mAxisArray[0].mCoeffArray[2] = -sinBeta;
			mAxisArray[1].mCoeffArray[2] = cosBeta * sinAlpha;
			mAxisArray[2].mCoeffArray[2] = cosBeta * cosAlpha;

			return this;
		}


		/// <summary> euler rotation X axis, given euler angles rotZ, rotX, rotZ </summary>
		public RotTrafo SetEulerX(Double rotZ, Double rotX, Double rotZ2)
		{
			return SetEulerX(new Vector(rotZ, rotX, rotZ2));
		}

		/// <summary> euler rotation X axis, given euler vector (rotZ, rotX, rotZ) </summary>
		public RotTrafo SetEulerX(Vector euler)
		{
			// Z–X–Z order: the matrix equals SetRotZ(euler[0]) * SetRotX(euler[1]) *
			// SetRotZ(euler[2]), and GetEulerX reads it back.
			Double cosPhi = Math.Cos(euler.mCoeffArray[0]);
			Double sinPhi = Math.Sin(euler.mCoeffArray[0]);
			Double cosTheta = Math.Cos(euler.mCoeffArray[1]);
			Double sinTheta = Math.Sin(euler.mCoeffArray[1]);
			Double cosPsi = Math.Cos(euler.mCoeffArray[2]);
			Double sinPsi = Math.Sin(euler.mCoeffArray[2]);

			mAxisArray[0].mCoeffArray[0] = -sinPhi * cosTheta * sinPsi + cosPhi * cosPsi;
			mAxisArray[0].mCoeffArray[1] = cosPhi * cosTheta * sinPsi + sinPhi * cosPsi;
			mAxisArray[0].mCoeffArray[2] = sinTheta * sinPsi;
			mAxisArray[1].mCoeffArray[0] = -sinPhi * cosTheta * cosPsi - cosPhi * sinPsi;
			mAxisArray[1].mCoeffArray[1] = cosPhi * cosTheta * cosPsi - sinPhi * sinPsi;
			mAxisArray[1].mCoeffArray[2] = sinTheta * cosPsi;
			mAxisArray[2].mCoeffArray[0] = sinPhi * sinTheta;
			mAxisArray[2].mCoeffArray[1] = -cosPhi * sinTheta;
			mAxisArray[2].mCoeffArray[2] = cosTheta;

			return this;
		}

		/// <summary> euler rotation Y axis, given euler angles rotZ, rotY, rotZ </summary>
		public RotTrafo SetEulerY(Double rotZ, Double rotY, Double rotZ2)
		{
			return SetEulerY(new Vector(rotZ, rotY, rotZ2));
		}

		/// <summary> euler rotation Y axis, given euler vector (rotZ, rotY, rotZ) </summary>
		public RotTrafo SetEulerY(Vector euler)
		{
			// Z–Y–Z order: SetRotZ(euler[0]) * SetRotY(euler[1]) * SetRotZ(euler[2]), read back by
			// GetEulerY.
			Double cosPhi = Math.Cos(euler.mCoeffArray[0]);
			Double sinPhi = Math.Sin(euler.mCoeffArray[0]);
			Double cosTheta = Math.Cos(euler.mCoeffArray[1]);
			Double sinTheta = Math.Sin(euler.mCoeffArray[1]);
			Double cosPsi = Math.Cos(euler.mCoeffArray[2]);
			Double sinPsi = Math.Sin(euler.mCoeffArray[2]);

			mAxisArray[0].mCoeffArray[0] = cosPhi * cosTheta * cosPsi - sinPhi * sinPsi;
			mAxisArray[0].mCoeffArray[1] = sinPhi * cosTheta * cosPsi + cosPhi * sinPsi;
			mAxisArray[0].mCoeffArray[2] = -sinTheta * cosPsi;
			mAxisArray[1].mCoeffArray[0] = -cosPhi * cosTheta * sinPsi - sinPhi * cosPsi;
			mAxisArray[1].mCoeffArray[1] = -sinPhi * cosTheta * sinPsi + cosPhi * cosPsi;
			mAxisArray[1].mCoeffArray[2] = sinTheta * sinPsi;
			mAxisArray[2].mCoeffArray[0] = cosPhi * sinTheta;
			mAxisArray[2].mCoeffArray[1] = sinPhi * sinTheta;
			mAxisArray[2].mCoeffArray[2] = cosTheta;

			return this;
		}

        /// <summary> overloaded ToString() method shows vector content at least  </summary>
        public override String ToString()
        {
            // Each column is formatted by Vector's own ToString.
            return String.Format ( "RotTrafo: XAxis {0} YAxis {1} ZAxis {2}", mAxisArray [0], mAxisArray [1], mAxisArray [2] );
        }
	} // end class RotTrafo
}
