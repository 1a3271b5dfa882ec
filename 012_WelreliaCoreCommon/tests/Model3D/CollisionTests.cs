/*
 * Tests the collision model: pairs of BoundingBoxes, CollisionObjects that hold boxes under their
 * own coordinate frame, CollisionGroups of objects, and rendering. A check that finds contact sets
 * Collision on the boxes, objects and groups involved, and ClearCollision resets those flags.
 * Positions are set through CoordSystem transforms, and a child frame follows its parent until it
 * is detached.
 */
using System;
using NUnit.Framework;
using DRAVOLIO.XTrace.Rendering;
using Welrelia.Core.Common.Model3D;

namespace Welrelia.Core.Common.Tests.Model3D
{
	[TestFixture]
	public class CollisionTests
	{
		/// <summary>
		/// A 10-unit cube in an object without a parent, shifted along x; cubes at x 0 and x 20
		/// leave a gap of 10.
		/// </summary>
		private static CollisionObject Cube(string name, double x)
		{
			CollisionObject obj = new CollisionObject(null, name);
			obj.AddBox(new BoundingBox(name + ".box", 10, 10, 10));
			obj.CoordSystem.SetRelativeTrafo(x, 0, 0, 0);
			return obj;
		}

		[Test]
		public void BoxesOverlapWithTheirMargins()
		{
			BoundingBox a = new BoundingBox("a", 10, 10, 10);
			BoundingBox b = new BoundingBox("b", 10, 10, 10);
			b.CoordSystem.SetRelativeTrafo(11, 0, 0, 0);
			// Placed 11 apart, the 10-unit boxes leave a gap of 1. Margins of 0.4 + 0.4 = 0.8 do
			// not bridge it and 0.4 + 0.7 = 1.1 do, so the two margins are expected to add.
			Assert.IsFalse(BoundingBox.CheckBoxCollision(a, b, 0.4, 0.4));
			// A check that finds no contact leaves the flag false.
			Assert.IsFalse(a.Collision);
			Assert.IsTrue(BoundingBox.CheckBoxCollision(a, b, 0.4, 0.7));
			Assert.IsTrue(a.Collision && b.Collision);

			// turned by 45 degrees about z and y: the axis-aligned hulls overlap, the boxes do not
			BoundingBox c = new BoundingBox("c", 10, 10, 10);
			HomoTrafo turned = new HomoTrafo();
			turned.Rot.SetRPY(Math.PI / 4, Math.PI / 4, 0);
			turned.Trans.SetXYZ(12, 12, 0);
			c.CoordSystem.RelativeTrafo = turned;
			// Moving the turned cube from (12, 12) to (10, 10) brings it into contact with a.
			Assert.IsFalse(BoundingBox.CheckBoxCollision(a, c, 0, 0));
			turned.Trans.SetXYZ(10, 10, 0);
			c.CoordSystem.RelativeTrafo = turned;
			Assert.IsTrue(BoundingBox.CheckBoxCollision(a, c, 0, 0));
		}

		[Test]
		public void ObjectsCollideThroughTheirBoxesAndClear()
		{
			CollisionObject left = Cube("left", 0);
			CollisionObject right = Cube("right", 20);
			Assert.AreSame(left, left.BoundingBoxes[0].CollisionObject);
			// At x 0 and x 20 the cubes are 10 apart.
			Assert.IsFalse(CollisionObject.CheckObjectCollision(left, right, 0, 0));

			// the box frame hangs under the object's frame and moves with it
			right.CoordSystem.RelativeTransX = 9;
			// At x 9 the cubes overlap by 1, and the flag is set on both objects and on the box.
			Assert.IsTrue(CollisionObject.CheckObjectCollision(left, right, 0, 0));
			Assert.IsTrue(left.Collision && right.Collision && right.BoundingBoxes[0].Collision);
			right.CheckCollision = false;
			// With CheckCollision off on one object the pair is not tested, although the cubes
			// still overlap.
			Assert.IsFalse(CollisionObject.CheckObjectCollision(left, right, 0, 0));

			left.ClearCollision();
			Assert.IsFalse(left.Collision || left.BoundingBoxes[0].Collision);
			BoundingBox box = left.BoundingBoxes[0];
			// Removing a box detaches its frame from the object's frame and clears its back
			// reference.
			left.RemoveBox(box);
			Assert.IsNull(box.CoordSystem.Parent);
			Assert.IsNull(box.CollisionObject);
		}

		[Test]
		public void AnObjectLeftByItsParentNoLongerFollowsIt()
		{
			CollisionObject parent = Cube("parent", 0);
			CollisionObject child = new CollisionObject(parent, "child");
			// Setting Parent to null detaches the child's frame, so moving the parent to x 30
			// leaves the child at absolute x 0.
			child.Parent = null;
			parent.CoordSystem.RelativeTransX = 30;
			Assert.IsNull(child.CoordSystem.Parent);
			Assert.AreEqual(0, child.CoordSystem.AbsoluteTransX);
		}

		[Test]
		public void GroupsCollideAndClear()
		{
			CollisionGroup g0 = new CollisionGroup("g0");
			CollisionGroup g1 = new CollisionGroup("g1");
			g0.AddObject(Cube("a", 0));
			g1.AddObject(Cube("b", 50));
			g1.AddObject(Cube("c", 8));
			// Cube a at 0 overlaps c at 8 by 2 but does not reach b at 50. Both groups are
			// flagged, yet only the objects that touch are.
			Assert.IsTrue(CollisionGroup.CheckGroupCollision(g0, g1, 0, 0));
			Assert.IsTrue(g0.Collision && g1.Collision);
			Assert.IsFalse(g1.CollisionObjects[0].Collision);
			Assert.IsTrue(g1.CollisionObjects[1].Collision);

			g1.ClearCollision();
			Assert.IsFalse(g1.Collision || g1.CollisionObjects[1].Collision);
			g1.CollisionObjects[1].CoordSystem.RelativeTransX = 20;
			Assert.IsFalse(CollisionGroup.CheckGroupCollision(g0, g1, 0, 0));
			// Moved to x 20, c is 10 away from a, and a margin of 11 closes that gap because 0 +
			// 11 > 10.
			Assert.IsTrue(CollisionGroup.CheckGroupCollision(g0, g1, 0, 11));
		}

		[Test]
		public void GroupAndJointRenderThroughTheirRenderers()
		{
			CollisionGroup group = new CollisionGroup("cell");
			group.AddObject(Cube("part", 0));
			// Rendered text lists members as Name (Type) = value, including the objects held by
			// the group.
			string text = new Render("group", group).ToString();
			StringAssert.Contains("Name (String) = \"cell\"", text);
			StringAssert.Contains("CollisionObject (CollisionObject)", text);

			LinearJoint joint = new LinearJoint(null, "lift", 0, 0, 0, 0);
			StringAssert.Contains("Name (String) = \"lift\"", new Render("joint", joint).ToString());
		}
	}
}
