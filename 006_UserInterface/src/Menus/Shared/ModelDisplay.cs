/*
 * Declares a WorldDisplay subclass that keeps a World, a VFX instance, a uniform scale and an
 * asset path, and exposes the VFX instance's Object3D and its embedded animator component.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Media;
using Ixtarex.Engine.Utility;
using System;
using UserInterface.Controls;

namespace UserInterface.Menus.Shared
{
    /// <summary>
    /// Stage 3D view for object3d.
    /// </summary>
    public class ModelDisplay : WorldDisplay
    {
        private World _world;
        private Ixtarex.Engine.UI.VFX.VFX _vfxInstance;

        /// <summary>
        /// The scale starts at 1.0f and the path starts at null.
        /// </summary>
        private float _uniformScale = 1.0f;
        private string _path = null;

        public EmbeddedAnimatorComponent AnimatorComponent => _vfxInstance.Object3D.GetComponent<EmbeddedAnimatorComponent>();

        /// <summary>
        /// Returns null while no VFX instance is assigned, so callers can check this first.
        /// </summary>
        public GameObject GameObject => _vfxInstance != null ? _vfxInstance.Object3D : null;

        /// <summary>
        /// Write-only: there is no getter, so the value can be read back only through _uniformScale
        /// inside the class.
        /// </summary>
        public float UniformScale
        {
            set
            {
            }
        }

        public string Path
        {
            set
            {
            }
        }

        /// <summary>
        /// Has the (object, EventArgs) shape of an EventHandler, so it can be subscribed to an
        /// event.
        /// </summary>
        private void Init(object sender, EventArgs e)
        {
        }
    }
}
