/*
 * Adds to the partial GoalsContainer a labelled animation with an end callback, a visibility call,
 * a "hide" label, a vertical position and a button whose touch handling can be toggled.
 */
using System;

namespace UserInterface.Menus.Main
{
    partial class GoalsContainer
    {
        /// <summary>Plays the animation at the label, then hands the clip to onEnd.</summary>
        public void PlayAnimation(string label, Action<Ixtarex.Engine.UI.Flash.Display.MovieClip> onEnd)
        {
            Ixtarex.Engine.UI.Flash.Display.MovieClip clip = this as object as Ixtarex.Engine.UI.Flash.Display.MovieClip;
            clip?.GotoAndPlay(label);
            // onEnd runs in the same call, right after the jump is issued, not when the animation
            // finishes; it receives null when the instance is not a MovieClip.
            onEnd?.Invoke(clip);
        }

        public void PlayVisibility(bool active, int value1, bool value2)
        {
        }

        public string HIDE_ANIMATION { get; set; } = "hide";

        /// <summary>
        /// _button has no initializer, so it stays null until assigned.
        /// </summary>
        public GoalsContainer.ButtonData _button { get; set; }

        public float currentY { get; set; }

        public class ButtonData
        {
            public bool wantsTouches { get; set; }
        }
    }
}
