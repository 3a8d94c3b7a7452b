/*
 * Fades the character through material opacity, taken from the alpha of the colours the fade base
 * interpolates. Fade-out ends and fade-in starts at alpha 0, and normal is alpha 1, each over half
 * a second.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game.Components;

namespace TORBELIX.sim.CharacterRender
{
	public class VisibilityFadeAlphaComponent : VisibilityFadeBaseComponent, IFastAccess
	{
		protected override Color FadeOutTarget
		{
			get;
		} = new Color(1f, 1f, 1f, 0f);

		protected override float FadeOutTime
		{
			get;
		} = 0.5f;

		protected override Color FadeInTarget
		{
			get;
		} = new Color(1f, 1f, 1f, 0f);

		protected override float FadeInTime
		{
			get;
		} = 0.5f;

		protected override Color NormalTarget
		{
			get;
		} = new Color(1f, 1f, 1f, 1f);

		public VisibilityFadeAlphaComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect) : base(player, mesh, materialEffect)
		{
		}

		protected override void Apply(Color targetColour)
		{
			// Only the alpha channel is used; the RGB parts of the targets have no effect.
			materialEffect.Opacity = targetColour.A;
		}
	}
}
