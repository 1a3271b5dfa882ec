/*
 * Keeps a coordinate frame as a transform relative to an optional parent plus a cached absolute
 * transform, and builds a WPF model of its axes as three coloured bars. Every change to a relative
 * or absolute value ends in CalcCoordSystem. It recomputes the absolute transform as parent
 * absolute times relative and then raises CoordSystemChangedEvent. Each frame subscribes
 * CalcCoordSystem to its parent's event, so one change cascades down the whole tree of frames.
 * Absolute values that are set are turned into relative ones through the inverse of the parent's
 * absolute transform. Equality and hashing follow the absolute transform.
 */
using System;
using System.Windows;
using System.Windows.Media.Media3D;
using DRAVOLIO.XTrace.Rendering;
namespace Welrelia.Core.Common.Model3D {
	public class CoordSystem : IDisposable
	{
		#region Types
		/// <summary>
		/// Carries no data, so listeners read the new state from the frame itself.
		/// </summary>
		public delegate void CoordSystemChangedEventHandler();
		#endregion

		#region Member
		private CoordSystem mParent;
		private HomoTrafo mRelativeTrafo;
		/// <summary>
		/// Cache that CalcCoordSystem rebuilds from mParent and mRelativeTrafo; rendering, equality
		/// and child frames all read this value.
		/// </summary>
		private HomoTrafo mAbsoluteTrafo;
		public event CoordSystemChangedEventHandler CoordSystemChangedEvent;
		#endregion

		#region Operators
		/// <summary>
		/// Two nulls are equal and one null is not. Otherwise frames are equal when their absolute
		/// transforms compare equal with HomoTrafo's ==, even if they are distinct objects with
		/// different parents.
		/// </summary>
		public static bool operator ==(CoordSystem lhs, CoordSystem rhs){
			if(lhs is null) return rhs is null ? true : false;
			if(rhs is null) return false;
			return (lhs.AbsoluteTrafo==rhs.AbsoluteTrafo);
		}

		public static bool operator !=(CoordSystem lhs, CoordSystem rhs){
			return !(lhs==rhs);
		}
		#endregion

		#region CTors
		static CoordSystem(){
			// Registers CoordSystemRenderer for this type with the RenderManager singleton, once,
			// before the class is first used.
			RenderManager.GetInstance().AddRenderer( typeof(CoordSystem), typeof(CoordSystemRenderer) );
		}

		public CoordSystem(CoordSystem parent, string name) {
			Name = name;

			// The transforms must exist before Parent is assigned, because the Parent setter calls
			// CalcCoordSystem, which reads mRelativeTrafo.
			mRelativeTrafo = new HomoTrafo();
			mAbsoluteTrafo = new HomoTrafo();
			Parent = parent;

			// A new frame starts hidden, with axis bars 100 long and 10 thick.
			Draw = false;
			Length = 100;
			Thickness = 10;
		}
		#endregion

		#region Properties
		public string Name { get; set; }

		public CoordSystem Parent{
			get { return mParent; }
			set {
				// ReferenceEquals is needed because == compares absolute transforms. A different
				// parent at the same pose would otherwise be ignored, and the event subscription
				// would not move.
				if(!ReferenceEquals(mParent, value)){
					// Unsubscribing from the old parent stops it from recomputing a frame that has
					// been detached; Dispose relies on this by assigning null.
					if(mParent!=null)
						mParent.CoordSystemChangedEvent -= new CoordSystemChangedEventHandler(CalcCoordSystem);
					mParent = value;
					if(mParent!=null)
						mParent.CoordSystemChangedEvent += new CoordSystemChangedEventHandler(CalcCoordSystem);

					// Recomputes against the new parent, or takes the relative transform as
					// absolute when the parent is null.
					CalcCoordSystem();
				}
			}	
		}

		public HomoTrafo RelativeTrafo{
			get { return mRelativeTrafo; }
			set {
				// A null transform is ignored and leaves the frame unchanged.
				if(value==null)
					return;

				mRelativeTrafo = value;
				CalcCoordSystem();
			}	
		}

		public HomoTrafo AbsoluteTrafo{
			get { return mAbsoluteTrafo; }
			set {
				if(value==null)
					return;

				// Stores value as relative = inverse(parent absolute) * value, so CalcCoordSystem
				// yields parent absolute * relative = value again, and the frame keeps following
				// its parent.
				if(Parent!=null)
					mRelativeTrafo = Parent.AbsoluteTrafo.GetInverse() * value;
				else
					mRelativeTrafo = new HomoTrafo() * value;

				CalcCoordSystem();
			}	
		}

		public bool Draw { get; set; }
		public double Length {get; set;}
		public double Thickness {get; set;}

		public double AbsoluteTransX{
			get { return mAbsoluteTrafo.Trans.X; }
			// Edits the cached absolute transform in place, then sends it back through the
			// AbsoluteTrafo setter so it is stored relative to the parent and propagated. An edit
			// to the cache alone would be overwritten by the next CalcCoordSystem.
			set { mAbsoluteTrafo.Trans.X=value; AbsoluteTrafo=mAbsoluteTrafo; }	
		}
		public double AbsoluteTransY{
			get { return mAbsoluteTrafo.Trans.Y; }
			set { mAbsoluteTrafo.Trans.Y=value; AbsoluteTrafo=mAbsoluteTrafo; }	
		}
		public double AbsoluteTransZ{
			get { return mAbsoluteTrafo.Trans.Z; }
			set { mAbsoluteTrafo.Trans.Z=value; AbsoluteTrafo=mAbsoluteTrafo; }	
		}
		public double AbsoluteRotZ{
			// The getter converts GetRotK's Z value with Rad2Deg and the setter converts back with
			// Deg2Rad, so the property works in degrees.
			get { return GMathe.Rad2Deg(mAbsoluteTrafo.Rot.GetRotK().Z); }
			set { mAbsoluteTrafo.Rot.SetRotZ(GMathe.Deg2Rad(value)); AbsoluteTrafo=mAbsoluteTrafo; }	
		}
		public double RelativeTransX{
			get { return mRelativeTrafo.Trans.X; }
			// Relative setters edit mRelativeTrafo in place and recompute, so the absolute pose
			// and all child frames move with them.
			set { mRelativeTrafo.Trans.X=value; CalcCoordSystem(); }	
		}
		public double RelativeTransY{
			get { return mRelativeTrafo.Trans.Y; }
			set { mRelativeTrafo.Trans.Y=value; CalcCoordSystem(); }	
		}
		public double RelativeTransZ{
			get { return mRelativeTrafo.Trans.Z; }
			set { mRelativeTrafo.Trans.Z=value; CalcCoordSystem(); }	
		}
		public double RelativeRotZ{
			get { return GMathe.Rad2Deg(mRelativeTrafo.Rot.GetRotK().Z); }
			set { mRelativeTrafo.Rot.SetRotZ(GMathe.Deg2Rad(value)); CalcCoordSystem(); }	
		}
		#endregion

		#region Methods
		/// <summary>
		/// Builds three square bars, each from six quads: red along AxisArray[0], green along
		/// AxisArray[1] and blue along AxisArray[2]. Each bar reaches Length from the origin along
		/// its axis, reaches h back past the origin and is h wide to each side. With the defaults
		/// Length 100 and Thickness 10, h is 5 and the x bar spans -5..100 along x and -5..5
		/// across, so it is 105 long. All three bars share the corner start - hx - hy - hz.
		/// </summary>
		public Model3DGroup GetModel3DGroup(){
			Model3DGroup modelGroup = new Model3DGroup();

			double h = Thickness / 2;

			var rx = Length * AbsoluteTrafo.Rot.AxisArray[0];
			var ry = Length * AbsoluteTrafo.Rot.AxisArray[1];
			var rz = Length * AbsoluteTrafo.Rot.AxisArray[2];
			var hx = h * AbsoluteTrafo.Rot.AxisArray[0];
			var hy = h * AbsoluteTrafo.Rot.AxisArray[1];
			var hz = h * AbsoluteTrafo.Rot.AxisArray[2];

			Point start = AbsoluteTrafo.Trans;
			Point tmp;

			// x coord 
			tmp = start + rx + hy + hz;
			// Corners 0 to 3 lie on the +hz side and 4 to 7 on the -hz side; corners 0, 3, 7 and 4
			// form the cap at the tip.
			Point3D p0x = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx + hy + hz;
			Point3D p1x = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx - hy + hz;
			Point3D p2x = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + rx - hy + hz;
			Point3D p3x = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + rx + hy - hz;
			Point3D p4x = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx + hy - hz;
			Point3D p5x = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx - hy - hz;
			Point3D p6x = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + rx - hy - hz;
			Point3D p7x = new Point3D(tmp[0], tmp[1], tmp[2]);
			// Normals come from the rotation columns: column 2 (vx) for the ±hz faces, column 0
			// for the faces along rx/hx, column 1 for the ±hy faces. All three bars use this same
			// pattern.
			Vector3D vx = new Vector3D(AbsoluteTrafo.Rot[0, 2], AbsoluteTrafo.Rot[1, 2], AbsoluteTrafo.Rot[2, 2]);
			Vector3D px = new Vector3D(-AbsoluteTrafo.Rot[0, 2], -AbsoluteTrafo.Rot[1, 2], -AbsoluteTrafo.Rot[2, 2]);
			Vector3D yx = new Vector3D(AbsoluteTrafo.Rot[0, 0], AbsoluteTrafo.Rot[1, 0], AbsoluteTrafo.Rot[2, 0]);
			Vector3D myx = new Vector3D(-AbsoluteTrafo.Rot[0, 0], -AbsoluteTrafo.Rot[1, 0], -AbsoluteTrafo.Rot[2, 0]);
			Vector3D zx = new Vector3D(AbsoluteTrafo.Rot[0, 1], AbsoluteTrafo.Rot[1, 1], AbsoluteTrafo.Rot[2, 1]);
			Vector3D mzx = new Vector3D(-AbsoluteTrafo.Rot[0, 1], -AbsoluteTrafo.Rot[1, 1], -AbsoluteTrafo.Rot[2, 1]);
			// Corners are passed in order around each quad, and that order decides which side of
			// the face is the front.
			MeshGeometry3D g0 = GetMeshGeometry3D(p0x, p1x, p2x, p3x, vx);
			MeshGeometry3D g1 = GetMeshGeometry3D(p4x, p7x, p6x, p5x, px);
			MeshGeometry3D g2 = GetMeshGeometry3D(p0x, p3x, p7x, p4x, yx);
			MeshGeometry3D g3 = GetMeshGeometry3D(p1x, p5x, p6x, p2x, myx);
			MeshGeometry3D g4 = GetMeshGeometry3D(p0x, p4x, p5x, p1x, zx);
			MeshGeometry3D g5 = GetMeshGeometry3D(p3x, p2x, p6x, p7x, mzx);
			Material mx = new DiffuseMaterial(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red));
			GeometryModel3D gmx0 = new GeometryModel3D(g0, mx);
			GeometryModel3D gmx1 = new GeometryModel3D(g1, mx);
			GeometryModel3D gmx2 = new GeometryModel3D(g2, mx);
			GeometryModel3D gmx3 = new GeometryModel3D(g3, mx);
			GeometryModel3D gmx4 = new GeometryModel3D(g4, mx);
			GeometryModel3D gmx5 = new GeometryModel3D(g5, mx);
			modelGroup.Children.Add(gmx0);
			modelGroup.Children.Add(gmx1);
			modelGroup.Children.Add(gmx2);
			modelGroup.Children.Add(gmx3);
			modelGroup.Children.Add(gmx4);
			modelGroup.Children.Add(gmx5);
	
			// y coord 
			tmp = start + hx + ry + hz;
			// Same layout as the x bar, but this bar runs from -hy to +ry and is ±hx wide, so face
			// 4 becomes the tip cap.
			Point3D p0y = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx + ry + hz;
			Point3D p1y = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx - hy + hz;
			Point3D p2y = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + hx - hy + hz;
			Point3D p3y = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + hx + ry - hz;
			Point3D p4y = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx + ry - hz;
			Point3D p5y = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx - hy - hz;
			Point3D p6y = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + hx - hy - hz;
			Point3D p7y = new Point3D(tmp[0], tmp[1], tmp[2]);
			Vector3D vy = new Vector3D(AbsoluteTrafo.Rot[0, 2], AbsoluteTrafo.Rot[1, 2], AbsoluteTrafo.Rot[2, 2]);
			Vector3D py = new Vector3D(-AbsoluteTrafo.Rot[0, 2], -AbsoluteTrafo.Rot[1, 2], -AbsoluteTrafo.Rot[2, 2]);
			Vector3D yy = new Vector3D(AbsoluteTrafo.Rot[0, 0], AbsoluteTrafo.Rot[1, 0], AbsoluteTrafo.Rot[2, 0]);
			Vector3D myy = new Vector3D(-AbsoluteTrafo.Rot[0, 0], -AbsoluteTrafo.Rot[1, 0], -AbsoluteTrafo.Rot[2, 0]);
			Vector3D zy = new Vector3D(AbsoluteTrafo.Rot[0, 1], AbsoluteTrafo.Rot[1, 1], AbsoluteTrafo.Rot[2, 1]);
			Vector3D mzy = new Vector3D(-AbsoluteTrafo.Rot[0, 1], -AbsoluteTrafo.Rot[1, 1], -AbsoluteTrafo.Rot[2, 1]);
			MeshGeometry3D gy0 = GetMeshGeometry3D(p0y, p1y, p2y, p3y, vy);
			MeshGeometry3D gy1 = GetMeshGeometry3D(p4y, p7y, p6y, p5y, py);
			MeshGeometry3D gy2 = GetMeshGeometry3D(p0y, p3y, p7y, p4y, yy);
			MeshGeometry3D gy3 = GetMeshGeometry3D(p1y, p5y, p6y, p2y, myy);
			MeshGeometry3D gy4 = GetMeshGeometry3D(p0y, p4y, p5y, p1y, zy);
			MeshGeometry3D gy5 = GetMeshGeometry3D(p3y, p2y, p6y, p7y, mzy);
			Material my = new DiffuseMaterial(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Green));
			GeometryModel3D gmy0 = new GeometryModel3D(gy0, my);
			GeometryModel3D gmy1 = new GeometryModel3D(gy1, my);
			GeometryModel3D gmy2 = new GeometryModel3D(gy2, my);
			GeometryModel3D gmy3 = new GeometryModel3D(gy3, my);
			GeometryModel3D gmy4 = new GeometryModel3D(gy4, my);
			GeometryModel3D gmy5 = new GeometryModel3D(gy5, my);
			modelGroup.Children.Add(gmy0);
			modelGroup.Children.Add(gmy1);
			modelGroup.Children.Add(gmy2);
			modelGroup.Children.Add(gmy3);
			modelGroup.Children.Add(gmy4);
			modelGroup.Children.Add(gmy5);
		
			// z coord 
			tmp = start + hx + hy + rz;
			// Here corners 0 to 3 sit at the tip +rz and 4 to 7 at -hz, so face 0 becomes the tip
			// cap.
			Point3D p0z = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx + hy + rz;
			Point3D p1z = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx - hy + rz;
			Point3D p2z = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + hx - hy + rz;
			Point3D p3z = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + hx + hy - hz;
			Point3D p4z = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx + hy - hz;
			Point3D p5z = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start - hx - hy - hz;
			Point3D p6z = new Point3D(tmp[0], tmp[1], tmp[2]);
			tmp = start + hx - hy - hz;
			Point3D p7z = new Point3D(tmp[0], tmp[1], tmp[2]);
			Vector3D vz = new Vector3D(AbsoluteTrafo.Rot[0, 2], AbsoluteTrafo.Rot[1, 2], AbsoluteTrafo.Rot[2, 2]);
			Vector3D pz = new Vector3D(-AbsoluteTrafo.Rot[0, 2], -AbsoluteTrafo.Rot[1, 2], -AbsoluteTrafo.Rot[2, 2]);
			Vector3D yz = new Vector3D(AbsoluteTrafo.Rot[0, 0], AbsoluteTrafo.Rot[1, 0], AbsoluteTrafo.Rot[2, 0]);
			Vector3D myz = new Vector3D(-AbsoluteTrafo.Rot[0, 0], -AbsoluteTrafo.Rot[1, 0], -AbsoluteTrafo.Rot[2, 0]);
			Vector3D zz = new Vector3D(AbsoluteTrafo.Rot[0, 1], AbsoluteTrafo.Rot[1, 1], AbsoluteTrafo.Rot[2, 1]);
			Vector3D mzz = new Vector3D(-AbsoluteTrafo.Rot[0, 1], -AbsoluteTrafo.Rot[1, 1], -AbsoluteTrafo.Rot[2, 1]);
			MeshGeometry3D gz0 = GetMeshGeometry3D(p0z, p1z, p2z, p3z, vz);
			MeshGeometry3D gz1 = GetMeshGeometry3D(p4z, p7z, p6z, p5z, pz);
			MeshGeometry3D gz2 = GetMeshGeometry3D(p0z, p3z, p7z, p4z, yz);
			MeshGeometry3D gz3 = GetMeshGeometry3D(p1z, p5z, p6z, p2z, myz);
			MeshGeometry3D gz4 = GetMeshGeometry3D(p0z, p4z, p5z, p1z, zz);
			MeshGeometry3D gz5 = GetMeshGeometry3D(p3z, p2z, p6z, p7z, mzz);
			Material mz = new DiffuseMaterial(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Blue));
			GeometryModel3D gmz0 = new GeometryModel3D(gz0, mz);
			GeometryModel3D gmz1 = new GeometryModel3D(gz1, mz);
			GeometryModel3D gmz2 = new GeometryModel3D(gz2, mz);
			GeometryModel3D gmz3 = new GeometryModel3D(gz3, mz);
			GeometryModel3D gmz4 = new GeometryModel3D(gz4, mz);
			GeometryModel3D gmz5 = new GeometryModel3D(gz5, mz);
			modelGroup.Children.Add(gmz0);
			modelGroup.Children.Add(gmz1);
			modelGroup.Children.Add(gmz2);
			modelGroup.Children.Add(gmz3);
			modelGroup.Children.Add(gmz4);
			modelGroup.Children.Add(gmz5);

			return modelGroup;
		}

		/// <summary>
		/// Splits quad p0-p1-p2-p3 along the p1–p3 diagonal into triangles (p0,p1,p3) and
		/// (p1,p2,p3). Each face gets its own six vertices, so its single normal keeps it
		/// flat-shaded instead of being blended with the neighbouring faces.
		/// </summary>
		private static MeshGeometry3D GetMeshGeometry3D(Point3D p0, Point3D p1, Point3D p2, Point3D p3, Vector3D normal){		
			return new MeshGeometry3D(){
				Positions = {p0, p1, p3, p1, p2, p3},
				TriangleIndices = {0, 1, 2, 3, 4, 5},
				Normals = {normal, normal, normal, normal, normal, normal}};
		}

		public override bool Equals(object obj)
		{
			// Matches operator ==: another CoordSystem with an equal absolute transform is equal,
			// while null or another type gives false.
			CoordSystem cs = obj as CoordSystem;
			if(cs==null) return false;
			return this.AbsoluteTrafo==cs.AbsoluteTrafo;
		}

		public override int GetHashCode()
		{
			// The hash follows the current absolute pose, so it changes whenever this frame or an
			// ancestor moves.
			return AbsoluteTrafo.GetHashCode();
		}

		/// <summary>
		/// Sets the absolute position and a Z rotation given in degrees, then routes the edited
		/// cache through the AbsoluteTrafo setter so it is stored relative to the parent.
		/// </summary>
		public void SetAbsoluteTrafo(double x, double y, double z, double alpha){
			mAbsoluteTrafo.Trans.X = x;
			mAbsoluteTrafo.Trans.Y = y;
			mAbsoluteTrafo.Trans.Z = z;
			mAbsoluteTrafo.Rot.SetRotZ( GMathe.Deg2Rad(alpha) );
			AbsoluteTrafo = mAbsoluteTrafo;
		}

		/// <summary>
		/// Edits the relative transform in place; CalcCoordSystem then updates the absolute pose
		/// and notifies the child frames.
		/// </summary>
		public void SetRelativeTrafo(double x, double y, double z, double alpha){
			mRelativeTrafo.Trans.X = x;
			mRelativeTrafo.Trans.Y = y;
			mRelativeTrafo.Trans.Z = z;
			mRelativeTrafo.Rot.SetRotZ( GMathe.Deg2Rad(alpha) );
			CalcCoordSystem();
		}
		#endregion

		#region IDisposable
		/// <summary>
		/// Disposing only detaches the frame from its parent, which removes this frame's handler
		/// from the parent's event; the finalizer path does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Parent = null;
			}
		}

		public virtual void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~CoordSystem()
		{
		  Dispose(false);
		}
		#endregion

		#region Operations
		/// <summary>
		/// The parent's absolute transform comes first, so the relative transform is expressed in
		/// the parent's frame. The lock covers only the recomputation, and the event is raised
		/// after it is released, so child frames recompute outside this frame's lock.
		/// </summary>
		public void CalcCoordSystem(){
			lock(this){
				if(Parent!=null)
					mAbsoluteTrafo = Parent.AbsoluteTrafo * mRelativeTrafo;
				else
					mAbsoluteTrafo = mRelativeTrafo;
			}

			if(CoordSystemChangedEvent!=null)
				CoordSystemChangedEvent();
		}
		#endregion

		#region toString
		public override string ToString()
		{
			return string.Format("CoordSystem {0}: Absolute {1}", Name, AbsoluteTrafo);
		}
		#endregion
	}
}
