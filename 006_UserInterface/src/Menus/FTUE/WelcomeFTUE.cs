/*
 * Plays the welcome popup's timeline and notifies listeners when its outro ends. Confirming jumps
 * to the outro_start label and starts a per-frame check. When the playhead reaches outro_end, the
 * check is removed, the clip stops and the OnAnimationFinished subscribers run. SetLanguage fills
 * the two message lines; the first includes the human player's team flag and name.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geoms;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.FTUE
{
    public partial class WelcomeFTUE : MovieClip, IFastAccess
    {
        public delegate void FinishAnimationDelegate();
        /// <summary>
        /// Backing delegate for OnAnimationFinished; null while nobody is subscribed.
        /// </summary>
        private FinishAnimationDelegate finishAnimation;

        public MovieClip messageText;

        private const string INTRO_ANIMATION_END = "intro_end";
        private const string OUTRO_ANIMATION_START = "outro_start";
        private const string OUTRO_ANIMATION_END = "outro_end";

        public event FinishAnimationDelegate OnAnimationFinished
        {
            add
            {
                this.finishAnimation += value;
            }
            remove
            {
                this.finishAnimation -= value;
            }
        }

        public void FinishAnimation()
        {
            // Jumps the timeline straight to the outro end label.
            setCurrentFrameLabel(OUTRO_ANIMATION_END);
        }

        public WelcomeFTUE()
        {
        }

        public void SetLanguage()
        {
            (messageText.GetObject("text_line1") as Textfield).text = GetLocalizedText("loc_popup_welcome_message", GlobalData.humanPlayer.TeamFlag, GlobalData.humanPlayer.TeamName);
            (messageText.GetObject("text_line2") as Textfield).text = GetLocalizedText("loc_popup_welcome_message2");
        }

        public void PressConfirmButton(object obj)
        {
            setCurrentFrameLabel(OUTRO_ANIMATION_START);
            // The per-frame handler reads the current label to detect the end of the outro.
            AddEventListener(ON_FRAME, new Action<MovieClip>(AnimationFinished));
        }

        private void IntroFinished(MovieClip movie)
        {

        }

        private void Finish()
        {
            stop();
            // The guard skips the call when there are no subscribers.
            if (this.finishAnimation != null)
            {
                this.finishAnimation();
            }
        }

        private void AnimationFinished(MovieClip movie)
        {
            string currentLabel = getCurrentLabel();

            switch (currentLabel)
            {
                // Reaching the end of the intro needs no action.
                case INTRO_ANIMATION_END:

                    break;
                case OUTRO_ANIMATION_END:

                    // The frame listener is removed before Finish stops the clip and notifies
                    // subscribers.
                    RemoveEventListener(ON_FRAME, new Action<MovieClip>(AnimationFinished));
                    Finish();

                    break;
            }
        }
    }
}
