/*
 * Holds a list of collision objects that are checked, drawn and flagged together. Adding or
 * removing an object sets its back-reference to the group, and the list is locked during add,
 * remove and model building. CheckGroupCollision tests every object of one group against every
 * object of the other and, on any hit, sets Collision on both groups; only ClearCollision resets
 * it. Display switches are passed on to each object.
 */
using System.Collections.Generic;
using DRAVOLIO.XTrace.Rendering;
using log4net;
using System.Windows.Media.Media3D;
using System;
namespace Welrelia.Core.Common.Model3D {
	public class CollisionGroup : IDisposable
	{
		#region Members
		protected internal List<CollisionObject> mCollisionObjects;
		#endregion

		#region CTors
		static CollisionGroup(){
			// Registers CollisionGroupRenderer for this type with the RenderManager singleton
			// before the class is first used.
			RenderManager.GetInstance().AddRenderer( typeof(CollisionGroup), typeof(CollisionGroupRenderer) );
		}

		public CollisionGroup(string name){
			mCollisionObjects = new List<CollisionObject>();
			Name = name;
			// A new group is checked and drawn, and starts without a collision.
			Collision = false;
			CheckCollision = true;
			Draw = true;
		}
		#endregion

		#region Properties
		public bool CheckCollision {get; set;}
		/// <summary>
		/// Only CheckGroupCollision sets this to true, and only ClearCollision sets it back to
		/// false.
		/// </summary>
		public bool Collision {get; private set;}
		public string Name {get; set;}
		public List<CollisionObject> CollisionObjects { get { return mCollisionObjects; } }
		public bool Draw {get; set;}
		public CollisionScene CollisionScene { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Only objects whose Draw is set are added, so an empty or fully hidden group yields an
		/// empty Model3DGroup.
		/// </summary>
		public Model3DGroup GetModel3DGroup(){
			lock(mCollisionObjects){
				Model3DGroup modelGroup = new Model3DGroup();
				foreach(CollisionObject co in mCollisionObjects)
					if(co.Draw)
						modelGroup.Children.Add( co.GetModel3DGroup() );
				return modelGroup;
			}
		}
		#endregion

		#region IDisposable
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removes the group from the scene it is assigned to, if any.
				if(CollisionScene!=null)
					CollisionScene.RemoveGroup(this);
			}
		}

		public virtual void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~CollisionGroup()
		{
		  Dispose(false);
		}
		#endregion

		#region Operations
		public void AddObject(CollisionObject obj){
			// The back-reference is set before the object appears in the list.
			obj.CollisionGroup = this;
			lock(mCollisionObjects){
				mCollisionObjects.Add(obj);
			}			
		}

		public void RemoveObject(CollisionObject obj){
			obj.CollisionGroup = null;
			lock(mCollisionObjects){
				mCollisionObjects.Remove(obj);
			}			
		}

		public void ClearCollision(){
			Collision = false;			
			foreach(CollisionObject co in CollisionObjects)
				co.ClearCollision();
		}

		public void SetDrawBoxes(bool draw){
			foreach(CollisionObject co in CollisionObjects)
				co.SetDrawBoxes(draw);
		}

		public void ToggleDrawBoxes(){
			foreach(CollisionObject co in CollisionObjects)
				co.ToggleDrawBoxes();
		}

		public void SetDrawObjectCoords(bool draw){
			foreach(CollisionObject co in CollisionObjects)
				co.CoordSystem.Draw = draw;
		}

		public void ToggleDrawObjectCoords(){
			foreach(CollisionObject co in CollisionObjects)
				co.CoordSystem.Draw = !co.CoordSystem.Draw;
		}

		public void SetDrawBoxCoords(bool draw){
			foreach(CollisionObject co in CollisionObjects)
				co.SetDrawBoxCoords(draw);
		}

		public void ToggleDrawBoxCoords(){
			foreach(CollisionObject co in CollisionObjects)
				co.ToggleDrawBoxCoords();
		}

		#endregion

		#region Static
		/// <summary>
		/// Null groups and groups with CheckCollision off count as no collision and are not logged.
		/// The loop does not stop at the first hit, so CheckObjectCollision runs for every pair: 3
		/// objects against 4 give 12 calls. Both extend values go unchanged to each pair.
		/// </summary>
		public static bool CheckGroupCollision(CollisionGroup group0, CollisionGroup group1, double extend0, double extend1){
			if(group0==null) return false;
			if(group1==null) return false;
			if(group0.CheckCollision==false) return false;
			if(group1.CheckCollision==false) return false;
			ILog log = LogManager.GetLogger("PC.CollisionGroup.CheckGroupCollision");
			log.Debug( new Render(new Render[]{new Render("group0", group0), new Render("group1", group1)}).SetMessage("check collision for groups") );
			bool bcoll = false;
			List<CollisionObject> objs0, objs1;
			lock(group0.mCollisionObjects){
				objs0 = new List<CollisionObject>(group0.mCollisionObjects);
			}
			lock(group1.mCollisionObjects){
				objs1 = new List<CollisionObject>(group1.mCollisionObjects);
			}
			foreach(CollisionObject co0 in objs0){
				foreach(CollisionObject co1 in objs1){
					if( CollisionObject.CheckObjectCollision( co0, co1, extend0, extend1 ) )
						bcoll = true;
				}
			}	
			if(!bcoll)
				return false;
			// The flags are only set here and never cleared, so they stay true across later checks
			// until ClearCollision.
			group0.Collision = true;
			group1.Collision = true;
			log.Debug( new Render(new Render[]{new Render("group0", group0), new Render("group1", group1)}).SetMessage("collision of groups") );
			return true;
		}
		#endregion

		#region toString
		public override string ToString()
		{
			return string.Format("CollisionGroup {0}", Name);
		}

		#endregion

	}
}
