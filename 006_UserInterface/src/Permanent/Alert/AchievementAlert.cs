/*
 * Timed pop-up announcing an achievement. The constructor hands the database, perk, athlete id and
 * card data to its content clip, and Show fades the alert in. MoveToScreenBorder then either
 * schedules a delayed Hide or, in the clash minigame and match scenes, makes the alert invisible
 * at once. Hide fades it out, calls the HideComplete handler and removes it from the stage.
 * Dispose also removes it if it is still attached. The hit area is enabled only between the
 * fade-in and the start of the hide.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.CasperUI;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Debugging;
using Ixtarex.Engine.UI;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Ixtarex.Casper.Utils;
using Ixtarex.Engine.UI.Flash;
using Scenes = DB.Scenes;
using Ixtarex.Engine;
using DB;

namespace UserInterface.Permanent.Alert
{
    public partial class AchievementAlert : MovieClipPanel, IFastAccess
    {
        /// <summary>
        /// Timings are in milliseconds: 500 in, 3500 resting, 500 out, so a full cycle lasts 4500
        /// ms. Tweens take seconds, hence the division by 1000f.
        /// </summary>
        private const int AppearTimeMs = 500;
        private const int StayTimeMs = 3500;
        private const int DisappearTimeMs = 500;

        public AchievementAlert alert;
        public AchievementAlertContent content;

        /// <summary>
        /// Holds a single handler: the HideComplete setter replaces any earlier one rather than
        /// combining them.
        /// </summary>
        private Handler hideComplete;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        public Handler HideComplete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.hideComplete = value;
            }
        }
        
        public delegate void Handler(AchievementAlert sender);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AchievementAlert(Database database, PerkTypes perk, Athlete.ID athleteId, AthleteCardBaseData data)
        {
            content.Init(database, perk, athleteId, data);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
            EnableHitArea = false;

            // Tweens from 0 to 1 over 500 / 1000f = 0.5 seconds. MoveToScreenBorder runs only once
            // the tween completes.
            this.Tween.TweenTo(0, 1, AppearTimeMs / 1000f, CasperTween.Linear).AddOnComplete(delegate
            {
                MoveToScreenBorder();
            }).Start();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Hide()
        {
            EnableHitArea = false;

            this.Tween.TweenTo(1, 0, DisappearTimeMs / 1000f, CasperTween.Linear)
                .AddOnComplete(delegate
                {
                    // The handler is read into a local before the null-conditional call. It is
                    // invoked before RemoveChild, so it runs while the alert is still on the
                    // stage.
                    var handler = this.hideComplete;
                    handler?.Invoke(this);

                    Stage.Instance.RemoveChild(this);
                }).Start();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveToScreenBorder()
        {
            EnableHitArea = true;

            // True when there is no active view, or the active scene is neither
            // CHIKARA_CLASH_MINIGAME nor MATCH. Only then does the alert rest and hide itself on a
            // timer.
            if (this.ActiveView == null || ((Scenes)this.ActiveView.reference.BuildingIndex() != Scenes.CHIKARA_CLASH_MINIGAME &&
                                                 (Scenes)this.ActiveView.reference.BuildingIndex() != Scenes.MATCH))
            {
                // After 3500 ms the alert calls Hide only if it still has a parent. An alert
                // already taken off the stage, for example by Dispose, is not faded again.
                TimeoutCoroutine.Start(StayTimeMs, delegate
                {
                    MovieClip tMcRef = this;

                    if (tMcRef != null)
                    {
                        EnableHitArea = false;

                        if (tMcRef.parent != null)
                            Hide();
                    }
                });
            }
            else
            {
                // In those two scenes the alert is hidden at once without calling Hide. As a
                // result, the HideComplete handler is not invoked and the alert is not removed
                // from the stage.
                this.alpha = 0f;
                this.visible = false;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            EnableHitArea = false;

            // Checks both the parent and Stage.Instance, so disposing a detached alert, or one
            // whose stage is gone, skips the removal but still runs base.Dispose.
            if (this.parent != null && Stage.Instance != null)
                Stage.Instance.RemoveChild(this);

            base.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
