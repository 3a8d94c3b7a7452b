/*
 * One ring of a hit target, holding its radius, colour and a countdown time. HitTargetVisual sets
 * scale, duration and hit effect through the write-only properties and then calls Init. OnHit
 * calls Show and restarts the countdown from the animation duration.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
    public class HitTargetRing : Component, IFastAccess
    {
        public delegate void OnAnimationComplete(HitTargetRing hitTargetRing);

        float visualRadiusScale = 1f;
        float animationDuration = 4f;
        float currentTime;
        VfxInfo ringHitVFX;

        public float VisualRadiusScale { [MethodImpl(MethodImplOptions.NoInlining)] set => visualRadiusScale = value; }
        public float AnimationDuration { [MethodImpl(MethodImplOptions.NoInlining)] set => animationDuration = value; }

        public float CurrentRadius { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public Ixtarex.Engine.Color CurrentColor { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public VfxInfo RingHitVFX { [MethodImpl(MethodImplOptions.NoInlining)] set => ringHitVFX = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(float radius, Ixtarex.Engine.Color color)
        {
            CurrentRadius = radius;
            CurrentColor = color;
            // Init sets the countdown to -1, and OnHit replaces it with the animation duration.
            currentTime = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnHit()
        {
            Show();
            // With the 2 s duration set by HitTargetVisual, a hit sets the time to 2; the field's
            // default is 4.
            currentTime = animationDuration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FieldAccessMap.SetFastValue(token, level, value);
        }

        /// <summary>
        /// Fast-access tokens for the two configurable fields.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            { new FastTokenKey("animationDuration", FastTokenKey.kField), 0 },
            { new FastTokenKey("visualRadiusScale", FastTokenKey.kField), 1 }
        };
    }
}
