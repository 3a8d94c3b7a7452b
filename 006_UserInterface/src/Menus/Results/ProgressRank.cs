/*
 * Rank variant of the results progress bar. It stores the localisation id of the current rank, set
 * through CurrentRank, and redraws the rank label from that id whenever the language changes.
 * SetLevel instead writes the label from the reward-rank string table. ShowRankUp and ShowRankDown
 * each show their own message and subscribe it to language changes, then undo both once a
 * time-scale tween completes.
 */
using Ixtarex.Aspects;
using Game;
using Ixtarex.Engine.Model;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Results
{
	using System;
	using System.Runtime.CompilerServices;
	using UnityEngine;
	using SharedComponents;
	using SharedComponents.UserInterface.Loader;
	using TextLoader = SharedComponents.UserInterface.Loader.StringTextureLoader;

    public class ProgressRank : Progress
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProgressRank()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage()
        {
            // hasTxt is inherited from the base class; when it is false the label is left
            // untouched and only the base refresh runs.
            if (hasTxt)
                _rankLabel.SetText(GameServices.SharedLocalisationService.GetFromRES(_currentRank));
            base.SetLanguage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowRankUp()
        {
            _rankUpMessage.SubscribeToLanguageChange();
            _rankUpMessage.gameObject.SetActive(true);

            var tween = new SharedComponents.Utilities.Animation.TweenForTimeScale(this, 0.14f);

            // ReSharper disable once Unity.PerformanceCriticalCodeInvocation
            tween.SetOnCompleteWithNoParams(() =>
            {
                _rankUpMessage.gameObject.SetActive(false);

                // ReSharper disable once Unity.PerformanceCriticalCodeInvocation
                _rankUpMessage.UnsubscribeToLanguageChange();
	        });

            tween.Play();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowRankDown()
        {
            _rankDownMessage.SubscribeToLanguageChange();
            _rankDownMessage.gameObject.SetActive(true);

            var tween = new SharedComponents.Utilities.Animation.TweenForTimeScale(this, 0.14f);
            tween.SetOnCompleteWithNoParams(() =>
            {
                _rankDownMessage.gameObject.SetActive(false);
                _rankDownMessage.UnsubscribeToLanguageChange();
            });

            tween.Play();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetLevel(int level)
        {
            // level indexes Config.REWARD_RANKS_STRING_IDS directly, so it must lie within that
            // array's bounds or the indexer throws.
            if (hasTxt)
                _rankLabel.SetText(Config.REWARD_RANKS_STRING_IDS[level]);

            base.SetLevel(level);
        }

        /// <summary>
        /// Write-only setter: a zero LocId is replaced by the fallback rank constant, so after any
        /// assignment the stored id is non-zero for SetLanguage to look up.
        /// </summary>
        public Ixtarex.Engine.LocId CurrentRank { [MethodImpl(MethodImplOptions.NoInlining)] set => _currentRank = (value != 0) ? value : Ixtarex.Engine.LocId.BBS_REDIRECT_SCREEN_INTRO_LABEL_ROOKIE; }

        private Ixtarex.Engine.LocId _currentRank;
        private readonly RankUpMessage _rankUpMessage;
        private readonly RankDownMessage _rankDownMessage;
    }
}
