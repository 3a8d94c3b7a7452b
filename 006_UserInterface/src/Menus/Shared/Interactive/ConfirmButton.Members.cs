using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class ConfirmButton
    {
        public event Action<object> ConfirmPressed;

        /// <summary>Plays the button's animation.</summary>
        public void Animate()
        {
            play();
        }

        public void CallOnRelease(Action<object> confirmTraining)
        {
        }

        public void SelectButton()
        {
        }

        /// <summary>A tap on the button calls the handler with the button.</summary>
        public void SetUpClick(Action<ConfirmButton> click)
        {
            SetInteraction(data => click(this), this);
        }

        public void StopAnimation()
        {
            stop();
        }
    }
}
