/*
 * Visibility handler that shows or hides the player mesh directly, with no fade. It declares no
 * fast-access members: its token map stays empty, so every key is resolved by the base class.
 * Reads at level 0 return null, and writes at level 0 do nothing.
 */
using Ixtarex.Aspects;
using Game.Components;

namespace TORBELIX.sim.CharacterRender
{
    public sealed class VisibilityToggleComponent : VisibilityBaseComponent, IFastAccess
    {
        public VisibilityToggleComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect) : base(player, mesh, materialEffect)
        {
        }

        public override void SetVisibility(bool visible)
        {
            mesh.SetVisibility(visible);
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level != 0)
            {
                base.SetFastValue(token, level - 1, value);
            }
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            // Non-zero levels are forwarded to the base class with the level lowered by one.
            if (level != 0)
            {
                return base.GetFastValue(token, level - 1);
            }

            return null;
        }

        private static global::System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static new int init_FastAccessMap(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null)
            {
                // Built empty on the first call, so lookups here find nothing.
                __FastAccessMap = new global::System.Collections.Generic.Dictionary<FastTokenKey, int>(0);
            }

            int token;
            if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
            {
                token = VisibilityBaseComponent.init_FastAccessMap(fastTokenKey, level + 1);
            }
            else
            {
                token |= level << 24;
            }

            return token;
        }
    }
}
