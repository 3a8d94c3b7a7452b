/*
 * Base for visibility modes; the manager calls SetVisibility on whichever subclass is active, and
 * the constructor passes the shared player, mesh and material effect through.
 */
using Ixtarex.Aspects;
using Game.Components;

namespace TORBELIX.sim.CharacterRender
{
	public abstract class VisibilityBaseComponent : CharacterRenderBaseComponent, IFastAccess
	{
		public abstract void SetVisibility(bool visible);

		public VisibilityBaseComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect) : base(player, mesh, materialEffect)
		{
		}
	}
}
