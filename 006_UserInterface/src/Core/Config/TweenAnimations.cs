/*
 * Collects shared animation settings as static members: durations, movement offsets, ease
 * delegates, and prebuilt Tween.Args sets for fades and scales. MenuPlus reads ShowEase, HideEase,
 * TweenTime and TweenHideTime for its slide-in and slide-out tweens. The properties are get-only
 * auto-properties, so they can only be given values inside this class.
 */
using System.Runtime.CompilerServices;
using static Ixtarex.Casper.Animation.Tween;

namespace UserInterface.Core.Config {
	public class TweenAnimations {
		/// <summary>
		/// TweenTime and TweenHideTime are writable public static fields. Any code can change them,
		/// and every later MenuPlus Show or Hide then uses the new duration.
		/// </summary>
		public static uint TweenTime;
		public static uint TweenHideTime;

		public static float XMovement;
		public static float YMovement;

		public static EaseDelegate ShowEase {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		public static EaseDelegate HideEase {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static Ixtarex.Casper.Animation.Tween.Args QuickElasticScaleIn {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		public static Ixtarex.Casper.Animation.Tween.Args QuickElasticScaleOut {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		public static Ixtarex.Casper.Animation.Tween.Args QuickFadeIn {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		public static Ixtarex.Casper.Animation.Tween.Args QuickFadeOut {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		public static Ixtarex.Casper.Animation.Tween.Args QuickFadeInOverwrite {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		public static Ixtarex.Casper.Animation.Tween.Args QuickFadeOutOverwrite {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		public static Ixtarex.Casper.Animation.Tween.Args SmallScaleIn {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		public static Ixtarex.Casper.Animation.Tween.Args SmallScaleOut {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get; 
		}

		static readonly EaseDelegate m_backOut;
		static readonly EaseDelegate m_showBackInOut;

		[MethodImpl(MethodImplOptions.NoInlining)] 
		static TweenAnimations() { }

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public TweenAnimations() {}
	}
}
