using DBGame;
using Game;
using Game.Utils;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Engine.OctreeElement;
using System.Threading.Tasks;

namespace TORBELIX.sim
{
    /// <summary>
    /// Simulation-side <see cref="Component"/> which provides an interface for runtime
    /// spawning or instanciating objects based on an asset path.
    /// </summary>
    /// <remarks>
    /// Specialied templates inherit from this and can specify more specific behavior or
    /// implement leaner or completely different object spawning.
    /// </remarks>
    public abstract class TemplateManagerBaseComponent : Component
    {
        /// <summary>
        /// Subclasses pick how spawned objects are created; both Spawn and SpawnAsync pass this
        /// value straight to the engine.
        /// </summary>
        protected abstract CreateOptions GetCreateOptions();

        /// <summary>
        /// <em>Synchronously</em> creates a <see cref="GameObject"/> from assets at the specified
        /// path and returns a reference to it.
        /// </summary>
        /// <param name="root">Parent <see cref="GameObject"/> into which to 'attach' the spawned object.</param>
        /// <param name="path">The path from which to load assets. Can be a template scene or a collection of asset files.</param>
        /// <param name="name">Name to give to the resulting <see cref="GameObject"/>.</param>
        /// <param name="localPosition">Position of the resulting object relative to <paramref name="root"/>.</param>
        /// <param name="localRotation">Rotation of the resulting object relative to <paramref name="root"/>.</param>
        public virtual GameObject Spawn(GameObject root, string path, string name = null, Vector3? localPosition = null,
            Quaternion? localRotation = null)
        {
            // A null local position means the root's own origin; the result is converted to world
            // space because the engine call takes world coordinates.
            var position = root.ObjectToWorld(localPosition ?? Vector3.Zero);
            // Root rotation is applied first, so a null local rotation yields exactly the root's
            // world rotation.
            var rotation = root.WorldRotation * (localRotation ?? Quaternion.Identity);
            return root.AddGameObjectFromFile(path, name, position, rotation, GetCreateOptions());
        }

        /// <summary>
        /// <em>Asynchronously</em> creates a <see cref="GameObject"/> from assets at the specified
        /// path and returns a reference to it.
        /// </summary>
        /// <param name="root">Parent <see cref="GameObject"/> into which to 'attach' the spawned object.</param>
        /// <param name="path">The path from which to load assets. Can be a template scene or a collection of asset files.</param>
        /// <param name="name">Name to give to the resulting <see cref="GameObject"/>.</param>
        /// <param name="localPosition">Position of the resulting object relative to <paramref name="root"/>.</param>
        /// <param name="localRotation">Rotation of the resulting object relative to <paramref name="root"/>.</param>
        public virtual Task<GameObject> SpawnAsync(GameObject root, string path, string name = null, Vector3? localPosition = null,
            Quaternion? localRotation = null)
        {
            var position = root.ObjectToWorld(localPosition ?? Vector3.Zero);
            var rotation = root.WorldRotation * (localRotation ?? Quaternion.Identity);
            return root.AddGameObjectFromFileAsync(path, name, position, rotation, GetCreateOptions());
        }

        /// <summary>
        /// An empty or null asset path adds no pool, so database entries without a name are skipped
        /// without error.
        /// </summary>
        protected void CreatePool(GameObject poolContainer, string assetPath, int preallocateAmount)
        {
            if (!string.IsNullOrEmpty(assetPath))
            {
                // Each pool is a separate component on the shared container, one per asset path,
                // marked for preloading with the given initial size.
                var pool = poolContainer.AddComponent<ObjectPoolComponent>();
                pool.TemplateName = assetPath;
                pool.InitialSize = preallocateAmount;
                pool.IsForPreloading = true;
            }
        }
    }

    public static class TemplateManagerWorldExtensions
    {
        /// <summary>
        /// Returns null when the world has no TemplateManagerComponent, so callers must handle a
        /// null result.
        /// </summary>
        public static GameObject SpawnPooled(this World world, GameObject root, string path, string name = null, Vector3? localPosition = null, Quaternion? localRotation = null)
        {
            return world.GetGlobalComponent<TemplateManagerComponent>()?.Spawn(root, path, name, localPosition, localRotation);
        }

        /// <summary>
        /// The task is discarded, so callers get no object and no completion; nothing happens if
        /// the manager component is absent.
        /// </summary>
        public static void SpawnPooledAsync(this World world, GameObject root, string path, string name = null, Vector3? localPosition = null, Quaternion? localRotation = null)
        {
            world.GetGlobalComponent<TemplateManagerComponent>()?.SpawnAsync(root, path, name, localPosition, localRotation);
        }

        /// <summary>Spawns the template under root at a world point.</summary>
        public static GameObject SpawnPooled(this World world, GameObject root, string path, Vector3 worldPointGlobal, string name = null)
        {
            return world.SpawnPooled(root, path, name, root.WorldToObject(worldPointGlobal));
        }
    }

    /// <summary>
    /// Simulation-side <see cref="Component"/> which provides an interface for runtime
    /// spawning or instanciating objects based on an asset path.
    /// </summary>
    public sealed class TemplateManagerComponent : TemplateManagerBaseComponent
    {
        private const string TemplatePoolName = "TxPools";

        protected override void OnCreate()
        {
            base.OnCreate();

            // The container is looked up by name so that a second manager in the same world does
            // not build duplicate pools.
            if (World.Root.GetChildByName(TemplatePoolName) == null)
            {
                var templatePool = World.Root.AddGameObject(null, TemplatePoolName);
                // The container is not saved and is locked, so it stays a runtime-only holder for
                // the pools.
                templatePool.CanSave = false;
                templatePool.Locked = true;
                foreach (PooledTemplate entry in World.GetDatabaseGame().m_pooledTemplates)
                {
                    // The database amount is cast to int; values beyond int range would not
                    // survive the cast.
                    CreatePool(templatePool, entry.m_name, (int)entry.m_preallocateAmount);
                }
            }
        }

        protected override CreateOptions GetCreateOptions() => CreateOptions.Async;
    }
}
