// Stand-in: the engine's 3D objects in the Flash UI. A WorldDisplay is a display container that shows
// world objects (3D content such as effects) among the 2D display list; a WorldObject is such an
// object, with the game object that holds its 3D content and a uniform scale. Nothing is drawn.
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Engine.UI.Flash.Media
{
    public partial class WorldDisplay : DisplayObjectContainer
    {
    }

    public partial class WorldObject : DisplayObjectContainer
    {
        public WorldObject(GameObject gameObject)
        {
            GameObject = gameObject;
        }

        /// <summary>The object holding the 3D content.</summary>
        public GameObject GameObject { get; }

        /// <summary>The scale on all three axes, in UI units a world unit.</summary>
        public float UniformScale { get; set; } = 1;
    }
}

namespace Ixtarex.Engine.UI.VFX
{
    using System.Collections.Generic;
    using Ixtarex.Engine.UI.Flash.Media;

    /// <summary>A 3D effect made from a template, shown in the UI.</summary>
    public partial class VFX : WorldObject
    {
        public VFX(GameObject gameObject, string template, VFXManager.ReleaseMode releaseMode) : base(gameObject)
        {
            Template = template;
            ReleaseMode = releaseMode;
        }

        /// <summary>The template file it was made from.</summary>
        public string Template { get; }

        public VFXManager.ReleaseMode ReleaseMode { get; }

        /// <summary>The object holding the effect's 3D content, under its other name.</summary>
        public GameObject Object3D { get { return GameObject; } }
    }

    /// <summary>
    /// Makes the UI's 3D effects from their template files and releases them. The templates are
    /// scene data that is missing here: an effect's object is a new object of the world, named after
    /// its template, without components until the level or host gives it some.
    /// </summary>
    public partial class VFXManager
    {
        public enum ReleaseMode
        {
            /// <summary>Released by ReleaseInstance.</summary>
            Normal,
            /// <summary>Released only by ReleaseInstance, never with its owner.</summary>
            ManualRelease,
            /// <summary>Released with the display object that shows it, when that leaves the stage.</summary>
            OnOwnerRelease,
        }

        private readonly List<VFX> _instances = new List<VFX>();

        public VFXManager(World world)
        {
            World = world;
        }

        public World World { get; }

        /// <summary>The effects made and not released yet.</summary>
        public IReadOnlyList<VFX> Instances
        {
            get { return _instances; }
        }

        public VFX GetInstance(string template, ReleaseMode releaseMode)
        {
            var gameObject = World?.Root.AddGameObject(template, template);
            var vfx = new VFX(gameObject, template, releaseMode);
            _instances.Add(vfx);
            if (releaseMode == ReleaseMode.OnOwnerRelease)
                vfx.RemovedFromStage += (sender, e) => ReleaseInstance(vfx);
            return vfx;
        }

        public void ReleaseInstance(VFX vfx)
        {
            if (vfx == null || !_instances.Remove(vfx))
                return;
            vfx.GameObject?.Destroy();
        }
    }
}
