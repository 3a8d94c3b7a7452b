/*
 * Fades the character in or out: SetVisibility starts an interpolation from the current colour to
 * NormalTarget or FadeOutTarget. OnUpdate advances it each frame, passes the colour to the
 * subclass's Apply, updates mesh visibility, and drops the interpolator when it finishes.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game.Components;

namespace TORBELIX.sim.CharacterRender
{
	public abstract class VisibilityFadeBaseComponent : VisibilityBaseComponent, IFastAccess
	{
		private IPredictor<Color, ValueWrapperColor> interpolator;

		private bool targetVisibility;

		protected abstract Color FadeOutTarget
		{
			get;
		}

		protected abstract float FadeOutTime
		{
			get;
		}

		protected abstract Color FadeInTarget
		{
			get;
		}

		protected abstract float FadeInTime
		{
			get;
		}

		protected abstract Color NormalTarget
		{
			get;
		}

		public VisibilityFadeBaseComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect) : base(player, mesh, materialEffect)
		{
		}

		public override void SetVisibility(bool visible)
		{
			// Repeating the current value starts nothing; targetVisibility starts false.
			if (targetVisibility != visible)
			{
				targetVisibility = visible;
				Color currentColor = interpolator?.GetPredicted() ?? NormalTarget;
				if (targetVisibility)
				{
					// A hidden mesh fades in from FadeInTarget rather than from the last
					// interpolated colour.
					StartTransition(mesh.IsVisible ? currentColor : FadeInTarget, NormalTarget, FadeInTime);
				}
				else if (mesh.IsVisible)
				{
					// Hiding a mesh that is already hidden starts no transition.
					StartTransition(currentColor, FadeOutTarget, FadeOutTime);
				}
			}
		}

		public override void OnUpdate()
		{
			if (interpolator != null)
			{
				bool transitionFinished = interpolator.Update(base.World.DeltaTime.Seconds);
				Apply(interpolator.GetPredicted());
				// The mesh stays shown while any transition runs; once it ends it stays shown only
				// if the target is visible.
				mesh.SetVisibility(!transitionFinished || targetVisibility);
				if (transitionFinished)
				{
					interpolator = null;
				}
			}
		}

		protected abstract void Apply(Color targetColour);

		private void StartTransition(Color initial, Color final, float seconds)
		{
			interpolator = new PredictorLerpSpeed<Color, ValueWrapperColor>();
			interpolator.BeginTransition(initial, final, seconds);
		}
	}
}
