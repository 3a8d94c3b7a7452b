/*
 * Spawns visual effects by database ID and skips loading the asset when the effect would not be
 * seen. The world extensions turn a VFX ID into its asset name and forward to the global
 * VFXManagerComponent, returning null or doing nothing when that component is absent. The
 * world-point overloads first convert the point and rotation into the parent's local space. On
 * creation, the component builds one pool per database effect and caches the gameplay session and
 * database that its visibility test reads. Spawning therefore relies on OnCreate having run.
 */
using DBGame;
using Game;
using Game.Utils;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Engine.OctreeElement;
using System.Threading.Tasks;
using Ixtarex.Logs;
using Ixtarex.Aspects;

namespace TORBELIX.sim
{
    public static class VFXManagerWorldExtensions
    {
        public static GameObject SpawnVFX(this World world, GameObject root, VFX.ID vfx, string name = null, Vector3? localPosition = null, Quaternion? localRotation = null)
        {
            Database db = world.GetDatabaseGame();
            return world.GetGlobalComponent<VFXManagerComponent>()?.Spawn(root, db.Get(vfx).m_name, name,
                localPosition, localRotation);
        }

        public static void SpawnVFXAsync(this World world, GameObject root, VFX.ID vfx, string name = null, Vector3? localPosition = null, Quaternion? localRotation = null)
        {
            Database db = world.GetDatabaseGame();
            world.GetGlobalComponent<VFXManagerComponent>()?.SpawnAsync(root, db.Get(vfx).m_name, name,
                localPosition, localRotation);
        }

        /// <summary>Spawns the effect under root at a world point and rotation (under parent instead, when given).</summary>
        public static GameObject SpawnVFX(this World world, GameObject root, VFX.ID vfx, Vector3 worldPointGlobal, Quaternion? worldRotationGlobal = null, GameObject parent = null, string name = null)
        {
            var under = parent ?? root;
            // The local rotation is the inverse of the parent's world rotation times the requested
            // world rotation. Spawn later multiplies it back by the world rotation, which recovers
            // the requested orientation.
            return world.SpawnVFX(under, vfx, name, under.WorldToObject(worldPointGlobal), under.WorldRotation.Inverse() * (worldRotationGlobal ?? Quaternion.Identity));
        }

        public static void SpawnVFXAsync(this World world, GameObject root, VFX.ID vfx, Vector3 worldPointGlobal, Quaternion? worldRotationGlobal = null, string name = null)
        {
            // This overload has no separate parent, so root is always used for the conversion.
            world.SpawnVFXAsync(root, vfx, name, root.WorldToObject(worldPointGlobal), root.WorldRotation.Inverse() * (worldRotationGlobal ?? Quaternion.Identity));
        }
    }

    /// <summary>
    /// Simulation-side <see cref="Component"/> which provides an interface for runtime
    /// spawning or instanciating objects based on an asset path.
    /// </summary>
    /// <remarks>
    /// Not kept in headless mode due to its visual nature.
    /// </remarks>
    [KeepInHeadlessMode(false)]
    public sealed class VFXManagerComponent : TemplateManagerBaseComponent
    {
        private const string VFXPoolName = "VFXPools";
        private GameplaySessionComponent gameplaySession = null;
        private Database db = null;

        public override GameObject Spawn(GameObject root, string path, string name = null, Vector3? localPosition = null,
            Quaternion? localRotation = null)
        {
            var position = root.ObjectToWorld(localPosition ?? Vector3.Zero);
            var rotation = root.WorldRotation * (localRotation ?? Quaternion.Identity);
            // When the effect is not visible, an empty, unnamed object is added under root at the
            // same pose instead. The synchronous call therefore still returns an object rather
            // than null.
            if (IsOnScreen(position, rotation))
                return root.AddGameObjectFromFile(path, name, position, rotation, GetCreateOptions());
            return root.AddGameObject(null, null, position, rotation);
        }

        public override Task<GameObject> SpawnAsync(GameObject root, string path, string name = null, Vector3? localPosition = null,
            Quaternion? localRotation = null)
        {
            var position = root.ObjectToWorld(localPosition ?? Vector3.Zero);
            var rotation = root.WorldRotation * (localRotation ?? Quaternion.Identity);
            if (IsOnScreen(position, rotation))
                return root.AddGameObjectFromFileAsync(path, name, position, rotation, GetCreateOptions());
            // The asynchronous path returns a completed task holding null instead of creating a
            // placeholder object.
            return Task.FromResult<GameObject>(null);
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            // The container is built only when the root has no child with this name, so pools are
            // not created twice. It is excluded from saving and locked.
            if (World.Root.GetChildByName(VFXPoolName) == null)
            {
                var vfxPool = World.Root.AddGameObject(null, VFXPoolName);
                vfxPool.CanSave = false;
                vfxPool.Locked = true;
                // Each database effect gets a pool sized by its preallocate amount, and CreatePool
                // skips entries whose name is empty.
                foreach (DBGame.VFX entry in World.GetDatabaseGame().m_vFXs)
                {
                    CreatePool(vfxPool, entry.m_name, (int)entry.m_preallocateAmount);
                }
            }

            gameplaySession = World.GetGlobalComponent<GameplaySessionComponent>();
            db = World.GetDatabaseGame();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            gameplaySession = null;
            db = null;
        }

        protected override CreateOptions GetCreateOptions() => CreateOptions.Manual;

        private bool IsOnScreen(Vector3 worldPosition, Quaternion worldRotation)
        {
            // With a local player present, the test compares squared 2D distance with the squared
            // cull distance. For example, a cull distance of 30 gives 900, so an effect 20 away
            // (400) is spawned, while one 40 away (1600) or exactly 30 away is not.
            if (gameplaySession.LocalPlayer != null)
            {
                var distSq = gameplaySession.LocalPlayer?.WorldPosition.Distance2DSq(worldPosition);
                var cullDist = db.m_globalLineOfSightSettings.m_vFXCullDistance * db.m_globalLineOfSightSettings.m_vFXCullDistance;
                return (distSq < cullDist) == true;
            }

            // Without a local player, the main camera's frustum cone decides. If there is no main
            // camera, the comparison with true yields false and nothing is loaded.
            return World.MainCamera?.IsInFrustumCone(worldPosition) == true;
        }
    }
}
