/*
 * Drives a card reveal on a timeline-based MovieClip. Start fills the child clips from the card
 * data, asks the bridge for card details and attaches frame scripts at timeline labels, so sounds
 * play and the level tally begins when the playhead reaches them. While the tally runs, the
 * segment from "level_anim_start" to "level_anim_end" loops. When progressAnim calls FinishAdding,
 * playback jumps to the final segment, the loop scripts are removed and "final_anim_end" is armed.
 * FinishAnimation then stops playback and raises AnimationComplete. The CardDetailsProvided
 * subscription lasts from Start until FinishAdding.
 */
namespace UserInterface.Menus.ChestContents
{
    using SharedComponents;
    using SharedComponents.Localization;
    using Ixtarex.Casper.Utility;
    using Ixtarex.Engine;
    using Ixtarex.Engine.Math;
    using Ixtarex.Engine.UI.Flash;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Media;
    using Ixtarex.Engine.UI.Flash.Text;
    using SharedComponents.UserInterface.Text;
    using SharedComponents.UserInterface.Utils;
    using Strings;
    using System;
    using System.Collections.Generic;
    using UserInterface.Shared.Gear;
    using UserInterface.Core;

    public class BaseAnim : MovieClip
    {
        public const int Steps = 15;
        public ProgressAnim progressAnim;
        public CardFront cardFront;
        public ItemInfo itemInfo;
        public BigItem bigItem;
        public UpgradeText upgradeText;
        public UpgradedStat stat01;
        public UpgradedStat stat02;
        public UpgradedStat stat03;
        public event Action AnimationComplete;

        /// <summary>
        /// Copied from progressAnim.ReadyForUpgrade in Start and kept until the next Start.
        /// </summary>
        public bool UpgradeRequired;

        private BridgeTypes.CardData _data;
        private MainBridgeComponent bridge;

        /// <summary>
        /// Set false by Start and true by FinishAdding; FinishAnimation does nothing while it is
        /// false.
        /// </summary>
        public bool AnimComplete { get; set; }

        public BridgeTypes.CardData Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public BaseAnim() 
        {
            MovieClipUtils.AddStops(this, false);
        }

        public void Remove()
        {
            bigItem.Remove();
        }

        public void SetLanguage()
        {
           
            upgradeText.Title.Text = Menus.ReadyUpgrade.GetLocalizedString();
        }

        /// <summary>
        /// Everything hidden by HideForLevelUp is made visible again first, so a reused instance
        /// starts from a full layout.
        /// </summary>
        public void Start(BridgeTypes.CardData data, int numberOfCards, MainBridgeComponent bridge)
        {
            Stop();
            Visible = true;
            progressAnim.Visible = true;
            stat01.Visible = true;
            stat02.Visible = true;
            stat03.Visible = true;
            cardFront.Visible = true;
            upgradeText.Visible = true;

            AnimComplete = false;
            cardFront.SetData(data, numberOfCards);
            itemInfo.SetData(data);
            bigItem.SetData(data);
            
            progressAnim.SetData(data, numberOfCards);

            // Reads ReadyForUpgrade only after progressAnim.SetData, so the banner and
            // UpgradeRequired reflect this card's data.
            upgradeText.Visible = progressAnim.ReadyForUpgrade;
            UpgradeRequired = progressAnim.ReadyForUpgrade;
            _data = data;
            // Each script fires when the playhead reaches its label. The card_turn and card_move
            // handlers remove their own scripts, so each of those sounds plays once per run.
            AddFrameScript("level_anim_start", StartTallyCount);
            AddFrameScript("card_turn", PlayCardTurnSoundEffect);
            AddFrameScript("card_move", PlayCardMoveSoundEffect);
            GotoAndPlay("anim_start");
            this.bridge = bridge;

           this.bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.GACHA_RABBIT_EYES]);
           

            // The handler is attached before the request, so a reply raised during
            // RequestCardDetails is still received; FinishAdding detaches it.
            bridge.CardDetailsProvided += SetDetails;
            bridge.RequestCardDetails(data.id, data.level);
        }

        /// <summary>
        /// Runs as the completion callback passed to progressAnim.StartTally, or directly from
        /// FinishAnimationEarly.
        /// </summary>
        public void FinishAdding()
        {
            
            bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.GACHA_STAT_BONUS]);
            GotoAndPlay("final_anim_start");
            progressAnim.FinishAdding();
            AnimComplete = true;
            // Removing both loop scripts breaks the level_anim repeat, so the final segment can
            // play through to final_anim_end.
            RemoveFrameScript(GetFrameIndex("level_anim_start"));
            RemoveFrameScript(GetFrameIndex("level_anim_end"));
            AddFrameScript("final_anim_end", FinishAnimation);

            bridge.CardDetailsProvided -= SetDetails;
            if (progressAnim.ReadyForUpgrade)
            {
                bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.SHOP_REDRABIT_READY]);
            }


        }

        public void HideForLevelUp()
        {
            stat01.Visible = false;
            stat02.Visible = false;
            stat03.Visible = false;
            cardFront.Visible = false;
            upgradeText.Visible = false;
            progressAnim.Visible = false;
        }

        /// <summary>
        /// FinishAdding has just set AnimComplete to true, so FinishAnimation stops at once and
        /// raises AnimationComplete without waiting for the final_anim_end frame.
        /// </summary>
        public void FinishAnimationEarly()
        {
            FinishAdding();
            FinishAnimation(this);
        }

        /// <summary>
        /// Null stats and ability are replaced with empty values so the counts below are safe. Each
        /// stat row is shown only when a stat exists for it: two stats show stat01 and stat02 and
        /// hide stat03, and stats beyond the third are not shown.
        /// </summary>
        private void SetDetails(BridgeTypes.CardDetails details)
        {
            if (details.stats == null)
            {
                details.stats = new List<BridgeTypes.CardStatistic>();
            }

            if (details.ability == null)
            {
                details.ability = new DBGame.Ability();
            }

            stat01.Visible = details.stats.Count > 0;
            stat02.Visible = details.stats.Count > 1;
            stat03.Visible = details.stats.Count > 2;

            if (stat01.Visible)
            {
                stat01.SetDetails(details.stats[0]);
            }

            if (stat02.Visible)
            {
                stat02.SetDetails(details.stats[1]);
            }

            if (stat03.Visible)
            {
                stat03.SetDetails(details.stats[2]);
            }
        }

        /// <summary>
        /// Removes its own frame script, so AnimationComplete is raised once per run.
        /// </summary>
        private void FinishAnimation(MovieClip movie)
        {
            if (AnimComplete)
            {
                Stop();
                RemoveFrameScript(GetFrameIndex("final_anim_end"));
                AnimationComplete?.Invoke();
            }
        }
        private void PlayCardTurnSoundEffect(MovieClip movie)
        {
            RemoveFrameScript(GetFrameIndex("card_turn"));

            bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.SHOP_REDRABIT_FLIP]);
        }
        private void PlayCardMoveSoundEffect(MovieClip movie)
        {
            RemoveFrameScript(GetFrameIndex("card_move"));

            bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.SHOP_REDRABIT_MOVE]);
        }

        /// <summary>
        /// Removes its own script so that jumping back to level_anim_start through RepeatLevelAnim
        /// does not start the tally again. It then arms the loop at level_anim_end.
        /// </summary>
        private void StartTallyCount(MovieClip movie)
        {

            bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.GACHA_DEBUG_ON]);
            RemoveFrameScript(GetFrameIndex("level_anim_start"));
            progressAnim.StartTally(FinishAdding);
            AddFrameScript("level_anim_end", RepeatLevelAnim);
        }

        /// <summary>
        /// Keeps the level segment looping until FinishAdding removes the level_anim_end script.
        /// </summary>
        private void RepeatLevelAnim(MovieClip movie)
        {
            GotoAndPlay("level_anim_start");
        }
    }
}
