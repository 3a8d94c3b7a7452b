/*
 * Results-screen progress bar for levels, built on Progress. SetLanguage and SetLevel pass
 * straight through to the base class. ShowLevelUp shows the level-up message and subscribes it to
 * language changes only while it is visible. It hides and unsubscribes the message again when a
 * time-scale tween completes.
 */
using Ixtarex.Aspects;

namespace UserInterface.Menus.Results
{
	using System;
	using System.Runtime.CompilerServices;
	using UnityEngine;
	using SharedComponents.Utilities.Animation;
	using SharedComponents.UserInterface.Loader;
	using TextLoader = SharedComponents.UserInterface.Loader.StringTextureLoader;

    public class ProgressLevel : Progress
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProgressLevel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage()
        {
            base.SetLanguage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowLevelUp()
        {
            _levelUpMessage.SubscribeToLanguageChange();
            _levelUpMessage.gameObject.SetActive(true);

            // The message is hidden and unsubscribed only in this tween's completion callback, so
            // until the tween completes it stays visible and keeps listening for language changes.
            var tween = new TweenForTimeScale(this, 0.14f);

            tween.SetOnCompleteWithNoParams(() =>
            {
                _levelUpMessage.gameObject.SetActive(false);
                _levelUpMessage.UnsubscribeToLanguageChange();
            });

            tween.Play();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetLevel(int level)
        {
            base.SetLevel(level);
        }

        private readonly LevelUpMessage _levelUpMessage;
    }
}
