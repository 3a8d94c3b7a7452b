/*
 * Shows a holographic, partly transparent character for an ability's duration, then flickers near
 * the end. StartEffect stores the duration and resets the timer; OnUpdate advances it by frame
 * time. Opacity fades from 1 to fadeToOpacity over fadeInDuration, holds, and in the last
 * fadeOutDuration switches between fadeToOpacity and 1 each half flicker period. OnStart
 * overwrites the field defaults with global database settings. Deactivation restores full opacity
 * and clears the material effect.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game;
using Game.Components;
using DBGame;

namespace TORBELIX.sim.CharacterRender
{
	[KeepInHeadlessMode(false)]
	public sealed class StealthEffectComponent : EffectBaseComponent, IFastAccess
	{
		private float duration;

		private float timer;

		private float fadeToOpacity = 0.2f;

		private float fadeInDuration = 0.25f;

		private float fadeOutDuration = 1f;

		private float fadeOutFlickerDuration = 0.2f;

		public StealthEffectComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect) : base(player, mesh, materialEffect)
		{
		}

		public override void StartEffect(float duration)
		{
			this.duration = duration;
			timer = 0f;
		}

		public override void OnStart()
		{
			base.OnStart();
			Database databaseGame = DatabaseGameExtensions.GetDatabaseGame(base.World);
			fadeToOpacity = databaseGame.m_globalStealthEffect.m_fadeToOpacity;
			fadeInDuration = databaseGame.m_globalStealthEffect.m_fadeInDuration;
			fadeOutDuration = databaseGame.m_globalStealthEffect.m_fadeOutDuration;
			fadeOutFlickerDuration = databaseGame.m_globalStealthEffect.m_fadeOutFlickerDuration;
		}

		public override void OnActivate()
		{
			base.OnActivate();
			materialEffect.EffectType = MaterialEffectComponent.Effect.Character_Holographic;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			materialEffect.Opacity = 1f;
			materialEffect.EffectType = MaterialEffectComponent.Effect.None;
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			// Once the timer reaches the duration, opacity is reset to 1, and only written when it
			// differs.
			if (timer < duration)
			{
				timer += base.World.DeltaTime.Seconds;
				float flickerStart = duration - fadeOutDuration;
				// Between the end of the fade-in and flickerStart nothing is written, so opacity
				// holds its last fade-in value.
				if (timer <= fadeInDuration)
				{
					float from = 1f;
					float to = fadeToOpacity;
					float fadeInProgress = timer / fadeInDuration;
					float fadedOpacity = GameMath.Lerp(from, to, fadeInProgress);
					// Max keeps the result from going below fadeToOpacity.
					float newValue = GameMath.Max(fadeToOpacity, fadedOpacity);
					materialEffect.Opacity = newValue;
				}
				else if (timer >= flickerStart)
				{
					// The timer can pass the duration on this frame's increment; that frame writes
					// nothing, and the next frame restores full opacity.
					if (timer < duration)
					{
						float timeIntoFadeOut = timer - (duration - fadeOutDuration);
						// Example: duration 5, fadeOutDuration 1, flicker 0.2: at timer 4.35 the
						// remainder is 0.15, not under 0.1, so opacity is 1; at 4.45 the remainder
						// 0.05 gives fadeToOpacity.
						float timeIntoFlickerPeriod = timeIntoFadeOut % fadeOutFlickerDuration;
						float halfFlickerDuration = fadeOutFlickerDuration * 0.5f;
						float flickerOpacity = (timeIntoFlickerPeriod < halfFlickerDuration) ? fadeToOpacity : 1f;
						if (materialEffect.Opacity != flickerOpacity)
						{
							materialEffect.Opacity = flickerOpacity;
						}
					}
				}
			}
			else if (materialEffect.Opacity != 1f)
			{
				materialEffect.Opacity = 1f;
			}
		}
	}
}
