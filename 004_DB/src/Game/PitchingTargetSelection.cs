/*
 * Engine component for the pitching target selection visual. It is configured through set-only
 * properties and has Show and Reset marked as verbs plus an OnUpdate override. Its private fields
 * hold the sprite scale range, speeds, show time, and a running progress, alpha and timer.
 * IFastAccess offers a second, token-based way to assign values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Util;

namespace Game
{
    public class PitchingTargetSelection : Component, IFastAccess
    {
        private float minSpriteScale;
        private float maxSpriteScale;
        private float animationSpeed;
        private float showSpeed;
        private float hideSpeed;
        private float showTime;
        private float progress;
        private float alpha;
        private float showTimer;

        private SpriteComponent staticSprite;
        private List<SpriteComponent> sprites;

        /// <summary>
        /// Static, so one token map is shared by all instances of this class.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// The property has a setter only, so a value can be written but not read back through it.
        /// </summary>
        public float MinSpriteScale
        {
            // NoInlining keeps the JIT from inlining this accessor, so it always runs as a real
            // call; the same holds for every member marked this way below.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float MaxSpriteScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float AnimationSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float ShowSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float HideSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float ShowTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public SpriteComponent StaticSprite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [AllowNullAttribute(false)]
        public List<SpriteComponent> Sprites
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Verb]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
        }

        [Verb]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingTargetSelection()
        {
        }

        /// <summary>
        /// Explicit interface implementation: it is reachable only through an IFastAccess
        /// reference, not as a member of the class itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
