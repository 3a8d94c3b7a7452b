/*
 * Runs a looping hologram flicker for the main menu by chaining CinematicTween calls, where each
 * completion callback starts the next tween. Animate starts two 2000 ms tweens. One fades the
 * lines layer and keeps reversing it through SwapShowLines. The other leads into InitAnimation,
 * which resets the colour layers, staggers short flicker tweens on the main, purple and red
 * layers, and queues itself again after 5000 ms. Several tweens set no target values and are used
 * only for their duration and callbacks. Dispose stops every referenced tween chain, and HideHolo
 * does this before its 500 ms fade-out.
 */
using Game;
using Ixtarex.Engine;
using Ixtarex.Templates;
using SharedComponents.Utilities.Animation;
using IUpdateable = Ixtarex.Templates.IUpdateable;
using CinematicTween = SharedComponents.Utilities.Animation.CinematicTween;

namespace TORBELIX.MainMenu
{
    [Ixtarex.Engine.Component("MainMenu/HologramAnimator")]
    [Ixtarex.Engine.KeepInHeadlessMode(false)]
    [Ixtarex.Aspects.FastAccess]
    public class HologramAnimatorComponent : Component
    {
        /// <summary>
        /// True makes SetLinesTransparency raise the lines' opacity with the tween ratio, and false
        /// makes it lower the opacity. SwapShowLines flips it at the end of every 2000 ms leg.
        /// </summary>
        private bool _showingLines = true;

        public SpriteComponent HoloLines { get; set; }
        public SpriteComponent HoloMain { get; set; }
        public SpriteComponent HoloGreen { get; set; }
        public SpriteComponent HoloRed { get; set; }
        public SpriteComponent HoloPurple { get; set; }

        public GameObject Hologram { get; set; }

        /// <summary>
        /// Kills tweens on each assigned layer and on Hologram, skipping null references. This
        /// breaks both self-repeating chains, SwapShowLines and the Hologram-driven StartAnimation,
        /// because no further completion callbacks fire.
        /// </summary>
        public void Dispose()
        {
            if (HoloLines != null)
            {
                CinematicTween.KillTweensOf(HoloLines.GameObject);
            }

            if (Hologram != null)
            {
                CinematicTween.KillTweensOf(Hologram);
            }

            if (HoloMain != null)
            {
                CinematicTween.KillTweensOf(HoloMain.GameObject);
            }

            if (HoloPurple != null)
            {
                CinematicTween.KillTweensOf(HoloPurple.GameObject);
            }

            if (HoloRed != null)
            {
                CinematicTween.KillTweensOf(HoloRed.GameObject);
            }

            if (HoloGreen != null)
            {
                CinematicTween.KillTweensOf(HoloGreen.GameObject);
            }
        }

        /// <summary>
        /// Dispose runs first so the looping chains cannot restart while the hide runs. After 500
        /// ms SetEnabled assigns the argument to GameObject.Enabled, so the default false hides the
        /// object. HoloLines must be assigned, since it is dereferenced without a check.
        /// </summary>
        public void HideHolo(bool enabled = false)
        {
            Dispose();

            CinematicTween.To(HoloLines.GameObject, 500,
                new CinematicTween.Args
                {
                    OnUpdate = HideHoloUpdate,
                    OnComplete = SetEnabled,
                    OnCompleteParam = enabled
                }, GameObject);
        }

        /// <summary>
        /// Only toggles enabled flags: it starts no tweens, so Animate is still needed to begin the
        /// flicker.
        /// </summary>
        public void ShowAnimation()
        {
            GameObject.Enabled = true;
            Hologram.Enabled = false;
        }

        /// <summary>
        /// Has the tween-callback signature so it can be passed as an OnComplete handler; both
        /// parameters are ignored. The lines tween and the Hologram tween start together, and when
        /// the Hologram tween finishes it runs StartAnimation.
        /// </summary>
        public void Animate(CinematicTween tween, object param)
        {
            CinematicTween.To(HoloLines.GameObject, 2000,
                new CinematicTween.Args
                {
                    OnUpdate = SetLinesTransparency,
                    OnComplete = SwapShowLines
                }, GameObject);

            CinematicTween.To(Hologram, 2000,
                new CinematicTween.Args
                {
                    OnComplete = StartAnimation
                });
        }

        /// <summary>
        /// Tweens are killed before deactivation so that no callbacks reach sprites of a destroyed
        /// component.
        /// </summary>
        protected override void OnDestroy()
        {
            Dispose();
            OnDeactivate();
        }

        void SetEnabled(CinematicTween tween, object param)
        {
            // The parameter is the boxed bool that HideHolo passes as OnCompleteParam; any other
            // payload would make the cast throw.
            GameObject.Enabled = (bool) param;
        }

        void HideHoloUpdate(CinematicTween tween, object param)
        {
        }

        void ShowHoloUpdate(CinematicTween tween, object param)
        {
        }

        void StartAnimation(CinematicTween tween, object param)
        {
            InitAnimation();
        }

        /// <summary>
        /// Each cycle first hides the three colour layers and offsets them: green to x = -0.1, and
        /// purple and red to x = +0.1. The three delay tweens below start the purple flicker at 100
        /// ms, the red at 200 ms and the main at 500 ms.
        /// </summary>
        void InitAnimation()
        {
            HoloRed.Opacity = 0.0f;
            HoloPurple.Opacity = 0.0f;
            HoloGreen.Opacity = 0.0f;

            HoloGreen.GameObject.LocalPosition = new Vector3(-0.1f, 0.0f, 0.0f);
            HoloPurple.GameObject.LocalPosition = new Vector3(0.1f, 0.0f, 0.0f);
            HoloRed.GameObject.LocalPosition = new Vector3(0.1f, 0.0f, 0.0f);

            CinematicTween.To(HoloMain.GameObject, 500,
                new CinematicTween.Args
                {
                    OnComplete = StartAnimateMainHolo
                }, GameObject);

            CinematicTween.To(HoloPurple.GameObject, 100,
                new CinematicTween.Args
                {
                    OnComplete = StartAnimatePurpleHolo
                }, GameObject);

            CinematicTween.To(HoloRed.GameObject, 200,
                new CinematicTween.Args
                {
                    OnComplete = StartAnimateRedHolo
                }, GameObject);

            // This 5000 ms tween calls StartAnimation again, which restarts the whole cycle every
            // 5 seconds until Dispose kills tweens on Hologram.
            CinematicTween.To(Hologram, 5000,
                new CinematicTween.Args
                {
                    OnComplete = StartAnimation
                });
        }

        void StartAnimateRedHolo(CinematicTween tween, object param)
        {
            // The red layer slides linearly from x = 0.1 to x = -0.1 over 200 ms while
            // SetRedHoloTransparency pulses its opacity.
            CinematicTween.To(HoloRed.GameObject, 200,
                new CinematicTween.Args
                {
                    Position = new Vector3(-0.1f, 0.0f, 0.0f),
                    Ease = SharedComponents.Utilities.Animation.Easing.Linear.EaseNone,
                    OnUpdate = SetRedHoloTransparency
                });
        }

        void StartAnimatePurpleHolo(CinematicTween tween, object param)
        {
            // Same sweep as the red layer, but it lasts 300 ms, so the two pulses overlap without
            // lining up.
            CinematicTween.To(HoloPurple.GameObject, 300,
                new CinematicTween.Args
                {
                    Position = new Vector3(-0.1f, 0.0f, 0.0f),
                    Ease = SharedComponents.Utilities.Animation.Easing.Linear.EaseNone,
                    OnUpdate = SetPurpleHoloTransparency
                });
        }

        void SetPurpleHoloTransparency(CinematicTween tween, object param)
        {
            if (HoloPurple != null)
            {
                // Below the halfway point opacity is twice the ratio: for example, ratio 0.25
                // gives 0.5. At ratio 0.5 the else branch gives 1 - 1.0 = 0.
                if (tween.Ratio < 0.5f)
                {
                    HoloPurple.Opacity = tween.Ratio * 2.0f;
                }
                else
                {
                    HoloPurple.Opacity = 1.0f - (tween.Ratio * 2.0f);
                }
            }
        }

        void SetRedHoloTransparency(CinematicTween tween, object param)
        {
            if (HoloRed != null)
            {
                if (tween.Ratio < 0.5f)
                {
                    HoloRed.Opacity = tween.Ratio * 2.0f;
                }
                else
                {
                    HoloRed.Opacity = 1.0f - (tween.Ratio * 2.0f);
                }
            }
        }

        void StartAnimateMainHolo(CinematicTween tween, object param)
        {
            // The green layer is reset invisible at x = -0.1 so that it can fade in as the main
            // layer fades out.
            HoloGreen.Opacity = 0.0f;
            HoloGreen.GameObject.LocalPosition = new Vector3(-0.1f, 0.0f, 0.0f);
            
            // Over 100 ms the main layer moves to x = 0.1 while SetMainHoloTranparency cross-fades
            // it with green. StartAnimateMainHolo2 then runs the second half of the glitch.
            CinematicTween.To(HoloMain.GameObject, 100,
                new CinematicTween.Args
                {
                    Position = new Vector3(0.1f, 0.0f, 0.0f),
                    Ease = SharedComponents.Utilities.Animation.Easing.Linear.EaseNone,
                    OnUpdate = SetMainHoloTranparency,
                    OnComplete = StartAnimateMainHolo2
                });

            CinematicTween.To(HoloGreen.GameObject, 100,
                new CinematicTween.Args
                {
                    Position = new Vector3(0f, 0.0f, 0.0f),
                    Ease = SharedComponents.Utilities.Animation.Easing.Linear.EaseNone,
                });
        }

        void StartAnimateMainHolo2(CinematicTween tween, object param)
        {
            // The green layer is snapped to x = 0.05 and the main layer is restored to full
            // opacity. Both then slide back to x = 0 over 100 ms. Green's opacity is driven by
            // SetGreenHoloTranparency, which sets it to 1 - ratio on the first update, so it shows
            // almost fully and then fades out.
            HoloGreen.Opacity = 0.0f;
            HoloGreen.GameObject.LocalPosition = new Vector3(0.05f, 0.0f, 0.0f);
            HoloMain.Opacity = 1.0f;

            CinematicTween.To(HoloMain.GameObject, 100,
                new CinematicTween.Args
                {
                    Position = new Vector3(0.0f, 0.0f, 0.0f),
                    Ease = SharedComponents.Utilities.Animation.Easing.Linear.EaseNone,
                });

            CinematicTween.To(HoloGreen.GameObject, 100,
                new CinematicTween.Args
                {
                    Position = new Vector3(0.0f, 0.0f, 0.0f),
                    Ease = SharedComponents.Utilities.Animation.Easing.Linear.EaseNone,
                    OnUpdate = SetGreenHoloTranparency
                });
        }

        void SetMainHoloTranparency(CinematicTween tween, object param)
        {
            if (HoloMain != null)
            {
                // The two opacities always add up to 1. For example, ratio 0.3 gives main 0.7 and
                // green 0.3.
                HoloMain.Opacity = 1.0f - tween.Ratio;
                HoloGreen.Opacity = tween.Ratio;
            }
        }

        void SetGreenHoloTranparency(CinematicTween tween, object param)
        {
            if (HoloGreen != null)
            {
                HoloGreen.Opacity = 1.0f - tween.Ratio;
            }
        }

        void SwapShowLines(CinematicTween tween, object param)
        {
            // Each call flips the direction and schedules itself again, so the lines fade in and
            // out every 4 seconds until tweens on HoloLines.GameObject are killed.
            _showingLines = !_showingLines;
            CinematicTween.To(HoloLines.GameObject, 2000,
                new CinematicTween.Args
                {
                    OnUpdate = SetLinesTransparency,
                    OnComplete = SwapShowLines
                });
        }

        void SetLinesTransparency(CinematicTween tween, object param)
        {
            if (HoloLines != null)
            {
                // For example, at ratio 0.25 the opacity is 0.25 while showing and 0.75 while
                // hiding.
                if (_showingLines)
                {
                    HoloLines.Opacity = tween.Ratio;
                }
                else
                {
                    HoloLines.Opacity = 1.0f - tween.Ratio;
                }
            }
        }
    }
}
