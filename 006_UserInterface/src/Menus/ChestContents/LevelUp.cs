/*
 * Drives a card level-up animation. SetData fills the thumbnail, the progress bar and up to three
 * stat comparisons, and Show then plays the title, progress and background clips from
 * "anim_start". Labels on the title clip start progress consumption, then stop it and raise
 * CardUpdateRequested, then play each visible stat row. Completion comes from the first stat row's
 * "anim_end", or at once when no stat is shown. Busy is true from Show until LevelUpComplete, and
 * FinishAnimationEarly uses it to stop everything and raise whatever the skipped frames would have
 * raised.
 */
using BridgeTypes;
using Ixtarex.Casper.Animation;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.UserInterface.Utils;
using System;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;

namespace UserInterface.Menus.ChestContents
{
    using Ixtarex.Engine.UI.Flash.Text;
    using Localization = SharedComponents.Localization;

    public class LevelUp : MovieClip
    {
        // Currently placed on stage in each scene because they instantiate direct children
        public Progress progress;
        public UpgradedStat stat01;
        public UpgradedStat stat02;
        public UpgradedStat stat03;
        public MovieClip background;

        public MovieClip levelUpTitle;
        public LevelUpProgress levelUpProgress;

        // Animation events
        public event Action CardUpdateRequested;
        public event Action LevelUpComplete;

        public LevelUp()
        {
            MovieClipUtils.AddStops(background, false);
            MovieClipUtils.AddStops(levelUpTitle, false);
            MovieClipUtils.AddStops(levelUpProgress, false);
            // Mouse input is off while animating; ProvideLevelUpComplete turns MouseEnabled back
            // on, but not MouseChildren.
            MouseEnabled = MouseChildren = false;

            // Both clips stay still until Show jumps them to "anim_start".
            levelUpTitle.Stop();
            levelUpProgress.Stop();

            levelUpTitle.AddFrameScript("trigger_stats",
                (MovieClip movie) =>
                {
                    levelUpTitle.Stop();

                    bool hasStat = false;
                    if (stat01.Visible)
                    {
                        stat01.GotoAndPlay(0);
                        hasStat = true;
                        // Completion waits on stat01 alone. SetComparison makes stat01 visible
                        // whenever any row is, so this covers every case with stats. The script
                        // removes itself after firing, and a new one is added each time this label
                        // is reached.
                        stat01.AddFrameScript("anim_end", (MovieClip movie_) =>
                        {
                            movie_.Stop();
                            movie_.RemoveFrameScript(movie_.GetFrameIndex("anim_end"));
                            ProvideLevelUpComplete();
                        });
                    }

                    if (stat02.Visible)
                    {
                        stat02.GotoAndPlay(0);
                    }

                    if (stat03.Visible)
                    {
                        stat03.GotoAndPlay(0);
                    }

                    // No visible rows, meaning stats was null or empty, so the level-up completes
                    // right away.
                    if (!hasStat)
                    {
                        ProvideLevelUpComplete();
                    }
                });

            // Consumption runs from this label until "trigger_level_up" stops it.
            levelUpTitle.AddFrameScript("trigger_consume_animation", (MovieClip movie) => progress.StartConsuming());

            levelUpTitle.AddFrameScript("trigger_level_up", (MovieClip movie) =>
            {
                progress.StopConsuming();
                // This goes through RequestCardUpdate, which sets the flag so FinishAnimationEarly
                // does not raise the update a second time.
                RequestCardUpdate();
            });
        }

        // Only sets up values in animation. Use DisplayCardDetails for the rest.
        public void SetData(CardData cardData, CardDetails currentDetails, CardDetails upgradedDetails, int? extraCards = null)
        {
            // The icon value picks the thumbnail frame, and the rarity, cast to int, picks the
            // frame on three backing clips so they match.
            levelUpProgress.itemThumbnail.icon.GotoAndStop(cardData.gearItem.m_icon);
            levelUpProgress.itemThumbnail.icon.rarityBackground.GotoAndStop((int)cardData.gearItem.m_rarity);
            levelUpProgress.bottomFill.GotoAndStop((int)cardData.gearItem.m_rarity);
            progress.levelBacking.GotoAndStop((int)cardData.gearItem.m_rarity);

            if (extraCards.HasValue)
            {
                levelUpProgress.count.Text = (string)Localization.LocalizationExtension.GetLocalizedString(Strings.Global.TimesNumber, extraCards);

                // Extra cards are added to the owned quantity: with quantity 3 and extraCards 2,
                // the progress bar gets 5. Duplicates fall back to 0 when there is no upgrade
                // cost.
                SetLevelProgress(cardData.level, cardData.quantity + extraCards.Value, cardData.upgradeCost?.m_duplicates ?? 0);
            }
            else
            {
                SetLevelProgress(cardData.level, cardData.quantity, cardData.upgradeCost?.m_duplicates ?? 0);
            }

            SetComparison(currentDetails, upgradedDetails);
        }

        public void SetLevelProgress(int level, int quantity, int duplicates)
        {
            progress.SetValues(level, quantity, duplicates);
        }

        /// <summary>
        /// Does nothing unless an animation started by Show is still running.
        /// </summary>
        public void FinishAnimationEarly()
        {
            if (Busy)
            {
                levelUpTitle.Stop();
                levelUpProgress.Stop();
                stat01.Stop();
                stat02.Stop();
                stat03.Stop();
                // Removes the pending end script so a later play of stat01 cannot raise completion
                // a second time.
                stat01.RemoveFrameScript(stat01.GetFrameIndex("anim_end"));

                progress.StopConsuming();
                // The update is raised only if "trigger_level_up" was skipped.
                if (!cardUpdateRequested)
                {
                    RequestCardUpdate();
                }

                ProvideLevelUpComplete();
            }
        }

        public bool Busy { get; private set; }

        private bool cardUpdateRequested;

        public void Show()
        {
            // Clears state from the previous run. Killing tweens cancels a Hide fade still in
            // progress that would otherwise drop Alpha back to 0.
            Busy = true;
            cardUpdateRequested = false;
            progress.Reset();
            Tween.KillTweensOf(this);

            levelUpTitle.GotoAndPlay("anim_start");
            levelUpProgress.GotoAndPlay("anim_start");

            background.GotoAndPlay("anim_start");
            Alpha = 1;
        }

        public void Hide()
        {
            Stop();
            MouseEnabled = false;
            // Mouse input is turned off at once; the clip fades out over 500 and is then made
            // invisible.
            Tween.To(this, 500, new Tween.Args
            {
                Alpha = 0,
                Visible = false
            });
        }

        private void RequestCardUpdate()
        {
            cardUpdateRequested = true;
            CardUpdateRequested?.Invoke();
        }

        private void ProvideLevelUpComplete()
        {
            Stop();
            MouseEnabled = true;
            // Busy is cleared before the event, so a handler that calls Show is not overwritten
            // afterward.
            Busy = false;
            LevelUpComplete?.Invoke();
        }

        /// <summary>
        /// Shows one row per stat, up to three; any further stats are ignored. Two stats, for
        /// example, show stat01 and stat02. The second details must have at least as many stats,
        /// since each is read at the same index.
        /// </summary>
        private void SetComparison(CardDetails firstCardDetails, CardDetails secondCardDetails)
        {
            if (firstCardDetails.stats != null)
            {
                stat01.Visible = firstCardDetails.stats.Count > 0;
                stat02.Visible = firstCardDetails.stats.Count > 1;
                stat03.Visible = firstCardDetails.stats.Count > 2;

                if (stat01.Visible)
                {
                    stat01.SetComparison(firstCardDetails.stats[0], secondCardDetails.stats[0]);
                }

                if (stat02.Visible)
                {
                    stat02.SetComparison(firstCardDetails.stats[1], secondCardDetails.stats[1]);
                }

                if (stat03.Visible)
                {
                    stat03.SetComparison(firstCardDetails.stats[2], secondCardDetails.stats[2]);
                }
            }
            else
            {
                stat01.Visible = false;
                stat02.Visible = false;
                stat03.Visible = false;
            }
        }
    }
}
