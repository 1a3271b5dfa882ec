/*
 * Tests the 3D model and kinematics types. Rotation and homogeneous transforms must read back the
 * values they were set with, frames must pass changes down their parent chains, a linear joint
 * must clamp to its limits, the Jacobian inverse must report failure, and a small SCARA robot is
 * driven forward and inverse. RotaryJoint, FixedGripper and ScaraRobot derive from the abstract
 * joint, gripper and robot bases, and ScaraRobot hangs each joint on the previous joint's link.
 * Every translation search goes through Search, which sets the Jacobian's path flags right before
 * the base search runs.
 */
using System;
using NUnit.Framework;
using Welrelia.Core.Common.Model3D;
using Welrelia.Core.Common.Numeric;

namespace Welrelia.Core.Common.Tests.Model3D
{
	/// <summary> a rotary joint about the parent's z axis, as a caller's robot would derive one </summary>
	public class RotaryJoint : AbstractJoint
	{
		public RotaryJoint(CollisionObject parent, string name, double a)
			: base(parent, name, false, 0, 0, a, 0)
		{
		}

		/// <summary>
		/// Builds the link's relative transform from Denavit-Hartenberg values, using the joint's
		/// fixed Theta plus its current Position as the angle, and then recalculates the link frame
		/// so that the new pose takes effect.
		/// </summary>
		public override void CalcJoint()
		{
			// SetDH takes theta, d, a and alpha in that order, and both angles pass through
			// Deg2Rad first.
			Link.CoordSystem.RelativeTrafo.SetDH(GMathe.Deg2Rad(Theta + Position), D, A, GMathe.Deg2Rad(Alpha));
			Link.CoordSystem.CalcCoordSystem();
		}

		public override void CalcTargetJoint()
		{
			// Works like CalcJoint, but takes TargetPosition in place of Position.
			Link.CoordSystem.RelativeTrafo.SetDH(GMathe.Deg2Rad(Theta + TargetPosition), D, A, GMathe.Deg2Rad(Alpha));
			Link.CoordSystem.CalcCoordSystem();
		}
	}

	/// <summary> a gripper whose end effector sits on its parent's origin </summary>
	public class FixedGripper : AbstractGripper
	{
		public FixedGripper(CollisionObject parent, string name)
			: base(parent, name, true, 0)
		{
		}

		/// <summary>
		/// Both calculations are empty because the tool frame is its parent link's frame, with no
		/// offset of its own.
		/// </summary>
		public override void CalcGripper()
		{
		}

		public override void CalcTargetGripper()
		{
		}
	}

	/// <summary> SCARA: two rotary joints (arms of 100) and a linear z joint </summary>
	public class ScaraRobot : AbstractRobot
	{
		/// <summary>
		/// The base is sized for the three joints and the one gripper filled in below, and the
		/// robot has no parent.
		/// </summary>
		public ScaraRobot()
			: base(null, "Scara", 3, 1)
		{
			// Each joint is attached to the previous joint's link, so moving the shoulder carries
			// the elbow, the lift and the tool with it.
			Joints[0] = new RotaryJoint(Base, "Shoulder", 100);
			Joints[1] = new RotaryJoint(Joints[0].Link, "Elbow", 100);
			Joints[2] = new LinearJoint(Joints[1].Link, "Lift", 0, 0, 0, 0);
			// The ±170 limits apply to all three joints, the linear lift included.
			for (int i = 0; i < 3; i++)
			{
				Joints[i].MinPosition = -170;
				Joints[i].MaxPosition = 170;
			}
			Grippers[0] = new FixedGripper(Joints[2].Link, "Tool");
		}

		/// <summary>
		/// Sets which translation axes the search must match. Every rotation axis is left free,
		/// because a new bool[3] is all false, and all three joints are allowed to move.
		/// </summary>
		private bool Search(CoordSystem target, bool x, bool y, bool z)
		{
			Jacobian.PathTransFlag = new bool[] { x, y, z };
			Jacobian.PathRotFlag = new bool[3];
			Jacobian.PathJointFlag = new bool[] { true, true, true };
			return SearchInverseRobot(0, target);
		}

		public override bool CalcTransXY(GripperID gripperID, CoordSystem targetGripperCoord) { return Search(targetGripperCoord, true, true, false); }
		public override bool CalcTransXYZ(GripperID gripperID, CoordSystem targetGripperCoord) { return Search(targetGripperCoord, true, true, true); }
		/// <summary>
		/// Requests that include a rotation answer false without searching.
		/// </summary>
		public override bool CalcTransXYZRotZ(GripperID gripperID, CoordSystem targetGripperCoord) { return false; }
		public override bool CalcTransZRotZ(GripperID gripperID, CoordSystem targetGripperCoord) { return false; }
		public override bool CalcTransZ(GripperID gripperID, CoordSystem targetGripperCoord) { return Search(targetGripperCoord, false, false, true); }
	}

	[TestFixture]
	public class KinematicsTests
	{
		[Test]
		public void RotationsReadBackTheirAngles()
		{
			RotTrafo rot = new RotTrafo();
			Assert.IsTrue(new Vector(0.1, 0.2, 0.3) == rot.SetRPY(0.1, 0.2, 0.3).GetRPY());
			Assert.IsTrue(new Vector(0.4, 0.5, 0.6) == rot.SetEulerX(0.4, 0.5, 0.6).GetEulerX());
			Assert.IsTrue(new Vector(0.4, 0.5, 0.6) == rot.SetEulerY(0.4, 0.5, 0.6).GetEulerY());
			// The axis (0,0,2) is not of unit length, yet the test expects the rotation vector
			// (0,0,π/2): the axis is normalised and scaled by the angle.
			Assert.IsTrue(new Vector(0, 0, Math.PI / 2) == rot.SetRotK(new Vector(0, 0, 2), Math.PI / 2).GetRotK());
			Assert.IsTrue(new RotTrafo().SetRotZ(Math.PI / 2) == rot);
			Assert.IsTrue(new Point(0, 1, 0) == rot * new Point(1, 0, 0));
			// ^ is the cross product, and x × y = z.
			Assert.IsTrue(new Vector(0, 0, 1) == (new Vector(1, 0, 0) ^ new Vector(0, 1, 0)));
			Assert.AreEqual(1.0, rot.GetDet(), 1e-12);
		}

		[Test]
		public void HalfTurnsReadBackTheirRotation()
		{
			// A half turn and an Euler middle angle of π are cases where the angles are ambiguous.
			// The test checks that the rotation comes back the same, not that the parameters do.
			RotTrafo halfTurn = new RotTrafo().SetRotK(new Vector(1, -1, 0), Math.PI);
			Assert.IsTrue(halfTurn == new RotTrafo().SetRotK(halfTurn.GetRotK()));
			RotTrafo eulerY = new RotTrafo().SetEulerY(0.3, Math.PI, 0.2);
			Assert.IsTrue(eulerY == new RotTrafo().SetEulerY(eulerY.GetEulerY()));
		}

		[Test]
		public void AFrameGivenAnotherFramesPoseMovesAlone()
		{
			CoordSystem first = new CoordSystem(null, "first");
			CoordSystem second = new CoordSystem(null, "second");
			// Changing second afterwards must leave first alone, so the two frames must not share
			// one transform after this assignment.
			second.AbsoluteTrafo = first.AbsoluteTrafo;
			second.AbsoluteTransX = 5;
			Assert.AreEqual(0, first.AbsoluteTransX);
		}

		[Test]
		public void HomoTrafoInverseAndInterpolation()
		{
			HomoTrafo trafo = new HomoTrafo();
			trafo.Rot.SetRPY(0.3, -0.2, 0.7);
			trafo.Trans.SetXYZ(10, 20, 30);
			Point p = new Point(1, 2, 3);
			Assert.IsTrue(p == trafo.GetInverse() * (trafo * p));
			// Inverse is called on a clone so that trafo itself stays intact for the product.
			// Trafo times its inverse must give the identity, which is what a default HomoTrafo
			// holds.
			Assert.IsTrue(new HomoTrafo() == trafo * trafo.Clone().Inverse());

			HomoTrafo target = new HomoTrafo();
			target.Rot.SetRotZ(Math.PI / 2);
			target.Trans.SetXYZ(100, 0, 0);
			// Half way from the identity to (rotate 90° about z, move 100 along x) gives 45° and
			// (50,0,0).
			HomoTrafo half = new HomoTrafo().Interpolate(new HomoTrafo(), target, 0.5);
			Assert.IsTrue(new RotTrafo().SetRotZ(Math.PI / 4) == half.Rot);
			Assert.IsTrue(new Point(50, 0, 0) == half.Trans);
			Assert.IsTrue(target == new HomoTrafo().Interpolate(target, target, 0.5));
		}

		[Test]
		public void FrameChangesCascadeToChildren()
		{
			CoordSystem root = new CoordSystem(null, "root");
			CoordSystem child = new CoordSystem(root, "child");
			CoordSystem grandChild = new CoordSystem(child, "grandChild");
			// The child sits at x 10 and is turned 90° about z. The grandchild's x 5 therefore
			// lands on world (10,5,0), and lifting the root by 7 afterwards gives (10,5,7).
			child.SetRelativeTrafo(10, 0, 0, 90);
			grandChild.SetRelativeTrafo(5, 0, 0, 0);
			root.SetRelativeTrafo(0, 0, 7, 0);
			Assert.IsTrue(new Point(10, 5, 7) == grandChild.AbsoluteTrafo.Trans);

			// an absolute pose is kept relative to the parent and follows it
			grandChild.SetAbsoluteTrafo(0, 0, 0, 0);
			// World origin seen from the child at (10,0,7), turned 90°: the offset (−10,0,−7)
			// rotated back by −90° is (0,10,−7).
			Assert.IsTrue(new Point(0, 10, -7) == grandChild.RelativeTrafo.Trans);
			root.RelativeTransX = 1;
			// With the relative pose kept, moving the root to x 1 puts the child at (11,0,7). The
			// grandchild's (0,10,−7), turned 90°, then lands on (1,0,0).
			Assert.IsTrue(new Point(1, 0, 0) == grandChild.AbsoluteTrafo.Trans);
		}

		[Test]
		public void LinearJointMovesAlongParentZWithinLimits()
		{
			CollisionObject baseObject = new CollisionObject(null, "base");
			LinearJoint joint = new LinearJoint(baseObject, "lift", 0, 5, 0, 0);
			joint.MinPosition = 0;
			joint.MaxPosition = 50;
			joint.Position = 20;
			// Position 20 plus the fixed 5 from the constructor gives z 25.
			Assert.IsTrue(new Point(0, 0, 25) == joint.Link.CoordSystem.AbsoluteTrafo.Trans);
			// 80 is above MaxPosition 50, so the position is clamped to 50 and the link goes to z
			// 55.
			joint.Position = 80;
			Assert.AreEqual(50, joint.Position);
			Assert.IsTrue(new Point(0, 0, 55) == joint.Link.CoordSystem.AbsoluteTrafo.Trans);
			Assert.IsFalse(joint.CheckPosition(80));
		}

		[Test]
		public void JacobianInverseFailsWithoutPathOrDecomposition()
		{
			Jacobian jacobian = new Jacobian(2);
			jacobian.PathJointFlag = new bool[] { true, true };
			// No translation or rotation rows are selected, so there is nothing to invert and the
			// result is false.
			Assert.IsFalse(jacobian.InverseJacobian());
			jacobian.PathTransFlag[0] = true;
			jacobian.Trans[0].X = double.NaN;
			// One row holding a NaN must make the inverse fail rather than return numbers.
			Assert.IsFalse(jacobian.InverseJacobian());
		}

		[Test]
		public void JacobianInverseFailsForAWideSystemThatCannotBeDecomposed()
		{
			// Three joints against two selected rows, with velocity optimisation off. The NaN must
			// make the decomposition fail.
			Jacobian jacobian = new Jacobian(3);
			jacobian.PathJointFlag = new bool[] { true, true, true };
			jacobian.OptVelocityFlag = false;
			jacobian.PathTransFlag[0] = true;
			jacobian.PathTransFlag[1] = true;
			jacobian.Trans[0].X = double.NaN;
			Assert.IsFalse(jacobian.InverseJacobian());
		}

		[Test]
		public void RobotForwardAndInverseKinematics()
		{
			ScaraRobot robot = new ScaraRobot();
			// With the shoulder at a quarter turn and the elbow turned back by a quarter turn, the
			// first arm of 100 points along y and the second along x. This gives (100,100), and
			// the lift adds z 30.
			Assert.IsTrue(robot.CalcRobot(new DoubleVector(new double[] { Math.PI / 2, -Math.PI / 2, 30 })));
			Assert.IsTrue(new Point(100, 100, 30) == robot.GetEndeffectorTrans(AbstractRobot.GripperID.Tube));

			robot.SetJointPos(AbstractRobot.JointID.TransX, 20);
			robot.SetJointPos(AbstractRobot.JointID.TransY, 40);
			// CopyRobot copies the current joint positions into the targets, which is why the
			// target read back is 40.
			robot.CopyRobot();
			Assert.AreEqual(40, robot.GetJointTargetPos(AbstractRobot.JointID.TransY));
			Assert.IsTrue(robot.CalcTransXYZ(AbstractRobot.GripperID.Tube, 120, 80, 10));
			Assert.IsTrue(new Point(120, 80, 10) == robot.GetEndeffectorTrans(AbstractRobot.GripperID.Tube));

			// out of reach: the search stops without success
			Assert.IsFalse(robot.CalcTransXY(AbstractRobot.GripperID.Tube, 300, 0));
		}
	}
}
