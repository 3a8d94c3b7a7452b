/*
 * Flashes the character's material each time the player takes damage while this effect is enabled.
 * Activation subscribes to the player's OnDamaged event and deactivation unsubscribes; StartEffect
 * ignores the duration.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game.Components;

namespace TORBELIX.sim.CharacterRender
{
	[KeepInHeadlessMode(false)]
	public sealed class OnHitFlashComponent : EffectBaseComponent, IFastAccess
	{
		public OnHitFlashComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect) : base(player, mesh, materialEffect)
		{
		}

		public override void StartEffect(float duration)
		{
		}

		public override void OnActivate()
		{
			base.OnActivate();
			player.OnDamaged += OnDamaged;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			player.OnDamaged -= OnDamaged;
		}

		private void OnDamaged(object sender, OnDamagedEventArgs args)
		{
			// Only a negative delta counts as a hit; a zero or positive change does not flash.
			if (args.Delta < 0f)
			{
				materialEffect.HitFlash_DoHit();
			}
		}
	}
}
