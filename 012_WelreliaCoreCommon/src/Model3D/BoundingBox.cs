/*
 * A box of the collision model: its own frame (hung under its collision object's frame by
 * CollisionObject.AddBox) holds the box centre and axes, the box reaches half its size to each
 * side of that centre. CheckBoxCollision tests two oriented boxes for overlap with the separating
 * axis test, each box grown on every side by its margin, and sets Collision on both boxes on a
 * hit; CollisionObject.ClearCollision resets it. GetModel3DGroup builds the box (red after a hit)
 * and, if its frame's Draw is set, the frame's axes as a WPF model.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Welrelia.Core.Common.Model3D {
	public class BoundingBox
	{
		#region Members
		private double[] mHalfSize;
		#endregion

		#region CTors
		public BoundingBox(string name, double sizeX, double sizeY, double sizeZ){
			CoordSystem = new CoordSystem(null, name);
			mHalfSize = new double[] { sizeX / 2, sizeY / 2, sizeZ / 2 };
			Collision = false;
			Draw = true;
		}
		#endregion

		#region Properties
		public CoordSystem CoordSystem { get; private set; }
		public CollisionObject CollisionObject { get; set; }
		public bool Collision { get; set; }
		public bool Draw { get; set; }
		#endregion

		#region Methods
		public Model3DGroup GetModel3DGroup(){
			Model3DGroup modelGroup = new Model3DGroup();
			HomoTrafo trafo = CoordSystem.AbsoluteTrafo;
			Vector[] h = new Vector[3];
			for(int i = 0; i < 3; i++)
				h[i] = mHalfSize[i] * trafo.Rot.AxisArray[i];

			// corner k lies at centre + (+-h0) + (+-h1) + (+-h2), bit i of k set for +hi
			Point3D[] c = new Point3D[8];
			for(int k = 0; k < 8; k++){
				Point p = trafo.Trans + ((k & 1) != 0 ? h[0] : -1 * h[0]) + ((k & 2) != 0 ? h[1] : -1 * h[1]) + ((k & 4) != 0 ? h[2] : -1 * h[2]);
				c[k] = new Point3D(p[0], p[1], p[2]);
			}
			Material material = new DiffuseMaterial(new SolidColorBrush(Collision ? Colors.Red : Colors.LightGray));
			int[,] faces = { {1, 3, 7, 5}, {0, 4, 6, 2}, {2, 6, 7, 3}, {0, 1, 5, 4}, {4, 5, 7, 6}, {0, 2, 3, 1} };
			for(int f = 0; f < 6; f++){
				Vector n = (f % 2 == 0 ? 1 : -1) * trafo.Rot.AxisArray[f / 2];
				Vector3D normal = new Vector3D(n[0], n[1], n[2]);
				MeshGeometry3D mesh = new MeshGeometry3D(){
					Positions = {c[faces[f, 0]], c[faces[f, 1]], c[faces[f, 3]], c[faces[f, 1]], c[faces[f, 2]], c[faces[f, 3]]},
					TriangleIndices = {0, 1, 2, 3, 4, 5},
					Normals = {normal, normal, normal, normal, normal, normal}};
				modelGroup.Children.Add(new GeometryModel3D(mesh, material));
			}
			if(CoordSystem.Draw)
				modelGroup.Children.Add(CoordSystem.GetModel3DGroup());
			return modelGroup;
		}
		#endregion

		#region Static
		/// <summary>
		/// Separating axis test of two oriented boxes, box0 grown by extend0 and box1 by extend1 on
		/// every side: they overlap unless their projections on a face axis of either box or on a
		/// cross product of two edge axes are apart.
		/// </summary>
		public static bool CheckBoxCollision(BoundingBox box0, BoundingBox box1, double extend0, double extend1){
			HomoTrafo trafo0 = box0.CoordSystem.AbsoluteTrafo;
			HomoTrafo trafo1 = box1.CoordSystem.AbsoluteTrafo;
			Vector distance = trafo1.Trans - trafo0.Trans;

			Vector[] axes = new Vector[15];
			for(int i = 0; i < 3; i++){
				axes[i] = trafo0.Rot.AxisArray[i];
				axes[3 + i] = trafo1.Rot.AxisArray[i];
				for(int j = 0; j < 3; j++)
					axes[6 + 3 * i + j] = trafo0.Rot.AxisArray[i] ^ trafo1.Rot.AxisArray[j];
			}
			foreach(Vector axis in axes){
				// parallel edges give no axis; the face axes cover that case
				if(axis.GetNorm() < 1e-9)
					continue;
				double reach = 0;
				for(int i = 0; i < 3; i++){
					reach += (box0.mHalfSize[i] + extend0) * Math.Abs(trafo0.Rot.AxisArray[i] * axis);
					reach += (box1.mHalfSize[i] + extend1) * Math.Abs(trafo1.Rot.AxisArray[i] * axis);
				}
				if(Math.Abs(distance * axis) > reach)
					return false;
			}
			box0.Collision = true;
			box1.Collision = true;
			return true;
		}
		#endregion

		#region toString
		public override string ToString()
		{
			return string.Format("BoundingBox {0}: Absolute {1}", CoordSystem.Name, CoordSystem.AbsoluteTrafo);
		}
		#endregion
	}
}
