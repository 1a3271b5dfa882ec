/*
 * Models a mutable three-component double vector for geometry. Its operators for scaling, sums,
 * differences, dot and cross products always return new vectors, while Null, Chop, Normalize,
 * Interpolate and SetXYZ change the instance and return it for chaining. Every member works on the
 * same three-element coefficient array, which X, Y, Z and the indexer read and write directly. A
 * static constructor registers a renderer for the type once. Rotation combines the cross product,
 * the dot product and norms into an axis-angle vector.
 */
namespace Welrelia.Core.Common.Model3D
{
  using System;
  using DRAVOLIO.XTrace.Rendering;

  public class Vector : ICloneable
  {
    /// <summary>
    /// Holds exactly three entries, x, y and z in that order; the operators index it directly, so
    /// its length must stay three.
    /// </summary>
    protected internal double[] mCoeffArray;
    /// <summary>
    /// Runs once, before the first instance or static member is used, so every Vector is renderable
    /// without callers registering VectorRenderer themselves.
    /// </summary>
    static Vector()
    {
        RenderManager.GetInstance().AddRenderer(typeof(Vector), typeof(VectorRenderer));
    }

    public Vector()
      :
      this(0.0, 0.0, 0.0)
    {
    }

    public Vector(double x, double y, double z)
    {
      this.mCoeffArray = new double[3];
      this.mCoeffArray[0] = x;
      this.mCoeffArray[1] = y;
      this.mCoeffArray[2] = z;
    }

    /// <summary>
    /// Sicherer Vektor Vergleich
    /// </summary>
    public static bool operator==(Vector lhs, Vector rhs)
    {
      if (Object.ReferenceEquals(lhs, null))
        return Object.ReferenceEquals(rhs, null);

      if (Object.ReferenceEquals(rhs, null))
        return false;

      // Each component may differ by up to 0.001: (1, 0, 0) equals (1.0005, 0, 0) but not (1.002,
      // 0, 0).
      if (Math.Abs(lhs.X - rhs.X) > 0.001)
        return false;

      if (Math.Abs(lhs.Y - rhs.Y) > 0.001)
        return false;

      if (Math.Abs(lhs.Z - rhs.Z) > 0.001)
        return false;

      return true;
    }

    public static bool operator!=(Vector lhs, Vector rhs)
    {
      return !(lhs == rhs);
    }

    /// <summary>
    /// The scalar operators leave the operand untouched. A null vector throws
    /// NullReferenceException, and dividing by zero yields infinities or NaN rather than an
    /// exception.
    /// </summary>
    public static Vector operator*(double scalar, Vector vector)
    {
      Vector resultVector = new Vector();
      for (int i = 0; i < 3; ++i)
      {
        resultVector.mCoeffArray[i] = vector.mCoeffArray[i] * scalar;
      }
      return resultVector;
    }

    public static Vector operator*(Vector vector, double scalar)
    {
      Vector resultVector = new Vector();
      for (int i = 0; i < 3; ++i)
      {
        resultVector.mCoeffArray[i] = vector.mCoeffArray[i] * scalar;
      }
      return resultVector;
    }

    public static Vector operator/(Vector vector, double scalar)
    {
      Vector resultVector = new Vector();
      for (int i = 0; i < 3; ++i)
      {
        resultVector.mCoeffArray[i] = vector.mCoeffArray[i] / scalar;
      }
      return resultVector;
    }

    public static Vector operator+(Vector firstVector, Vector secondVector)
    {
      Vector resultVector = new Vector();
      for (int i = 0; i < 3; ++i)
      {
        resultVector.mCoeffArray[i] = firstVector.mCoeffArray[i]
          + secondVector.mCoeffArray[i];
      }
      return resultVector;
    }

    public static Vector operator-(Vector firstVector, Vector secondVector)
    {
      Vector resultVector = new Vector();
      for (int i = 0; i < 3; ++i)
      {
        resultVector.mCoeffArray[i] = firstVector.mCoeffArray[i]
          - secondVector.mCoeffArray[i];
      }
      return resultVector;
    }

    /// <summary>
    /// Dot product: (1, 2, 3) * (4, 5, 6) = 4 + 10 + 18 = 32.
    /// </summary>
    public static double operator*(Vector firstVector, Vector secondVector)
    {
      double result = 0.0;
      for (int i = 0; i < 3; ++i)
      {
        result += firstVector.mCoeffArray[i] * secondVector.mCoeffArray[i];
      }
      return result;
    }

    public static double ScalarProduct(Vector firstVector, Vector secondVector)
    {
      return firstVector * secondVector;
    }

    /// <summary>
    /// Cross product, e.g. (1, 0, 0) ^ (0, 1, 0) = (0, 0, 1); in C# ^ binds more loosely than + and
    /// ==, so mixed expressions need parentheses.
    /// </summary>
    public static Vector operator^(Vector firstVector, Vector secondVector)
    {
      Vector resultVector = new Vector();
      resultVector.mCoeffArray[0] = firstVector.mCoeffArray[1] * secondVector.mCoeffArray[2]
        - firstVector.mCoeffArray[2] * secondVector.mCoeffArray[1];
      resultVector.mCoeffArray[1] = firstVector.mCoeffArray[2] * secondVector.mCoeffArray[0]
      - firstVector.mCoeffArray[0] * secondVector.mCoeffArray[2];
      resultVector.mCoeffArray[2] = firstVector.mCoeffArray[0] * secondVector.mCoeffArray[1]
      - firstVector.mCoeffArray[1] * secondVector.mCoeffArray[0];
      return resultVector;
    }

    public static Vector VectorProduct(Vector firstVector, Vector secondVector)
    {
      return firstVector ^ secondVector;
    }

    public double X
    {
      get
      {
        return this.mCoeffArray[0];
      }
      set
      {
        this.mCoeffArray[0] = value;
      }
    }

    public double Y
    {
      get
      {
        return this.mCoeffArray[1];
      }
      set
      {
        this.mCoeffArray[1] = value;
      }
    }

    public double Z
    {
      get
      {
        return this.mCoeffArray[2];
      }
      set
      {
        this.mCoeffArray[2] = value;
      }
    }

    /// <summary>
    /// Only 0, 1 and 2 are accepted, mapping to X, Y and Z; any other index throws
    /// IndexOutOfRangeException.
    /// </summary>
    public double this[int index]
    {
      get
      {
        if (index < 0 || index > 2)
        {
          throw new IndexOutOfRangeException("index out of range in Vector[]");
        }
        return this.mCoeffArray[index];
      }
      set 
      {
        if (index < 0 || index > 2)
        {
          throw new IndexOutOfRangeException("index out of range in Vector[]");
        }
        this.mCoeffArray[index] = value;
      }
    }

    /// <summary>
    /// Copies the coefficients into a new array, so later changes to either vector leave the other
    /// unchanged.
    /// </summary>
    public Vector Clone()
    {
      return new Vector(this.mCoeffArray[0], this.mCoeffArray[1], this.mCoeffArray[2]);
    }

    #region ICloneable Members

    object ICloneable.Clone()
    {
      return this.Clone();
    }
    #endregion

    public double GetNorm()
    {
      double sqrSum = 0.0;
      for (int i = 0; i < 3; ++i)
      {
        sqrSum += GMathe.Sqr(this.mCoeffArray[i]);
      }
      return Math.Sqrt(sqrSum);
    }

    /// <summary>
    /// The result points along the cross product of the inputs, and its length is the angle between
    /// them in radians, because w is the sine and c the cosine of that angle. For (1, 0, 0) and (0,
    /// 1, 0): normR = 1, w = 1 and c = 0, so rotVector = (0, 0, π/2). Zero-length or parallel
    /// inputs give the zero vector.
    /// </summary>
    public static void Rotation(Vector firstVector, Vector secondVector,
      out Vector rotVector)
    {
      rotVector = VectorProduct(firstVector, secondVector);
      double normF = firstVector.GetNorm();
      double normS = secondVector.GetNorm();
      double normR = rotVector.GetNorm();
      if (normF == 0.0 || normS == 0.0 || normR == 0.0)
      {
        rotVector.Null();
        return;
      }
      
      double w = normR / (normF * normS);
      double c = ScalarProduct(firstVector, secondVector) / (normF * normS);
      rotVector = rotVector * (Math.Atan2(w, c) / normR);
    }

    public override bool Equals(object obj)
    {
        var v = obj as Vector;
        // Uses the overloaded == with a typed null, which is true only when obj is null or not a
        // Vector.
        if (v == (Vector)null)
            return false;

        return this == v;
    }
    
    public override int GetHashCode()
    {
        // Equality uses a tolerance, so only a constant hash stays consistent with ==.
        return 0;
    }
    
      public Vector Null()
    {
      this.mCoeffArray[0] = 0.0;
      this.mCoeffArray[1] = 0.0;
      this.mCoeffArray[2] = 0.0;
      return this;
    }

    /// <summary>
    /// Zeroes components whose magnitude is below 1e-12, so (5e-13, 1, -2e-13) becomes (0, 1, 0).
    /// </summary>
    public Vector Chop()
    {
      for (int i = 0; i < 3; ++i)
      {
        if (this.mCoeffArray[i] < 0.000000000001
          && this.mCoeffArray[i] > -0.000000000001)
        {
          this.mCoeffArray[i] = 0.0;
        }
      }
      return this;
    }

    public Vector Normalize()
    {
      double sqrSum = 0.0;
      for (int i = 0; i < 3; ++i)
      {
        sqrSum += GMathe.Sqr(this.mCoeffArray[i]);
      }
      // A squared sum below 1e-12 means a norm below 1e-6, which throws instead of dividing. For
      // example, (3, 0, 4) has a squared sum of 25 and becomes (0.6, 0, 0.8).
      if (sqrSum < 0.000000000001)
      {
        throw new System.ArithmeticException("norm too small in Vector.Normalize()");
      }
      for (int i = 0; i < 3; ++i)
      {
        this.mCoeffArray[i] /= Math.Sqrt(sqrSum);
      }
      return this;
    }

    /// <summary>
    /// Sets this to firstVector + epsilon * (secondVector - firstVector); with (0, 0, 0), (2, 4, 6)
    /// and epsilon 0.25 it becomes (0.5, 1, 1.5). Epsilon is not clamped, so values outside 0 to 1
    /// extrapolate.
    /// </summary>
    public Vector Interpolate(Vector firstVector, Vector secondVector, double epsilon)
    {
      for (int i = 0; i < 3; ++i)
      {
        this.mCoeffArray[i] = firstVector.mCoeffArray[i]
          + epsilon * (secondVector.mCoeffArray[i] - firstVector.mCoeffArray[i]);
      }
      return this;
    }

    public Vector SetXYZ(double x, double y, double z)
    {
      this.mCoeffArray[0] = x;
      this.mCoeffArray[1] = y;
      this.mCoeffArray[2] = z;
      return this;
    }

    public override string ToString()
    {
      return string.Format("Vector: {0} {1} {2}", mCoeffArray[0], mCoeffArray[1], mCoeffArray[2]);
    }
  }
}
