/*
 * Abstract component base with private width and height fields, configured through write-only
 * Position, Width and Height properties. Subclasses supply the concrete behaviour and inherit the
 * explicit IFastAccess hook.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.Rendering;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Util;

namespace SharedComponents.UserInterface
{
    [KeepInHeadlessMode(false)]
    public abstract class SpriteProjectorComponent : Component, IFastAccess
    {
        private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;

        private float _width;

        private float _height;

        /// <summary>
        /// Setter only, so the position cannot be read back through this type.
        /// </summary>
        public Vector3 Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Protected, and the class is abstract, so only subclasses can construct it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SpriteProjectorComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
