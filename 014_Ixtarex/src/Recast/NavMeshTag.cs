/*
 * Attaches navigation tags to game objects and keeps dynamic cylinder and box obstacles registered
 * with the world's global NavMeshComponent. Each dynamic blocker finds that component on creation
 * and subscribes to its bake event. It adds its obstacle once it is started and active, or on
 * editor updates, and stores the returned handle. It removes the obstacle on deactivation. After a
 * rebake it forgets the handle so the obstacle is registered again.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Ixtarex.Recast
{
    [Component("Recast/Navigation/Tag Navigation Mesh", false)]
    public class TagNavMeshComponent : TagComponent
    {
    }

    [Component("Recast/Navigation/Tag Navigation Mesh Ignore", false)]
    public class TagNavMeshIgnoreComponent : TagNavMeshComponent
    {
        public TagNavMeshIgnoreComponent()
        {
            // Sets the inherited Ignore flag, so this tag differs from its base tag only by that
            // flag.
            Ignore = true;
        }
    }

    [Component("Recast/Navigation/Tag Navigation Mesh Blocker", false)]
    public class TagNavMeshBlockerComponent : TagComponent
    {
    }

    [Component("Recast/Navigation/Tag Navigation Mesh Reachable Seed", false)]
    public class TagNavMeshReachableSeedComponent : Component
    {
    }

    [Component("Recast/Navigation/Tag Navigation Dynamic Cylinder Blocker", false)]
    public class TagNavMeshDynamicCylinderBlockerComponent : TagComponent
    {
        [Radius]
        public float Radius { get; set; } = 3.0f;

        public float Height { get; set; } = 3.0f;

        private NavMeshComponent navMeshComponent;

        /// <summary>
        /// Zero means no obstacle is registered; any other value is the handle returned by
        /// AddCylinderObstacle and later passed to RemoveObstacle.
        /// </summary>
        private int obstacleRef = 0;

        protected override void OnCreate()
        {
            base.OnCreate();

            // Looked up once; if the world has no NavMeshComponent, every later AddObstacle
            // asserts and returns without registering anything.
            navMeshComponent = World.GetGlobalComponent<NavMeshComponent>();
            if (navMeshComponent != null)
            {
                // Unsubscribed in OnDestroy, so the navmesh component does not keep calling a
                // destroyed blocker.
                navMeshComponent.OnBakedNavMesh += OnBakedNavMesh;
            }
        }

        public override void OnPostStart()
        {
            base.OnPostStart();

            // AddObstacle also requires Started here, so an inactive blocker registers nothing
            // until OnActivate.
            if (Active)
            {
                AddObstacle();
            }
        }

        public override void OnEditorUpdate()
        {
            base.OnEditorUpdate();

            // Skips the Started check, so obstacles appear in the editor and are re-added after a
            // bake has cleared obstacleRef.
            if (Active && obstacleRef == 0)
            {
                AddObstacle(false);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (navMeshComponent != null)
            {
                navMeshComponent.OnBakedNavMesh -= OnBakedNavMesh;
            }
        }

        public override void OnActivate()
        {
            base.OnActivate();

            AddObstacle();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            RemoveObstacle();
        }

        private void AddObstacle(bool checkStarted = true)
        {
            // Obstacles can only be added when tiles are enabled; otherwise the assertion fires
            // and the handle stays zero.
            if (navMeshComponent == null || !navMeshComponent.UseTiles)
            {
                Log.Assert(false, string.Format("The level does not contain a {0} or the option {1} is not enabled", nameof(NavMeshComponent), nameof(navMeshComponent.UseTiles)));
                return;
            }

            // Guards against registering a second obstacle while one is already held.
            if (obstacleRef == 0)
            {
                if (!checkStarted || Started)
                {
                    obstacleRef = navMeshComponent.AddCylinderObstacle(GameObject.WorldPosition, Radius, Height);
                }
            }
        }

        private void RemoveObstacle()
        {
            if (navMeshComponent != null)
            {
                navMeshComponent.RemoveObstacle(obstacleRef);
            }
            // Cleared after removal, so the next activation or editor update registers a fresh
            // obstacle.
            obstacleRef = 0;
        }

        void OnBakedNavMesh(object sender, EventArgs e)
        {
            // A bake invalidates the old handle, so it is dropped without calling RemoveObstacle;
            // the next editor update with the blocker active adds the obstacle again.
            obstacleRef = 0;
        }
    }

    [Component("Recast/Navigation/Tag Navigation Dynamic Box Blocker", false)]
    public class TagNavMeshDynamicBoxBlockerComponent : TagComponent
    {
        /// <summary>
        /// The box is in local space, and only its X and Z extents shape the footprint.
        /// </summary>
        public AxisBox3 Box { get; set; } = AxisBox3.FromPointSize(Vector3.Zero, 3.0f);

        private NavMeshComponent navMeshComponent;

        private int obstacleRef = 0;

        protected override void OnCreate()
        {
            base.OnCreate();

            navMeshComponent = World.GetGlobalComponent<NavMeshComponent>();
            if (navMeshComponent != null)
            {
                navMeshComponent.OnBakedNavMesh += OnBakedNavMesh;
            }
        }

        public override void OnPostStart()
        {
            base.OnPostStart();

            if (Active)
            {
                AddObstacle();
            }
        }

        public override void OnEditorUpdate()
        {
            base.OnEditorUpdate();

            if (Active && obstacleRef == 0)
            {
                AddObstacle(false);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (navMeshComponent != null)
            {
                navMeshComponent.OnBakedNavMesh -= OnBakedNavMesh;
            }
        }

        public override void OnActivate()
        {
            base.OnActivate();

            AddObstacle();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            RemoveObstacle();
        }

        private void AddObstacle(bool checkStarted = true)
        {
            if (navMeshComponent == null || !navMeshComponent.UseTiles)
            {
                Log.Assert(false, string.Format("The level does not contain a {0} or the option {1} is not enabled", nameof(NavMeshComponent), nameof(navMeshComponent.UseTiles)));
                return;
            }

            if (obstacleRef == 0)
            {
                if (!checkStarted || Started)
                {
                    // Builds the box's bottom face as a four-corner loop at MinEdge.Y. The corners
                    // go (minX,minZ), (minX,maxZ), (maxX,maxZ), (maxX,minZ). Each corner is
                    // rotated by the object's world rotation but not translated, because the world
                    // position is passed separately below.
                    Vector3[] polygonData = {   GameObject.WorldRotation * new Vector3(Box.MinEdge.X, Box.MinEdge.Y, Box.MinEdge.Z),
                                                GameObject.WorldRotation * new Vector3(Box.MinEdge.X, Box.MinEdge.Y, Box.MaxEdge.Z),
                                                GameObject.WorldRotation * new Vector3(Box.MaxEdge.X, Box.MinEdge.Y, Box.MaxEdge.Z),
                                                GameObject.WorldRotation * new Vector3(Box.MaxEdge.X, Box.MinEdge.Y, Box.MinEdge.Z) };
                    // Pins the corner array so its address stays fixed while AddObstacle reads it;
                    // the pin is released when the using block ends.
                    using (var data = new PinnedPointer(polygonData))
                    {
                        // Box.Extent.Y supplies the obstacle height, and polygonData.Length is
                        // always four here.
                        obstacleRef = navMeshComponent.AddObstacle(GameObject.WorldPosition, data, polygonData.Length, Box.Extent.Y);
                    }
                }
            }
        }

        private void RemoveObstacle()
        {
            if (navMeshComponent != null)
            {
                navMeshComponent.RemoveObstacle(obstacleRef);
            }
            obstacleRef = 0;
        }

        /// <summary>
        /// Same as the cylinder blocker: after a rebake the stale handle is cleared so the box is
        /// registered again.
        /// </summary>
        void OnBakedNavMesh(object sender, EventArgs e)
        {
            obstacleRef = 0;
        }
    }
}
