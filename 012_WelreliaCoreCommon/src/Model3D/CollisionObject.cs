/*
 * Wraps a named local coordinate frame and a list of bounding boxes whose frames are hung beneath
 * it, so the boxes move with the object and with any parent object. Boxes join and leave through
 * AddBox and RemoveBox, which also change their frame parent and back-reference. GetModel3DGroup
 * turns the boxes and frame marked for drawing into a fresh WPF model. CheckObjectCollision tests
 * every box of one object against every box of another and sets both objects' Collision flag on a
 * hit; that flag stays set until ClearCollision is called.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Windows.Media.Media3D;

namespace Welrelia.Core.Common.Model3D
{
    public class CollisionObject : IDisposable
    {
        #region MEMBERS
        /// <summary>
        /// Kept beside CoordSystem.Parent so the setter can skip work when the same parent is
        /// assigned again.
        /// </summary>
        private CollisionObject mParent;
        /// <summary>
        /// Also serves as the lock object for adding, removing and building the model, so those
        /// steps do not change or read the list at the same time.
        /// </summary>
        private List<BoundingBox> mBoundingBoxes;
        #endregion

        #region INITIALIZATION
        /// <summary>
        /// Runs once per process before the first use of the type, so CollisionObject has a
        /// renderer registered before any instance exists.
        /// </summary>
        static CollisionObject()
        {
            DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(CollisionObject), typeof(CollisionObjectRenderer));        
        }

        /// <summary>
        /// CoordSystem must be created before Parent is assigned, because the Parent setter writes
        /// to CoordSystem.Parent.
        /// </summary>
        public CollisionObject(CollisionObject parent, string name)
        {
            // Create new coordinate system
            CoordSystem = new CoordSystem(null, name);

            // Create empty list for bounding boxes
            mBoundingBoxes = new List<BoundingBox>();

            // Register parent
            Parent = parent;

            // Reset flags
            Collision = false;
            // New objects take part in collision tests and are drawn, but start with no collision
            // recorded.
            CheckCollision = true;
            Draw = true;
        }

        protected virtual void Dispose(bool disposing)
        {
            // The group is only touched on an explicit Dispose; the finalizer path passes false
            // and does nothing.
            if (disposing)
            {
                // Remove from collision group
                if (CollisionGroup != null)
                {
                    CollisionGroup.RemoveObject(this);
                }
            }
        }

        public virtual void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is skipped, since there is nothing left for it
            // to do.
            GC.SuppressFinalize(this);
        }

        ~CollisionObject()
        {
            Dispose(false);
        }
        #endregion

        #region Properties parent
        public CollisionObject Parent
        {
            get
            {
                return mParent;
            }
            set
            {
                // Assigning the current parent again is a no-op. A non-null parent places this
                // frame under that parent's frame.
                if (mParent != value)
                {
                    // Store parent
                    mParent = value;

                    // Register parent in coordinate system
                    if (mParent != null)
                    {
                        CoordSystem.Parent = mParent.CoordSystem;
                    }
                    else
                    {
                        CoordSystem.Parent = null;
                    }
                }
            }
        }
        #endregion

        #region Properties CoordSystem
        public CoordSystem CoordSystem { get; private set; }
        /// <summary>
        /// Sets the frame parent directly without updating Parent, so the two can name different
        /// objects.
        /// </summary>
        public CoordSystem CoordSystemParent
        {
            get
            {
                return CoordSystem.Parent;
            }
            set
            {
                CoordSystem.Parent = value;
            }
        }
        #endregion

        #region Properties Collision
        public bool CheckCollision { get; set; }
        /// <summary>
        /// Only ClearCollision and CheckObjectCollision change this flag, and CheckObjectCollision
        /// only ever sets it to true.
        /// </summary>
        public bool Collision { get; private set; }
        #endregion

        #region Properties Name
        public string Name
        {
            get
            {
                return CoordSystem.Name;
            }
            set
            {
                CoordSystem.Name = value;
            }
        }
        #endregion

        #region Parameter access bounding boxes
        /// <summary>
        /// Returns the stored list itself, not a copy.
        /// </summary>
        public List<BoundingBox> BoundingBoxes
        {
            get
            {
                return mBoundingBoxes;
            }
        }
        #endregion

        #region Parameter draw
        public bool Draw { get; set; }
        public CollisionGroup CollisionGroup { get; set; }
        #endregion

        #region Model3DGroup access

        /// <summary>
        /// Builds a new group on every call. With no boxes marked for drawing and the frame hidden,
        /// the group is empty.
        /// </summary>
        public Model3DGroup GetModel3DGroup()
        {
            lock (mBoundingBoxes)
            {
                // Create a new model
                Model3DGroup model = new Model3DGroup();

                // Add bounding boxes
                foreach (BoundingBox boundingBox in mBoundingBoxes)
                {
                    if (boundingBox.Draw == true)
                    {
                        model.Children.Add(boundingBox.GetModel3DGroup());
                    }
                }

                // Add coordinate systems
                if (this.CoordSystem.Draw == true)
                {
                    model.Children.Add(CoordSystem.GetModel3DGroup());
                }

                // Return model
                return model;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The box's frame is re-parented to this object's frame, so its position follows this
        /// object. There is no duplicate check: adding the same box twice stores it twice, so it is
        /// drawn and tested twice.
        /// </summary>
        public void AddBox(BoundingBox box)
        {
            // Add coordinate system
            box.CoordSystem.Parent = this.CoordSystem;
            box.CollisionObject = this;

            // Add to list of bounding boxes
            lock (mBoundingBoxes)
            {
                mBoundingBoxes.Add(box);
            }
        }

        /// <summary>
        /// List.Remove drops only the first matching entry. The box's parent and back-reference are
        /// cleared even when it was not in the list.
        /// </summary>
        public void RemoveBox(BoundingBox box)
        {
            // Remove coordinate system
            box.CoordSystem.Parent = null;
            box.CollisionObject = null;

            // Remove from list of bounding boxes
            lock (mBoundingBoxes)
            {
                mBoundingBoxes.Remove(box);
            }
        }

        /// <summary>
        /// Resets this object and every one of its boxes, ready for a new round of checks.
        /// </summary>
        public void ClearCollision()
        {
            // Update this collision flag
            Collision = false;

            // Set collision flag of boxes
            foreach (BoundingBox boundingBox in BoundingBoxes)
            {
                boundingBox.Collision = false;
            }
        }

        public void SetDrawBoxes(bool draw)
        {
            // Set flag to draw boxes state
            foreach (BoundingBox boundingBox in BoundingBoxes)
            {
                boundingBox.Draw = draw;
            }
        }

        /// <summary>
        /// Each box flips on its own, so mixed states stay mixed: boxes drawn, hidden become
        /// hidden, drawn. Use SetDrawBoxes to make them all the same.
        /// </summary>
        public void ToggleDrawBoxes()
        {
            // Toggle all boxes
            foreach (BoundingBox boundingBox in BoundingBoxes)
            {
                boundingBox.Draw = !boundingBox.Draw;
            }
        }

        public void SetDrawBoxCoords(bool draw)
        {
            // Set flag to draw boxes state
            foreach (BoundingBox boundingBox in BoundingBoxes)
            {
                boundingBox.CoordSystem.Draw = draw;
            }
        }

        /// <summary>
        /// Flips each box frame's own draw flag independently, in the same way ToggleDrawBoxes
        /// flips the boxes.
        /// </summary>
        public void ToggleDrawBoxCoords()
        {
            // Toggle all boxes
            foreach (BoundingBox boundingBox in BoundingBoxes)
            {
                boundingBox.CoordSystem.Draw = !boundingBox.CoordSystem.Draw;
            }
        }


        /// <summary>
        /// A null object, or one with CheckCollision off, gives false without touching any flags.
        /// extend0 and extend1 are passed unchanged to every box test.
        /// </summary>
        static public bool CheckObjectCollision(CollisionObject object0, CollisionObject object1, double extend0, double extend1)
        {
            if (object0 == null)
            {
                return false;
            }
            else if (object1 == null)
            {
                return false;
            }
            else if (object0.CheckCollision == false)
            {
                return false;
            }
            else if (object1.CheckCollision == false)
            {
                return false;
            }

            // Log debug message
            log4net.LogManager.GetLogger("PC.CollisionObject.CheckObjectCollision").Debug(new DRAVOLIO.XTrace.Rendering.Render(new DRAVOLIO.XTrace.Rendering.Render[] { new DRAVOLIO.XTrace.Rendering.Render("object0", object0), new DRAVOLIO.XTrace.Rendering.Render("object1", object1) }).SetMessage("check collision for objects"));

            // Check collision of object boxes
            bool collision = false;
            // There is no early exit. Every pair is tested even after the first hit, so 3 boxes
            // against 4 boxes always gives 12 CheckBoxCollision calls.
            foreach (BoundingBox boundingBox0 in object0.BoundingBoxes)
            {
                foreach (BoundingBox boundingBox1 in object1.BoundingBoxes)
                {
                    if (BoundingBox.CheckBoxCollision(boundingBox0, boundingBox1, extend0, extend1) == true)
                    {
                        // Remember that we collided
                        collision = true;
                    }
                }
            }

            // Check if we didn't collide
            if (collision == false)
            {
                // Return no collision
                return false;
            }

            // Store collison flags in objects
            object0.Collision = true;
            // Flags are only set here. A pass with no hit leaves flags from earlier hits in place.
            object1.Collision = true;

            // Log debug message
            log4net.LogManager.GetLogger("PC.CollisionObject.CheckObjectCollision").Debug(new DRAVOLIO.XTrace.Rendering.Render(new DRAVOLIO.XTrace.Rendering.Render[] { new DRAVOLIO.XTrace.Rendering.Render("object0", object0), new DRAVOLIO.XTrace.Rendering.Render("object1", object1) }).SetMessage("collision of objects"));

            // Return collision
            return true;
        }

        #endregion

        #region TEST
        public override string ToString()
        {
            // Shows the frame's name and its absolute transform rather than the local one.
            return String.Format("CollisionObject {0}: Absolute {1}", CoordSystem.Name, CoordSystem.AbsoluteTrafo);
        }
        #endregion
    }
}
