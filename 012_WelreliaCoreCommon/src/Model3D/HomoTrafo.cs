/*
 * Models a rigid transformation as a rotation part (mRot, whose mAxisArray holds three coefficient
 * rows) plus a translation Point, mapping a point p to Rot*p + Trans. The static constructor
 * registers a renderer once for the type. Init, Inverse, Interpolate, SetDH and SetHY overwrite
 * this instance and return it for chaining, while GetInverse, Clone and the * operators build new
 * instances. The Rot and Trans properties hand out the live part objects, so anything holding them
 * sees later in-place changes.
 */
#region Using directives

using System;

using DRAVOLIO.XTrace.Rendering;


#endregion

namespace Welrelia.Core.Common.Model3D
{
	/// <summary>
	/// Represents a homogenius transformation (that is a combination
	/// of the translation trasnform and the rotation transfomration)
	/// the scaling transformation is not supported
	/// </summary>
	public class HomoTrafo: ICloneable
	{
		private RotTrafo mRot;
		private Point mTrans;

		/// <summary>
		/// Runs once, before the type is first used, so every HomoTrafo can be rendered without
		/// further setup.
		/// </summary>
		static HomoTrafo()
		{
			RenderManager rendererMan = RenderManager.GetInstance();
			rendererMan.AddRenderer(typeof(HomoTrafo), typeof(HomoTrafoRenderer));
		}

		#region Constructors

		/// <summary>
		/// Create a new inity homogeneous transformation
		/// </summary>
		public HomoTrafo()
		{
			mRot = new RotTrafo();
			mTrans = new Point();
		}
		#endregion

		/// <summary>
		/// Returns the rotation part
		/// </summary>
		public RotTrafo Rot
		{
			get 
			{
				return mRot;
			}
			set 
			{
				mRot = value;
			}
		}

		/// <summary>
		/// Returns the translation part
		/// </summary>
		public Point Trans
		{
			get 
			{
				return mTrans;
			}
			set 
			{
				mTrans = value;
			}
		}

		/// <summary>
		/// Implementation of ICloneable.Clone ()
		/// </summary>
		/// <returns> A deep clone</returns>
		public HomoTrafo Clone ()
		{
			// Copies coefficient by coefficient into the new instance's own parts, so the clone
			// shares no arrays with this one.
			HomoTrafo homo = new HomoTrafo ();
		
			for (int i=0; i<3; i++)
			{
				homo.Trans.mCoeffArray[i] = this.Trans.mCoeffArray[i];
				for (int j=0; j<3; j++)
				{
					homo.Rot.mAxisArray[i].mCoeffArray[j] = this.Rot.mAxisArray[i].mCoeffArray[j];
				}
			}

			return (homo);
		}
		/// <summary>
		/// Actual clone method to support System.ICloneable
		/// </summary>
		object System.ICloneable.Clone()
		{
			return Clone();
		}


		/// <summary>
		/// Returns the inverse of this homototrafo (does not change this one)
		/// Deprecated, please use the inverse method, which inverts this HomoTrafo.
		/// </summary>
		/// <returns> A new HomoTrafo (the inverse of this HomoTrafo)</returns>
		public HomoTrafo GetInverse() 
		{
			
			// Builds the inverse as a transposed rotation plus a negated projected translation,
			// which holds only while the rotation rows stay orthonormal; this instance is left
			// untouched.
			HomoTrafo inverseHomo = new HomoTrafo ();
		
			for (int i=0; i<3; i++)
			{
				// Component i of the new translation is the negated product of Trans with rotation
				// row i, so a point mapped forward and then back returns to where it started.
				inverseHomo.mTrans.mCoeffArray[i] = -1 * this.mTrans * this.mRot.mAxisArray[i];
				for (int j=0; j<3; j++)
				{
					inverseHomo.mRot.mAxisArray[i].mCoeffArray[j] = this.mRot.mAxisArray[j].mCoeffArray[i];
				}
			}
			
			return (inverseHomo);
			
		}


		/// <summary>
		/// Returns the traslation and rotation of the 2nd homogenious transformation
		/// with respect to the first. This are then the translation and rotation part
		/// that sould get the first one in the 2nd one.
		/// </summary>
		/// <param name="homoTrafo1">The transformation of a point in coordsys 1</param>
		/// <param name="homoTrafo2">The transformation of a point in coordsys 2</param>
		/// <param name="transVector">The vector between coordsys 1 and 2 measured at 1</param>
		/// <param name="rotVector">The vector that represents the rotation between coordsys
		/// 1 and 2 measured at 1</param>
		public static void Direction(HomoTrafo homoTrafo1, HomoTrafo homoTrafo2,
			out Vector transVector, out Vector rotVector)
		{
			// Only the rotation difference is delegated; the translation is a plain difference of
			// the two Trans points and is not rotated into frame 1's axes.
			RotTrafo.Direction(homoTrafo1.Rot, homoTrafo2.Rot, out rotVector);
			transVector = homoTrafo2.Trans - homoTrafo1.Trans; 
		}


		public override bool Equals (object obj) 
		{
			// Try to cast
			HomoTrafo homoTrafo = obj as HomoTrafo;
			
			// Anything that is not a HomoTrafo, including null, is unequal; otherwise == compares
			// the two parts.
			if (homoTrafo == null)
				return false;
			else
				return (this == homoTrafo);
		}


		/// <summary>
		/// Generates the hash code by adding up hash
		/// codes of the components
		/// </summary>
		/// <returns>A hash code</returns>
		public override int GetHashCode ()
		{
			// Sums the parts' hash codes, so equal parts give equal hashes.
			return this.Rot.GetHashCode () + this.Trans.GetHashCode ();
		}


		public HomoTrafo Init ()
		{
			// Resets the existing part objects instead of replacing them, so references taken from
			// Rot or Trans earlier see the reset.
			mRot.Init ();
			mTrans.Null ();
			return this;
		}

		public HomoTrafo Inverse () 
		{
			
			// Results go into a temporary first, because transposing in place would overwrite
			// entries that later steps still read.
			HomoTrafo tmpHomo = new HomoTrafo ();
		
			for (int i=0; i<3; i++)
			{
				tmpHomo.mTrans.mCoeffArray[i] = -1 * this.mTrans * mRot.mAxisArray[i];
				for (int j=0; j<3; j++)
				{
					tmpHomo.mRot.mAxisArray[i].mCoeffArray[j] = mRot.mAxisArray[j].mCoeffArray[i];
				}
			}
			
			// The old part objects are swapped out, not changed, so callers still holding the
			// previous Rot or Trans keep the old values.
			this.mRot = tmpHomo.mRot;
			this.mTrans = tmpHomo.mTrans;

			return this;
			
		}


		// interpolate the mHomo linearly between
		// the two HomoTrafos
		public HomoTrafo Interpolate (HomoTrafo firstTrafo, HomoTrafo secondTrafo, double epsilon)
		{
			// Both arguments are only read; the result is written into this instance's own parts,
			// and epsilon goes unchanged to both parts.
			mRot.Interpolate (
				firstTrafo.mRot,
				secondTrafo.mRot,
				epsilon);
					
			mTrans.Interpolate (
				firstTrafo.mTrans,
				secondTrafo.mTrans,
				epsilon);
					
			return this;
		}


		/// <summary>
		/// Multiplies two HomoTrafos. This works like Rot1 * Rot2
		/// </summary>
		/// <param name="firstTrafo">Forst homogenous transformation</param>
		/// <param name="secondTrafo">Second homogenous transformation</param>
		public static HomoTrafo operator * (HomoTrafo firstTrafo, HomoTrafo secondTrafo) 
		{
			HomoTrafo tmp = new HomoTrafo ();
			
			// Follows from A*(B*p) = A.Rot*B.Rot*p + A.Rot*B.Trans + A.Trans; for example, with
			// identity rotations, translations (1,0,0) and (0,2,0) combine to (1,2,0).
			tmp.Rot = firstTrafo.Rot * secondTrafo.Rot;
			tmp.Trans = firstTrafo.Trans + firstTrafo.Rot * secondTrafo.Trans;
			
			return tmp;
		}
		
		/// <summary>
		/// Calculates the result of applying the transfromation to a point.
		/// Works like this * point.
		/// </summary>
		/// <param name="homoTrafo">The trafo</param>
		/// <param name="point">The point</param>
		public static Point operator * (HomoTrafo homoTrafo, Point point)
		{
			// The rotation is applied before the translation, so a point at the origin maps
			// exactly onto Trans.
			return homoTrafo.Rot * point + homoTrafo.Trans; 
		}

		/// <summary>
		/// Calculates the result of applying the transfromation to a vector.
		/// Works like this * vector.
		/// Even though a HomoTrafo has a translation component, a vector can't be translated, 
		/// so the translation component is ignored.
		/// </summary>
		/// <param name="homoTrafo">The trafo</param>
		/// <param name="vector">The vector</param>
		public static Vector operator * (HomoTrafo homoTrafo, Vector vector)
		{
			return homoTrafo.Rot * vector; 
		}
		
		/// <summary>
		/// Writes the Denavit–Hartenberg link matrix from angles in radians; with theta = 0 and
		/// alpha = 0 the rotation is the identity and Trans becomes (a, 0, d).
		/// </summary>
		public HomoTrafo SetDH (double theta, double d, double a, double alpha) 
		{
			
			double ct = Math.Cos (theta);
			double st = Math.Sin (theta);
			double ca = Math.Cos (alpha);
			double sa = Math.Sin (alpha);
			
			mRot.mAxisArray[0].mCoeffArray[0] = ct;
			mRot.mAxisArray[1].mCoeffArray[0] = -st * ca;
			mRot.mAxisArray[2].mCoeffArray[0] = st * sa;
			mRot.mAxisArray[0].mCoeffArray[1] = st;
			mRot.mAxisArray[1].mCoeffArray[1] = ct * ca;
			mRot.mAxisArray[2].mCoeffArray[1] = -ct * sa;
			mRot.mAxisArray[0].mCoeffArray[2] = 0;
			mRot.mAxisArray[1].mCoeffArray[2] = sa;
			mRot.mAxisArray[2].mCoeffArray[2] = ca;
			mTrans.mCoeffArray[0] = a * ct;
			mTrans.mCoeffArray[1] = a * st;
			mTrans.mCoeffArray[2] = d;
			
			return this;
			
		}

		/// <summary>
		/// Adds a beta rotation and fixes the offset along the third axis at zero; with beta = 0
		/// every entry equals SetDH with the same theta, a and alpha and d = 0.
		/// </summary>
		public HomoTrafo SetHY (double theta, double a, double alpha, double beta) 
		{
			
			double ct = Math.Cos (theta);
			double st = Math.Sin (theta);
			double ca = Math.Cos (alpha);
			double sa = Math.Sin (alpha);
			double cb = Math.Cos (beta);
			double sb = Math.Sin (beta);

			mRot.mAxisArray[0].mCoeffArray[0] =  ct * cb - st * sa * sb;
			mRot.mAxisArray[1].mCoeffArray[0] = -st * ca;
			mRot.mAxisArray[2].mCoeffArray[0] =  ct * sb + st * sa * cb;
			mRot.mAxisArray[0].mCoeffArray[1] =  st * cb + ct * sa * sb;
			mRot.mAxisArray[1].mCoeffArray[1] =  ct * ca;
			mRot.mAxisArray[2].mCoeffArray[1] =  st * sb - ct * sa * cb;
			mRot.mAxisArray[0].mCoeffArray[2] = -ca * sb;
			mRot.mAxisArray[1].mCoeffArray[2] =  sa;
			mRot.mAxisArray[2].mCoeffArray[2] =  ca * cb;
			mTrans.mCoeffArray[0] = a * ct;
			mTrans.mCoeffArray[1] = a * st;
			mTrans.mCoeffArray[2] = 0;
			
			return this;
			
		}

		/// <summary>
		/// Checks two HomoTrafos for equality
		/// </summary>
		public static bool operator == (HomoTrafo lhs, HomoTrafo rhs) 
		{
			// Two nulls are equal, and a single null is never equal to an instance.
			if (object.ReferenceEquals (lhs, null)) 
				return object.ReferenceEquals (rhs, null);
						
			if (object.ReferenceEquals (rhs, null))
				return false;
			
			// Uses the parts' own != operators, so the tolerance, if any, is whatever RotTrafo and
			// Point apply.
			if (lhs.Rot != rhs.Rot) 
				return false;
			
			if (lhs.Trans != rhs.Trans) 
				return false;

			return true;
		}
		
		/// <summary>
		/// Checks two HomoTrafos for inequality
		/// </summary>
		/// <returns>lhs != rhs</returns>
		public static bool operator != (HomoTrafo lhs, HomoTrafo rhs) 
		{
			return !(lhs==rhs);
		}

		/// <summary>
		/// Generates a string representation of the Homotrafo (Rot and Trans)
		/// </summary>
		/// <returns>The string representation</returns>
		public override string ToString ()
		{
			return string.Format ("HomoTrafo: Rot {0} Trans {1}", this.mRot, this.mTrans);
		}

	}
}
