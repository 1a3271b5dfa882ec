/*
 * Models one robot gripper as an end-effector collision object with an optional array of tip
 * objects and a scalar opening value held twice, as a current Position and a TargetPosition. Both
 * setters clamp the value into [MinPosition, MaxPosition]. They record it in a private last value
 * that the two setters share, then call the abstract CalcGripper or CalcTargetGripper so a
 * subclass can update its geometry. CollisionObjects gathers the end effector and tips for
 * collision handling. AbstractGripperRenderer, registered in the static constructor, writes the
 * gripper's fields to trace output.
 */
using System;
using System.Collections.Generic;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Model3D
{
    public abstract class AbstractGripper
    {
        /// <summary>
        /// Runs once before the type is first used and registers AbstractGripperRenderer with the
        /// RenderManager for values of this type.
        /// </summary>
        static AbstractGripper()
        {
            RenderManager.GetInstance().AddRenderer(typeof(AbstractGripper), typeof(AbstractGripperRenderer));
        }

        #region Public Interface

        public CollisionObject Endeffector { get; private set; }

        public bool Linear { get; set; }

        protected double mPosition;
        public double Position
        {
            get { return mPosition; }
            // A value equal to the shared last value is stored without clamping, and CalcGripper
            // is skipped. Any other value is clamped: with MinPosition 0 and MaxPosition 10, an
            // input of 12 becomes 10, is recorded as the last value, and the geometry is
            // recomputed.
            set
            {
                if (value == mLastPosition)
                {
                    mPosition = value;
                    return;
                }
                if (value < MinPosition)
                {
                    mPosition = MinPosition;
                }
                else if (value > MaxPosition)
                {
                    mPosition = MaxPosition;
                }
                else
                {
                    mPosition = value;
                }

                // mLastPosition is shared with TargetPosition, so giving one property the value
                // just given to the other skips its recalculation.
                mLastPosition = mPosition;
                CalcGripper();
            }
        }

        protected double mTargetPosition;
        public double TargetPosition
        {
            get { return mTargetPosition; }
            // Uses the same equality shortcut and clamping as Position, but stores the target
            // value and calls CalcTargetGripper.
            set
            {
                if (value == mLastPosition)
                {
                    mTargetPosition = value;
                    return;
                }
                if (value < MinPosition)
                {
                    mTargetPosition = MinPosition;
                }
                else if (value > MaxPosition)
                {
                    mTargetPosition = MaxPosition;
                }
                else
                {
                    mTargetPosition = value;
                }

                mLastPosition = mTargetPosition;
                CalcTargetGripper();
            }
        }

        public double MinPosition { get; set; }

        public double MaxPosition { get; set; }

        public int TipNumber { get; private set; }

        public CollisionObject[] Tips { get; private set; }

        public string Name { get { return Endeffector.Name; } }

        #endregion

        #region Internal Interface
#pragma warning disable 1591

        /// <summary>
        /// Creates the end effector under parent with the given name, which Name reads back. Tips
        /// stays null when tipNumber is 0 or less; otherwise the array holds null entries until a
        /// subclass fills them.
        /// </summary>
        protected AbstractGripper(CollisionObject parent, string name, bool linear, int tipNumber)
        {
            Endeffector = new CollisionObject(parent, name);
            Linear = linear;
            TipNumber = tipNumber;
            if (TipNumber > 0)
            {
                Tips = new CollisionObject[TipNumber];
            }
            // Starts different from 0, so the first assignment of 0 to either position is not
            // treated as unchanged and does trigger a recalculation.
            mLastPosition = 0.01;
            mTargetPosition = 0;
        }

        private double mLastPosition;

        #endregion

        // Internal Service

        public bool CheckPosition(double position)
        {
            // Both bounds are inclusive. AbstractRobot calls this before assigning, so its setters
            // refuse out-of-range values instead of letting them be clamped.
            if (position < MinPosition)
            {
                return false;
            }
            if (position > MaxPosition)
            {
                return false;
            }
            return true;
        }

        public abstract void CalcGripper();
        public abstract void CalcTargetGripper();

        /// <summary>
        /// Builds a new list on each call, with the end effector first and then each tip entry in
        /// array order, including entries a subclass has not set.
        /// </summary>
        public List<CollisionObject> CollisionObjects()
        {
            List<CollisionObject> collisionObjects = new List<CollisionObject>();
            collisionObjects.Add(Endeffector);

            if (Tips != null)
            {
                foreach (CollisionObject tip in Tips)
                {
                    collisionObjects.Add(tip);
                }
            }

            return collisionObjects;
        }

#pragma warning restore 1591
    }

    /// <summary>
    /// Renders AbstractGrippers
    /// </summary>
    public class AbstractGripperRenderer : IStructRenderer
    {
        /// <summary>
        /// renders an AbstractGripper
        /// </summary>
        [CLSCompliant(false)]
        public void EmitElement(IStructRendererContext ctx)
        {
            // On a type mismatch only an error line with the assembly-qualified type name is
            // emitted.
            if (ctx.FieldValue is AbstractGripper)
            {
                AbstractGripper grip = (AbstractGripper)ctx.FieldValue;
                ctx.EmitParameter("Linear", grip.Linear);
                ctx.EmitParameter("Endeffector", grip.Endeffector);
                ctx.EmitParameter("TipNumber", grip.TipNumber);
                ctx.EmitParameter("Position", grip.Position);
                ctx.EmitParameter("MinPosition", grip.MinPosition);
                ctx.EmitParameter("MaxPosition", grip.MaxPosition);
            }
            else
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not an AbstractGripper >>>");
            }
        }
    }
}
