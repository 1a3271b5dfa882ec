/*
 * Base class for a robot kinematic model. It holds a global collision object with a base object
 * below it, joint and gripper arrays that derived classes fill, and a Jacobian for iterative
 * inverse kinematics. Each joint and gripper has a current and a target position; the Get/Set
 * accessors reach them by enum index with bounds checks, and the vector forms convert rotary
 * joints between stored degrees and radians. Cartesian targets given as numbers are wrapped in a
 * new CoordSystem and passed to abstract CalcTrans* methods. Derived classes can solve those with
 * SearchInverseRobot, which repeatedly fills the Jacobian via CalcJacobian, derives a joint step
 * and writes it into the target positions through CalcTargetRobot.
 */
using System;
using Welrelia.Core.Common.Numeric;
using log4net;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Common.Model3D
{
    public abstract class AbstractRobot
    {
        /// <summary>
        /// Registers AbstractRobotRenderer once per type so trace output of robots goes through it.
        /// </summary>
        static AbstractRobot()
        {
            RenderManager.GetInstance().AddRenderer(typeof(AbstractRobot), typeof(AbstractRobotRenderer));
        }

        /// <summary>
        /// BucketTransZ and PusherTransZ share index 4, just as Bucket and Pusher share gripper
        /// index 1, so each pair addresses the same array slot.
        /// </summary>
        public enum JointID { TransX = 0, TransY = 1, TransZ = 2, RotZ = 3, BucketTransZ = 4, PusherTransZ = 4 };
        public enum GripperID { Tube = 0, Bucket = 1, Pusher = 1 };

        #region Public Interface

        public bool UseSearchInverseRobot { get; set; }

        public int JointNumber { get; private set; }
        public int GripperNumber { get; private set; }

        /// <summary>
        /// Reparenting acts on Global, and Base hangs below Global, so both move together under the
        /// new parent.
        /// </summary>
        public CollisionObject CollisionObjectParent { get { return Global.Parent; } set { Global.Parent = value; } }
        public CoordSystem CoordSystem { get { return Global.CoordSystem; } }
        public CoordSystem CoordSystemParent { get { return Global.CoordSystem.Parent; } set { Global.CoordSystem.Parent = value; } }
        public CollisionGroup CollisionGroup { get; private set; }

        public CollisionObject Global { get; private set; }
        public CollisionObject Base { get; private set; }
        public AbstractJoint[] Joints { get; private set; }
        public AbstractGripper[] Grippers { get; private set; }
        public Jacobian Jacobian { get; private set; }

        public string Name { get { return CoordSystem.Name; } }
        public CollisionScene CollisionScene { get { return CollisionGroup.CollisionScene; } }
        public AbstractRobot Robot { get { return this; } }

        /// <summary>
        /// The index is checked against JointNumber, not the enum range, so an ID past the
        /// configured count throws IndexOutOfRangeException. For example, BucketTransZ (4) throws
        /// on a robot built with 4 joints. Every other accessor taking a JointID or GripperID uses
        /// the same check.
        /// </summary>
        public AbstractJoint GetJoint(JointID jointID)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in GetJoint()");
            }
            return Joints[index];
        }

        public double GetJointPos(JointID jointID)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in GetJointPos()");
            }
            return Joints[index].Position;
        }

        public double GetJointTargetPos(JointID jointID)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in GetJointTargetPos()");
            }
            return Joints[index].TargetPosition;
        }

        public double GetJointMinPos(JointID jointID)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in GetJointMinPos()");
            }
            return Joints[index].MinPosition;
        }

        public double GetJointMaxPos(JointID jointID)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in GetJointMaxPos()");
            }
            return Joints[index].MaxPosition;
        }

        public AbstractGripper GetGripper(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetGripper()");
            }
            return Grippers[index];
        }

        public double GetGripperPos(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetGripperPos()");
            }
            return Grippers[index].Position;
        }

        public double GetGripperTargetPos(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetGripperTargetPos()");
            }
            return Grippers[index].TargetPosition;
        }

        public double GetGripperMinPos(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetGripperMinPos()");
            }
            return Grippers[index].MinPosition;
        }

        public double GetGripperMaxPos(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetGripperMaxPos()");
            }
            return Grippers[index].MaxPosition;
        }

        public CollisionObject GetEndeffectorObject(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetEndeffectorObject()");
            }
            return Grippers[index].Endeffector;
        }

        public CoordSystem GetEndeffectorCoord(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetEndeffectorCoord()");
            }
            return Grippers[index].Endeffector.CoordSystem;
        }

        public HomoTrafo GetEndeffectorTrafo(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetEndeffectorTrafo()");
            }
            return Grippers[index].Endeffector.CoordSystem.AbsoluteTrafo;
        }

        public Point GetEndeffectorTrans(GripperID gripperID)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in GetEndeffectorTrans()");
            }
            return Grippers[index].Endeffector.CoordSystem.AbsoluteTrafo.Trans;
        }

        /// <summary>
        /// Linear joints are copied in their own units and rotary joints are converted from stored
        /// degrees to radians, so 90 becomes about 1.5708. The vector has JointNumber entries in
        /// joint order.
        /// </summary>
        public DoubleVector GetJointPositions()
        {
            DoubleVector jointPos = new DoubleVector(JointNumber);
            for (int i = 0; i < JointNumber; i++)
            {
                if (Joints[i].Linear)
                {
                    jointPos[i] = Joints[i].Position;
                }
                else
                {
                    jointPos[i] = GMathe.Deg2Rad(Joints[i].Position);
                }
            }
            return jointPos;
        }

        /// <summary>
        /// Same conversion as GetJointPositions, but read from the targets; SearchInverseRobot adds
        /// its joint step to this vector.
        /// </summary>
        public DoubleVector GetTargetJointPositions()
        {
            DoubleVector jointPos = new DoubleVector(JointNumber);
            for (int i = 0; i < JointNumber; i++)
            {
                if (Joints[i].Linear)
                {
                    jointPos[i] = Joints[i].TargetPosition;
                }
                else
                {
                    jointPos[i] = GMathe.Deg2Rad(Joints[i].TargetPosition);
                }
            }
            return jointPos;
        }

        /// <summary>
        /// Fills one Jacobian column per joint for the chosen gripper's current end-effector point.
        /// It returns false only for a gripper index outside [0, GripperNumber). Column i uses the
        /// z axis of the frame driving joint i: the Base frame for joint 0 and the Link frame of
        /// joint i-1 for the rest.
        /// </summary>
        public bool CalcJacobian(int gripperIndex)
        {
            if (gripperIndex < 0 || gripperIndex >= GripperNumber)
            {
                return false;
            }

            Point joint, endeffector = Grippers[gripperIndex].Endeffector.CoordSystem.AbsoluteTrafo.Trans;

            // Prismatic column: there is no rotational part, and the end effector moves along the
            // axis itself.
            if (Joints[0].Linear)
            {
                Jacobian.Rot[0] = new Vector();
                Jacobian.Trans[0] = Base.CoordSystem.AbsoluteTrafo.Rot.ZAxis;
            }
            else
            {
                // Revolute column: the rotational part is the axis, and the translational part is
                // axis × (end effector − joint origin). For example, axis (0,0,1) with offset
                // (1,0,0) gives (0,1,0).
                Vector rot, delta, trans;
                rot = Base.CoordSystem.AbsoluteTrafo.Rot.ZAxis;
                joint = Base.CoordSystem.AbsoluteTrafo.Trans;
                delta = endeffector - joint;
                trans = Vector.VectorProduct(rot, delta);

                Jacobian.Rot[0] = rot;
                Jacobian.Trans[0] = trans;
            }

            for (int i = 1; i < JointNumber; i++)
            {
                if (Joints[i].Linear)
                {
                    Jacobian.Rot[i] = new Vector();
                    Jacobian.Trans[i] = Joints[i - 1].Link.CoordSystem.AbsoluteTrafo.Rot.ZAxis;
                }
                else
                {
                    Vector rot, delta, trans;
                    rot = Joints[i - 1].Link.CoordSystem.AbsoluteTrafo.Rot.ZAxis;
                    joint = Joints[i - 1].Link.CoordSystem.AbsoluteTrafo.Trans;
                    delta = endeffector - joint;
                    trans = Vector.VectorProduct(rot, delta);

                    Jacobian.Rot[i] = rot;
                    Jacobian.Trans[i] = trans;
                }
            }

            return true;
        }

        /// <summary>
        /// Asks each joint, then each gripper, to recompute from its current position; target
        /// positions are not involved.
        /// </summary>
        public void CalcRobot()
        {
            for (int i = 0; i < JointNumber; i++)
            {
                Joints[i].CalcJoint();
            }

            for (int i = 0; i < GripperNumber; i++)
            {
                Grippers[i].CalcGripper();
            }
        }

        /// <summary>
        /// Copies current positions into targets through the TargetPosition setters, so each value
        /// is clamped and target geometry is recalculated unless the value equals the shared last
        /// value.
        /// </summary>
        public void CopyRobot()
        {
            for (int i = 0; i < JointNumber; i++)
            {
                Joints[i].TargetPosition = Joints[i].Position;
            }

            for (int i = 0; i < GripperNumber; i++)
            {
                Grippers[i].TargetPosition = Grippers[i].Position;
            }
        }

        /// <summary>
        /// Takes radians for rotary joints and native units for linear ones. On null or a length
        /// other than JointNumber it returns false and changes nothing. Grippers are left
        /// untouched, and values pass through the clamping Position setters.
        /// </summary>
        public bool CalcRobot(DoubleVector jointPos)
        {
            if (jointPos == null || jointPos.NumberOfCoeffs != JointNumber)
            {
                return false;
            }

            for (int i = 0; i < JointNumber; i++)
            {
                if (Joints[i].Linear)
                {
                    Joints[i].Position = jointPos[i];
                }
                else
                {
                    Joints[i].Position = GMathe.Rad2Deg(jointPos[i]);
                }
            }

            return true;
        }

        /// <summary>
        /// Reverse of CopyRobot: target positions become current positions, again through the
        /// clamping setters.
        /// </summary>
        public void CopyTargetRobot()
        {
            for (int i = 0; i < JointNumber; i++)
            {
                Joints[i].Position = Joints[i].TargetPosition;
            }

            for (int i = 0; i < GripperNumber; i++)
            {
                Grippers[i].Position = Grippers[i].TargetPosition;
            }
        }

        /// <summary>
        /// Same contract as CalcRobot(DoubleVector) but writes target positions; SearchInverseRobot
        /// applies each step through this method.
        /// </summary>
        public bool CalcTargetRobot(DoubleVector jointPos)
        {
            if (jointPos == null || jointPos.NumberOfCoeffs != JointNumber)
            {
                return false;
            }

            for (int i = 0; i < JointNumber; i++)
            {
                if (Joints[i].Linear)
                {
                    Joints[i].TargetPosition = jointPos[i];
                }
                else
                {
                    Joints[i].TargetPosition = GMathe.Rad2Deg(jointPos[i]);
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the vector forms, the value is in stored units, degrees for rotary joints. A
        /// value outside the limits returns false and leaves the joint unchanged, while a bad ID
        /// throws.
        /// </summary>
        public bool SetJointPos(JointID jointID, double jointPos)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in SetJointPos()");
            }
            if (!Joints[index].CheckPosition(jointPos))
            {
                return false;
            }
            Joints[index].Position = jointPos;
            return true;
        }

        public bool SetJointTargetPos(JointID jointID, double jointPos)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in SetJointTargetPos()");
            }
            if (!Joints[index].CheckPosition(jointPos))
            {
                return false;
            }
            Joints[index].TargetPosition = jointPos;
            return true;
        }

        /// <summary>
        /// Sets the limit with no check against MaxPosition; the current position is not re-clamped
        /// until it is next assigned.
        /// </summary>
        public void SetJointMinPos(JointID jointID, double jointMinPos)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in SetJointMinPos()");
            }
            Joints[index].MinPosition = jointMinPos;
        }

        public void SetJointMaxPos(JointID jointID, double jointMaxPos)
        {
            int index = (int)jointID;
            if (index < 0 || index >= JointNumber)
            {
                throw new IndexOutOfRangeException("JointID out of range in SetJointMaxPos()");
            }
            Joints[index].MaxPosition = jointMaxPos;
        }

        public bool SetGripperPos(GripperID gripperID, double gripperPos)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in SetGripperPos()");
            }
            if (!Grippers[index].CheckPosition(gripperPos))
            {
                return false;
            }
            Grippers[index].Position = gripperPos;
            return true;
        }

        public bool SetGripperTargetPos(GripperID gripperID, double gripperPos)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in SetGripperTargetPos()");
            }
            if (!Grippers[index].CheckPosition(gripperPos))
            {
                return false;
            }
            Grippers[index].TargetPosition = gripperPos;
            return true;
        }

        /// <summary>
        /// Like SetJointMinPos, this stores the limit with no check against MaxPosition or the
        /// current gripper position.
        /// </summary>
        public void SetGripperMinPos(GripperID gripperID, double gripperMinPos)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in SetGripperPos()");
            }
            Grippers[index].MinPosition = gripperMinPos;
        }

        public void SetGripperMaxPos(GripperID gripperID, double gripperMaxPos)
        {
            int index = (int)gripperID;
            if (index < 0 || index >= GripperNumber)
            {
                throw new IndexOutOfRangeException("GripperID out of range in SetGripperPos()");
            }
            Grippers[index].MaxPosition = gripperMaxPos;
        }

        /// <summary>
        /// Builds an unparented target frame and sets only its X and Y translation; all other
        /// components keep the values of a newly constructed CoordSystem.
        /// </summary>
        public bool CalcTransXY(GripperID gripperID, double targetPosX, double targetPosY)
        {
            CoordSystem targetGripperCoord = new CoordSystem(null, "TargetGripperCoord");
            targetGripperCoord.AbsoluteTrafo.Trans[0] = targetPosX;
            targetGripperCoord.AbsoluteTrafo.Trans[1] = targetPosY;

            return CalcTransXY(gripperID, targetGripperCoord);
        }

        public bool CalcTransXYZ(GripperID gripperID, double targetPosX, double targetPosY, double targetPosZ)
        {
            CoordSystem targetGripperCoord = new CoordSystem(null, "TargetGripperCoord");
            targetGripperCoord.AbsoluteTrafo.Trans[0] = targetPosX;
            targetGripperCoord.AbsoluteTrafo.Trans[1] = targetPosY;
            targetGripperCoord.AbsoluteTrafo.Trans[2] = targetPosZ;

            return CalcTransXYZ(gripperID, targetGripperCoord);
        }

        /// <summary>
        /// The rotation about Z is given in degrees and converted to radians for SetRotZ before the
        /// translation is set.
        /// </summary>
        public bool CalcTransXYZRotZ(GripperID gripperID, double targetPosX, double targetPosY, double targetPosZ, double targetPosR)
        {
            CoordSystem targetGripperCoord = new CoordSystem(null, "TargetGripperCoord");
            targetGripperCoord.AbsoluteTrafo.Rot.SetRotZ(GMathe.Deg2Rad(targetPosR));
            targetGripperCoord.AbsoluteTrafo.Trans[0] = targetPosX;
            targetGripperCoord.AbsoluteTrafo.Trans[1] = targetPosY;
            targetGripperCoord.AbsoluteTrafo.Trans[2] = targetPosZ;

            return CalcTransXYZRotZ(gripperID, targetGripperCoord);
        }

        public bool CalcTransZRotZ(GripperID gripperID, double targetPosZ, double targetPosR)
        {
            CoordSystem targetGripperCoord = new CoordSystem(null, "TargetGripperCoord");
            targetGripperCoord.AbsoluteTrafo.Rot.SetRotZ(GMathe.Deg2Rad(targetPosR));
            targetGripperCoord.AbsoluteTrafo.Trans[2] = targetPosZ;

            return CalcTransZRotZ(gripperID, targetGripperCoord);
        }

        public bool CalcTransZ(GripperID gripperID, double targetPosZ)
        {
            CoordSystem targetGripperCoord = new CoordSystem(null, "TargetGripperCoord");
            targetGripperCoord.AbsoluteTrafo.Trans[2] = targetPosZ;

            return CalcTransZ(gripperID, targetGripperCoord);
        }

        /// <summary>
        /// Derived classes implement these overloads; the numeric overloads above call them with a
        /// freshly built frame that has no parent.
        /// </summary>
        public abstract bool CalcTransXY(GripperID gripperID, CoordSystem targetGripperCoord);
        public abstract bool CalcTransXYZ(GripperID gripperID, CoordSystem targetGripperCoord);
        public abstract bool CalcTransXYZRotZ(GripperID gripperID, CoordSystem targetGripperCoord);
        public abstract bool CalcTransZRotZ(GripperID gripperID, CoordSystem targetGripperCoord);
        public abstract bool CalcTransZ(GripperID gripperID, CoordSystem targetGripperCoord);

        #endregion

        #region Internal Interface
#pragma warning disable 1591

        /// <summary>
        /// Global is created under parent and Base under Global, with derived names. The arrays are
        /// sized from the counts but start with null entries, so derived constructors must fill
        /// Joints and Grippers before any method indexes them.
        /// </summary>
        protected AbstractRobot(CollisionObject parent, string name, int jointNumber, int gripperNumber)
        {
            JointNumber = jointNumber;
            GripperNumber = gripperNumber;

            Global = new CollisionObject(parent, name + ".Global");
            Base = new CollisionObject(Global, name + ".Base");
            Joints = new AbstractJoint[JointNumber];
            Grippers = new AbstractGripper[GripperNumber];
            Jacobian = new Jacobian(JointNumber);
            CollisionGroup = new CollisionGroup(name);
        }

        #endregion

        #region Search Algorithm

        /// <summary>
        /// Iteratively moves the joint targets so the gripper's end effector approaches
        /// targetGripperCoord. Returns true once the active errors are within tolerance; returns
        /// false on a bad index, on a pass that fails to beat the best error so far, or at the step
        /// limit.
        /// </summary>
        protected bool SearchInverseRobot(int gripperIndex, CoordSystem targetGripperCoord)
        {
            if (gripperIndex < 0 || gripperIndex >= GripperNumber)
            {
                LogManager.GetLogger("AbstractRobot").Info(new Render("gripperIndex", gripperIndex).SetMessage("gripperIndex not in range in SearchInverseRobot"));
                return false;
            }

            // The Jacobian's flags, set outside this method, decide which errors count: any set
            // translation component enables the translation checks and any set rotation component
            // enables the rotation checks.
            bool transFlag = Jacobian.PathTransFlag[0] || Jacobian.PathTransFlag[1] || Jacobian.PathTransFlag[2];
            bool rotFlag = Jacobian.PathRotFlag[0] || Jacobian.PathRotFlag[1] || Jacobian.PathRotFlag[2];

            Vector pathTransStep, pathRotStep;
            int step = 0;
            
            // The tolerances are 1e-6 for translation and 1e-6 degree, expressed in radians, for
            // rotation.
            double MaxRotError = GMathe.Deg2Rad(0.000001);
            // These are the starting best-so-far values. A first error at or above them ends the
            // search as failed in the matching branch, for example a first translation error of
            // 30000 or more when only translation is checked.
            double PrevTransError = 30000, PrevRotError = 3;
            double debugTransLimit = 0.000001;


            LogManager.GetLogger("AbstractRobot").Info(new Render("MaxTransError", 0.000001).Add("MaxRotError", MaxRotError).SetMessage("Started SearchInverseRobot"));

            while (true)
            {
                // The end effector's absolute frame is read anew on each pass; Direction yields
                // the translation and rotation differences toward the target, and their norms are
                // the errors.
                HomoTrafo endeffectorTarget = Grippers[gripperIndex].Endeffector.CoordSystem.AbsoluteTrafo;
                HomoTrafo target = targetGripperCoord.AbsoluteTrafo;
                HomoTrafo.Direction(endeffectorTarget, target, out pathTransStep, out pathRotStep); 

                // calc convergence weights
                double AlphaOptVelocity = 0;
                double TransError = pathTransStep.GetNorm();
                double RotError = pathRotStep.GetNorm();

                LogManager.GetLogger("AbstractRobot").Info(new Render("Step", step).Add("TransError", TransError).Add("RotError", RotError).SetMessage("Step SearchInverseRobot"));

                if (transFlag)
                {
                    AlphaOptVelocity += TransError / 1000;
                }
                if (rotFlag)
                {
                    AlphaOptVelocity += RotError / Math.PI;
                }
                // The step weight grows with distance and is capped at 1. With translation only:
                // an error of 200 gives 0.2, halved to 0.1; an error of 5000 gives 5, halved to
                // 2.5, capped at 1.
                double jacobianMult = Math.Min(1, 0.5 * AlphaOptVelocity);

                // check convergence
                if (transFlag && rotFlag)
                {
                    // With both error kinds active, success needs both errors within tolerance,
                    // and failure needs neither to improve on its best value.
                    if (TransError <= debugTransLimit && RotError <= MaxRotError)
                    {
                        LogManager.GetLogger("AbstractRobot").Info(new Render("TransError", TransError).Add("MaxTransError", debugTransLimit).Add("RotError", RotError).Add("MaxRotError", MaxRotError).SetMessage("Finished SearchInverseRobot"));
                        return true;
                    }
                    if (PrevTransError <= TransError && PrevRotError <= RotError)
                    {
                        LogManager.GetLogger("AbstractRobot").Info(new Render("TransError", TransError).Add("PrevTransError", PrevTransError).Add("RotError", RotError).Add("PrevRotError", PrevRotError).SetMessage("Finished SearchInverseRobot"));
                        return false;
                    }
                }
                else if (transFlag)
                {
                    // Translation only: success at the translation tolerance, failure when the
                    // error does not drop below the best so far.
                    if (TransError <= debugTransLimit)
                    {
                        LogManager.GetLogger("AbstractRobot").Info(new Render("TransError", TransError).Add("MaxTransError", debugTransLimit).SetMessage("Finished SearchInverseRobot"));
                        return true;
                    }
                    if (PrevTransError <= TransError)
                    {
                        LogManager.GetLogger("AbstractRobot").Info(new Render("TransError", TransError).Add("PrevTransError", PrevTransError).SetMessage("Failed SearchInverseRobot"));
                        return false;
                    }
                }
                else if (rotFlag)
                {
                    // Rotation only: the same rule applied to the rotation error.
                    if (RotError <= MaxRotError)
                    {
                        LogManager.GetLogger("AbstractRobot").Info(new Render("RotError", RotError).Add("MaxRotError", MaxRotError).SetMessage("Finished SearchInverseRobot"));
                        return true;
                    }
                    if (PrevRotError <= RotError)
                    {
                        LogManager.GetLogger("AbstractRobot").Info(new Render("RotError", RotError).Add("PrevRotError", PrevRotError).SetMessage("Failed SearchInverseRobot"));
                        return false;
                    }
                }
                // Best values only ever decrease, so the failure tests compare against the lowest
                // error so far, not just the previous pass. With neither flag set, no test runs
                // and the weight is 0, so only the step limit ends the loop, with false.
                if (transFlag && Math.Abs(TransError) < PrevTransError)
                {
                    PrevTransError = Math.Abs(TransError);
                }
                if (rotFlag && Math.Abs(RotError) < PrevRotError)
                {
                    PrevRotError = Math.Abs(RotError);
                }
                
                // calc jacobian
                CalcJacobian(gripperIndex);

                // calc path, alpha

                Jacobian.AlphaOptVelocity = jacobianMult;
                // The Jacobian receives the step weight and the Cartesian differences;
                // InverseJacobian then produces PathJointStep, which is read next.
                Jacobian.PathTransStep = pathTransStep;
                Jacobian.PathRotStep = pathRotStep;
                Jacobian.InverseJacobian();


                // execute

                DoubleVector jointPos = GetTargetJointPositions() + Jacobian.PathJointStep;
                // The joint step is added to the target vector in radians and linear units, then
                // written back through the clamping TargetPosition setters. Current positions are
                // not changed here.
                CalcTargetRobot(jointPos);

                // The limit is checked after the step is applied, so passes 0 through 21 each
                // apply a step: at most 22 steps before failure.
                if (step > 20)
                {
                    LogManager.GetLogger("AbstractRobot").Info(new Render("Step", step).SetMessage("Failed SearchInverseRobot"));
                    return false;
                }

                step++;
            }
        }

        #endregion

#pragma warning restore 1591
    }

    /// <summary>
    /// Renders AbstractRobots
    /// </summary>
    public class AbstractRobotRenderer : IStructRenderer
    {
        /// <summary>
        /// renders an AbstractRobot
        /// </summary>
        [CLSCompliant(false)]
        public void EmitElement(IStructRendererContext ctx)
        {
            // Emits the joint count, then for each joint an index marker followed by the joint
            // itself; grippers follow in the same pattern, and the Jacobian comes last.
            if (ctx.FieldValue is AbstractRobot)
            {
                AbstractRobot rob = (AbstractRobot)ctx.FieldValue;

                ctx.EmitParameter("Global", rob.CoordSystem);
                ctx.EmitParameter("Base", rob.Base);

                ctx.EmitParameter("JointNumber", rob.JointNumber);
                for (int i = 0; i < rob.JointNumber; i++)
                {
                    ctx.EmitParameter("Joint", i);
                    ctx.EmitParameter("Joints", rob.Joints[i]);
                }

                ctx.EmitParameter("GripperNumber", rob.GripperNumber);
                for (int i = 0; i < rob.GripperNumber; i++)
                {
                    ctx.EmitParameter("Gripper", i);
                    ctx.EmitParameter("Grippers", rob.Grippers[i]);
                }

                ctx.EmitParameter("Jacobian", rob.Jacobian);
            }
            else
            {
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not an AbstractRobot >>>");
            }
        }
    }
}
