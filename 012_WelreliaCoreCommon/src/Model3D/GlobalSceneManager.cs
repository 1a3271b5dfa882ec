/*
 * Keeps a shared, lazily created instance with a list of collision scenes, plus a default scene
 * and a default group that callers set. AddScene and removeScene keep the list free of duplicates.
 * The constructor is public, so a manager created directly has its own list, apart from Instance.
 */
using System;
using System.Collections.Generic;
using Welrelia.Core.Common.Application.Persistance.Interfaces;
using Welrelia.Core.Common.Model3D;
using System.Linq;

namespace Welrelia.Core.Common.Model3D
{
    public class GlobalSceneManager
    {
        private static GlobalSceneManager mGlobalSceneManager;

        public GlobalSceneManager()
        {
            CollisionScenes = new List<CollisionScene>();
        }

        public static GlobalSceneManager Instance
        {
            get
            {
                if (mGlobalSceneManager == null)
                {
                    mGlobalSceneManager = new GlobalSceneManager();
                }
                return mGlobalSceneManager;
            }
        }

        public List<CollisionScene> CollisionScenes
        {
            get;
            // The private setter only fixes which list is used; callers can still change its items
            // directly and bypass AddScene's duplicate check.
            private set;
        }

		/// <summary>
		/// Not set by the constructor, so it is null until a caller assigns it; the same holds for
		/// DefaultGroup.
		/// </summary>
		public CollisionScene DefaultScene
		{
			get;
			set;
		}

		public CollisionGroup DefaultGroup
		{
			get;
			set;
		}

        public void AddScene(CollisionScene scene)
        {
            // Contains compares with CollisionScene's Equals, which is reference equality unless
            // that class overrides it; adding the same scene twice leaves a single entry.
            if (CollisionScenes.Contains(scene))
            {
                return;
            }

            CollisionScenes.Add(scene);
        }

        public void removeScene(CollisionScene scene)
        {
            // Removing a scene that is not in the list does nothing.
            if (!CollisionScenes.Contains(scene))
            {
                return;
            }

            CollisionScenes.Remove(scene);
        }
	}
}
