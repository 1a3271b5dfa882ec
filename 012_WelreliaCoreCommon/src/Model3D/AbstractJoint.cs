using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;
using System.Windows;

namespace Welrelia.Core.Common.Model3D
{
	/// <summary>
	/// The representation of a joint for class Link.
	/// </summary>
	/// <remarks>SuperKlasse for all joint classes</remarks>
	public abstract class AbstractJoint
	{
        protected double mPosition;
        protected double mTargetPosition;

        private double mLastPosition;

        static AbstractJoint()
        {
            DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(AbstractJoint),
                                                                      typeof(AbstractJointRenderer));
        }

        protected AbstractJoint(CollisionObject parent, string name, bool linear, double theta, double d, double a, double alpha)
        {
            Link = new CollisionObject(parent, name);
            Linear = linear;
            Theta = theta;
            D = d;
            A = a;
            Alpha = alpha;
            mLastPosition = 0.1;
            mTargetPosition = 0;
            Position = 0;
        }

		/// <summary>
		/// The Link which is connected by (realised through) the parent joint.
		/// </summary>
		public CollisionObject Link
		{
            get;
            private set;
		}

		/// <summary>
		/// Reads a flag which is set if this is a linear joint.
		/// </summary>
        public bool Linear
        {
            get;
            set;
        }

		/// <summary>
		/// Reads or sets the position of the childnodes relatively to their parent joint,
		/// in [mm] for linear or [degree] for rotation joints.
		/// </summary>
        public double Position
        {
            get
            {
                return mPosition;
            }
            set
            {
                if (value == mLastPosition)
                {
                    mPosition = value;
                    return;
                }

				if (value<MinPosition)
					mPosition = MinPosition;
				else if (value > MaxPosition)
					mPosition = MaxPosition;
				else
				{
					mPosition = value;
				}

                mLastPosition = mPosition;
				CalcJoint();
			}
        }

        public double TargetPosition
        {
            get
            {
                return mTargetPosition;
            }
            set
            {
                if (value == mLastPosition)
                {
                    mTargetPosition = value;
                    return;
                }

                if (value < MinPosition)
                    mTargetPosition = MinPosition;
                else if (value > MaxPosition)
                    mTargetPosition = MaxPosition;
                else
                {
                    mTargetPosition = value;
                }

                mLastPosition = mTargetPosition;
                CalcTargetJoint();
            }
        }

		/// <summary>
		/// The minimal position of the joint.
		/// </summary>
		public double MinPosition
		{get;set;}

		/// <summary>
		/// The maximal position of the joint.
		/// </summary>
        public double MaxPosition
        {
            get;
            set;
        }

		/// <summary>
        /// The DH parameter theta, the angle about the z-axis of the ancester.
		/// </summary>
        public double Theta
        {
            get;
            set;
        }

		/// <summary>
        /// The DH parameter alpha, the angle about the x-axis of the parent.
		/// </summary>
        public double Alpha
        {
            get;
            set;
        }

		/// <summary>
        /// The DH parameter d, the offset along the z-axis of the parent.
		/// </summary>
        public double D
        {
            get;
            set;
        }

		/// <summary>
        /// The DH parameter a, the length along the x-axis of the parent.
		/// </summary>
        public double A
        {
            get;
            set;
        }

        public string Name
        {
            get
            {
                return Link.Name;
            }
        }

		/// <summary>
		/// Checks, whether the given Position is in the range [MinPosition, MaxPosition].
		/// </summary>
        public bool CheckPosition(double position)
        {
            if (position < MinPosition)
                return false;

            if (position > MaxPosition)
                return false;

            return true;
        }

		/// <summary>
		/// Calculates the current coordinate system.
		/// </summary>
		public abstract void CalcJoint();
        public abstract void CalcTargetJoint();
	}
}
