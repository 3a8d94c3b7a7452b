/*
 * First-person visibility fade that uses one opaque colour as both the fade-out and the fade-in
 * target, each over 0.5 seconds, and transparent white as the normal target. It passes each
 * applied colour to the material effect's first-person overlay. Its five values are also readable
 * through IFastAccess: a static map turns keys into tokens, and calls at a non-zero level are
 * handed to the base class with the level lowered by one.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game.Components;

namespace TORBELIX.sim.CharacterRender
{
    public class VisibilityFadeFPPComponent : VisibilityFadeBaseComponent, IFastAccess
    {
        protected override Color FadeOutTarget { get; } = new Color(0.13f, 0.57f, 0.82f, 1.00f);
        protected override float FadeOutTime { get; } = 0.5f;
        protected override Color FadeInTarget { get; } = new Color(0.13f, 0.57f, 0.82f, 1.00f);
        protected override float FadeInTime { get; } = 0.5f;
        protected override Color NormalTarget { get; } = new Color(1f, 1f, 1f, 0f);
        public VisibilityFadeFPPComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect) : base(player, mesh, materialEffect)
        {
        }

        protected override void Apply(Color targetColour)
        {
            materialEffect.SetBaseOverlayColorTempForFPP(targetColour);
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level != 0)
            {
                base.SetFastValue(token, level - 1, value);
                return;
            }

            switch (token)
            {
            }
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            if (level != 0)
            {
                return base.GetFastValue(token, level - 1);
            }

            // At level 0 the token selects one of the five properties, and any other token throws
            // FastAccessException.
            switch (token)
            {
                case 1:
                    return FadeOutTarget;
                case 2:
                    return FadeOutTime;
                case 3:
                    return FadeInTarget;
                case 4:
                    return FadeInTime;
                case 5:
                    return NormalTarget;
                default:
                    throw new FastAccessException(token);
            }
        }

        /// <summary>
        /// Created on the first call and not rebuilt afterwards; it maps this class's five member
        /// keys to tokens 1 to 5.
        /// </summary>
        private static global::System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// Synchronized on a static method locks on the type, so two threads cannot both build the
        /// map at once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static new int init_FastAccessMap(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null)
            {
                __FastAccessMap = new global::System.Collections.Generic.Dictionary<FastTokenKey, int>(5) { { new FastTokenKey("[Game.dll]TORBELIX.sim.CharacterRender.VisibilityFadeFPPComponent", "FadeOutTarget"), 1 }, { new FastTokenKey("[Game.dll]TORBELIX.sim.CharacterRender.VisibilityFadeFPPComponent", "FadeOutTime"), 2 }, { new FastTokenKey("[Game.dll]TORBELIX.sim.CharacterRender.VisibilityFadeFPPComponent", "FadeInTarget"), 3 }, { new FastTokenKey("[Game.dll]TORBELIX.sim.CharacterRender.VisibilityFadeFPPComponent", "FadeInTime"), 4 }, { new FastTokenKey("[Game.dll]TORBELIX.sim.CharacterRender.VisibilityFadeFPPComponent", "NormalTarget"), 5 } };
            }

            int token;
            if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
            {
                // Keys not declared here are passed to the base class's map with the level raised
                // by one.
                token = VisibilityFadeBaseComponent.init_FastAccessMap(fastTokenKey, level + 1);
            }
            else
            {
                // The level is stored from bit 24 upward; for example, FadeInTime found at level 1
                // gives 4 | (1 << 24) = 16777220.
                token |= level << 24;
            }

            return token;
        }
    }
}
