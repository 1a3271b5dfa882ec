/*
 * Keeps a named list of collision groups, tests them pairwise or one against the rest, and records
 * any hit in a scene-wide flag that stays set until ClearCollision resets it and the groups. The
 * same list feeds the WPF model: groups whose Draw is set, the scene's coordinate frame and a
 * directional light are gathered into one Model3DGroup. Separate methods build the camera and
 * lights from CameraTrafo and LightTrafo. Camera and light are steered by composing rotations and
 * translations onto those two properties. Drawing, adding, removing and the display switches lock
 * the list itself while they walk or change it.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Media3D;

using log4net;

#endregion // using
namespace Welrelia.Core.Common.Model3D
{
  public class CollisionScene : IDisposable
  {
    #region fields
    /// <summary>
    /// Window that shows this scene, kept in step through the Window setter.
    /// </summary>
    private Window3D mWindow;
    /// <summary>
    /// Shared with callers through CollisionGroups and also used as the lock object by the methods
    /// that walk or change it.
    /// </summary>
    private List<CollisionGroup> mCollisionGroups;
    #endregion // fields
    #region static constructor
    /// <summary>
    /// Registers CollisionSceneRenderer as the renderer for this type with the RenderManager once,
    /// before the first scene is used.
    /// </summary>
    static CollisionScene()
    {
      DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(
        typeof(CollisionScene), typeof(CollisionSceneRenderer));
    }
    #endregion // constructor
    #region constructor
    public CollisionScene(string name)
    {
      CoordSystem = new CoordSystem(null, name);
      CameraTrafo = new HomoTrafo();

      // Start view: tilt about the camera's own X axis, turn about Z, then move 2500 units.
      // Rotations are multiplied in front of CameraTrafo and the translation behind it, so
      // reordering these calls gives a different pose.
      RotXCamera(45.0);
      RotZCamera(-45.0);
      TransCamera(0.0, 0.0, 2500.0);

      // The light gets the same two rotations but no translation, since a directional light needs
      // only a direction.
      LightTrafo = new RotTrafo();

      RotXLight(45.0);
      RotZLight(-45.0);

      mCollisionGroups = new List<CollisionGroup>();
      CoordSystem.Draw = true;
    }
    #endregion // constructor
    #region properties
    public CoordSystem CoordSystem { get; private set; }

    public HomoTrafo CameraTrafo { get; private set; }

    public RotTrafo LightTrafo { get; private set; }

    /// <summary>
    /// Set true by either CheckCollision overload when any pair hits; those methods never set it
    /// false, so only ClearCollision resets it.
    /// </summary>
    public bool Collision { get; private set; }

    public string Name
    {
      get { return CoordSystem.Name; }
    }

    /// <summary>
    /// Returns the live list, not a copy; adding or removing through it skips the lock and the
    /// group's CollisionScene back-reference that AddGroup and RemoveGroup maintain.
    /// </summary>
    public List<CollisionGroup> CollisionGroups
    {
      get { return mCollisionGroups; }
    }

    public bool Draw { get; set; }

    public Window3D Window
    {
      get { return mWindow; }
      // Assigning a window also points its Scene back at this scene, so the window can read the
      // model to draw.
      set
      {
        mWindow = value;
        if (mWindow != null)
        {
          mWindow.Scene = this;
        }
      }
    }
    #endregion // properties
    #region methods
    public ModelVisual3D GetModelVisual3D()
    {
      ModelVisual3D visual = new ModelVisual3D();

      visual.Content = GetModel3DGroup();

      return visual;
    }

    public Model3DGroup GetModel3DGroup()
    {
      Model3DGroup group = new Model3DGroup();

      // Only groups with Draw set are added, and the coordinate frame follows its own Draw flag.
      // The directional light is always added, so the model is lit wherever it is shown; the
      // ambient light is not part of this group.
      lock (mCollisionGroups)
      {
        foreach (CollisionGroup grp in mCollisionGroups)
        {
          if (grp.Draw)
          {
            group.Children.Add(grp.GetModel3DGroup());
          }
        }
        if (CoordSystem.Draw)
        {
          group.Children.Add(CoordSystem.GetModel3DGroup());
        }
        group.Children.Add(GetDirectionalLight());
      }
      return group;
    }

    public PerspectiveCamera GetPerspectiveCamera()
    {
      PerspectiveCamera camera = new PerspectiveCamera();
      // camera looks in the opposite direction than the view direction
      // to get the right image
      Point3D position = new Point3D(CameraTrafo.Trans.X, CameraTrafo.Trans.Y,
        CameraTrafo.Trans.Z);
      // The camera looks along the negative Z axis of CameraTrafo, with its Y axis as up.
      Vector3D lookDirection = new Vector3D(-CameraTrafo.Rot.ZAxis.X,
        -CameraTrafo.Rot.ZAxis.Y, -CameraTrafo.Rot.ZAxis.Z);
      Vector3D updirection = new Vector3D(CameraTrafo.Rot.YAxis.X,
        CameraTrafo.Rot.YAxis.Y, CameraTrafo.Rot.YAxis.Z);

      camera.Position = position;
      camera.LookDirection = lookDirection;
      camera.UpDirection = updirection;
      camera.FieldOfView = 70.0;
      camera.NearPlaneDistance = 1.0;
      camera.FarPlaneDistance = 9000.0;

      return camera;
    }

    public AmbientLight GetAmbientLight()
    {
      AmbientLight amb = new AmbientLight();
      amb.Color = Colors.White;

      return amb;
    }

    public DirectionalLight GetDirectionalLight()
    {
      DirectionalLight dir = new DirectionalLight();
      // The light shines along the negative Z axis of LightTrafo, the same convention as the
      // camera.
      Vector3D direction = new Vector3D(-LightTrafo.ZAxis.X,
        -LightTrafo.ZAxis.Y, -LightTrafo.ZAxis.Z);
      dir.Direction = direction;
      dir.Color = Colors.White;

      return dir;
    }

    protected virtual void Dispose(bool disposing)
    {
      // Only explicit disposal clears the window's Scene; the finalizer path touches no other
      // managed object.
      if (disposing && this.Window != null)
      {
        this.Window.Scene = null;
      }
    }

    public virtual void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~CollisionScene()
    {
      Dispose(false);
    }

    public void AddGroup(CollisionGroup grp)
    {
      // The back-reference is set before the list is locked. Adding the same group twice puts it
      // in the list twice.
      grp.CollisionScene = this;
      lock (mCollisionGroups)
      {
        mCollisionGroups.Add(grp);
      }
    }

    public void RemoveGroup(CollisionGroup grp)
    {
      // Clears the back-reference even when the group is not in the list; List.Remove then just
      // returns false.
      grp.CollisionScene = null;
      lock (mCollisionGroups)
      {
        mCollisionGroups.Remove(grp);
      }
    }

    public void ClearCollision()
    {
      // Resets the scene flag first, then each group's own collision state.
      Collision = false;
      lock (mCollisionGroups)
      {
        foreach (CollisionGroup grp in mCollisionGroups)
        {
          grp.ClearCollision();
        }
      }
    }

    public void SetDrawBoxes(bool draw)
    {
      lock (mCollisionGroups)
      {
        foreach (CollisionGroup grp in mCollisionGroups)
        {
          grp.SetDrawBoxes(draw);
        }
      }
    }

    /// <summary>
    /// Each group flips its own state, so groups that differ before a toggle still differ after it;
    /// SetDrawBoxes brings them into line.
    /// </summary>
    public void ToggleDrawBoxes()
    {
      lock (mCollisionGroups)
      {
        foreach (CollisionGroup grp in mCollisionGroups)
        {
          grp.ToggleDrawBoxes();
        }
      }
    }

    public void SetDrawObjectCoords(bool draw)
    {
      lock (mCollisionGroups)
      {
        foreach (CollisionGroup grp in mCollisionGroups)
        {
          grp.SetDrawObjectCoords(draw);
        }
      }
    }

    public void ToggleDrawObjectCoords()
    {
      lock (mCollisionGroups)
      {
        foreach (CollisionGroup grp in mCollisionGroups)
        {
          grp.ToggleDrawObjectCoords();
        }
      }
    }

    public void SetDrawBoxCoords(bool draw)
    {
      lock (mCollisionGroups)
      {
        foreach (CollisionGroup grp in mCollisionGroups)
        {
          grp.SetDrawBoxCoords(draw);
        }
      }
    }

    public void ToggleDrawBoxCoords()
    {
      lock (mCollisionGroups)
      {
        foreach (CollisionGroup grp in mCollisionGroups)
        {
          grp.ToggleDrawBoxCoords();
        }
      }
    }

    public bool CheckCollision(double extend)
    {
      ILog logger = LogManager.GetLogger("PC.CollisionScene.CheckCollision");
      logger.Debug("check collision in scene");

      // Starting the inner index at firstIndex + 1 tests each unordered pair once: 4 groups give 6
      // checks (0-1, 0-2, 0-3, 1-2, 1-3, 2-3). The loop does not stop at the first hit, so every
      // pair is checked, and the same extend is passed for both groups.
      lock (mCollisionGroups)
      {
        for (int firstIndex = 0; firstIndex < CollisionGroups.Count; firstIndex++)
        {
          for (int secondIndex = firstIndex + 1; 
            secondIndex < CollisionGroups.Count; secondIndex++)
          {
            if (CollisionGroup.CheckGroupCollision(CollisionGroups[firstIndex], 
              CollisionGroups[secondIndex], extend, extend))
            {
              Collision = true;
            }
          }
        }
      }

      if (Collision)
      {
        logger.Debug("collision in scene");
      }
      return Collision;
    }

    public bool CheckCollision(CollisionGroup group, double extend)
    {
      ILog logger = LogManager.GetLogger("PC.CollisionScene.CheckCollision");
      logger.Debug("check collision in scene");

      lock (mCollisionGroups)
      {
        for (int index = 0; index < CollisionGroups.Count; index++)
        {
          // Skips the given group by reference so it is not tested against itself. The group need
          // not be in the scene; if it is not, it is tested against every group.
          if (group != CollisionGroups[index] && 
            CollisionGroup.CheckGroupCollision(group, CollisionGroups[index],
            extend, extend))
          {
            Collision = true;
          }
        }
      }

      if (Collision)
      {
        logger.Debug("collision in scene");
      }
      return Collision;
    }

    public void TransCamera(double transX, double transY, double transZ)
    {
      HomoTrafo trafo = new HomoTrafo();
      trafo.Trans.SetXYZ(transX, transY, transZ);
      // The translation is multiplied after the current camera transform, while the rotations
      // below are multiplied before it.
      CameraTrafo = CameraTrafo * trafo;
    }

    public void RotZCamera(double deg)
    {
      HomoTrafo trafo = new HomoTrafo();
      trafo.Rot.SetRotZ(GMathe.Deg2Rad(deg));
      CameraTrafo = trafo * CameraTrafo; ;
    }

    public void RotXCamera(double deg)
    {
      HomoTrafo trafo = new HomoTrafo();
      // Rotates about the camera's current X axis, so this axis follows earlier rotations;
      // RotZCamera uses SetRotZ and takes no axis from the camera.
      trafo.Rot.SetRotK(CameraTrafo.Rot.XAxis, GMathe.Deg2Rad(deg));
      CameraTrafo = trafo * CameraTrafo;
    }

    public void RotZLight(double deg)
    {
      RotTrafo trafo = new RotTrafo();
      trafo.SetRotZ(GMathe.Deg2Rad(deg));
      LightTrafo = trafo * LightTrafo;
    }

    public void RotXLight(double deg)
    {
      RotTrafo trafo = new RotTrafo();
      // Same scheme as RotXCamera, on the light's own current X axis.
      trafo.SetRotK(LightTrafo.XAxis, GMathe.Deg2Rad(deg));
      LightTrafo = trafo * LightTrafo;
    }

    public void DrawScene()
    {
      if (Window != null)
      {
        // Invoke waits until the window has rebuilt its scene on the UI thread. Only then is
        // drawing queued with BeginInvoke, which returns without waiting.
        Window.Dispatcher.Invoke((Action)Window.UpdateScene);
      }

      if (Window != null)
      {
        Window.Dispatcher.BeginInvoke((Action)Window.DrawScene);
      }
    }
    public override string ToString()
    {
      // Shows the name and absolute transform of the scene's coordinate frame.
      return string.Format("CollisionScene {0}: Absolute {1}", CoordSystem.Name,
        CoordSystem.AbsoluteTrafo);
    }
    #endregion // methods
  }
}
