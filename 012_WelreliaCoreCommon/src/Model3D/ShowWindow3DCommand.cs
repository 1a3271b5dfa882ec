/*
 * Shows a collision scene in a Window3D, creating the window on first use and redrawing the scene
 * before each show. If the window fails to show, Execute discards it and shows a fresh window
 * once.
 */
using System.Windows;

namespace Welrelia.Core.Common.Model3D
{
	public class ShowWindow3DCommand : ICommand
	{
		public ShowWindow3DCommand( CollisionScene scene )
		{
			CollisionScene = scene;
		}

		public CollisionScene CollisionScene { get; private set; }

		#region ICommand Members

		public bool Execute()
		{
			// Returns false only when there is no scene; otherwise the result is true once Show
			// succeeds.
			if ( CollisionScene == null )
			{
				return false;
			}

			if ( CollisionScene.Window == null )
			{
				CollisionScene.Window = new Window3D();
			}
			CollisionScene.DrawScene();
			
			// Fix for windows which are closed but not disposed correctly.
			// Try to show the window. On an exception, replace the window
			// with a new instance and show it once
			try
			{
				CollisionScene.Window.Show();
			}
			catch
			{
				CollisionScene.Window = new Window3D();
				CollisionScene.DrawScene();
				CollisionScene.Window.Show();
			}

			return true;
		}

		#endregion
	}
}
