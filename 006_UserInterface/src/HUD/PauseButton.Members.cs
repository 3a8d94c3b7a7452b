using System;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Commentaries;

namespace UserInterface.HUD
{
    partial class PauseButton
    {
        public event Action ConfirmButtonClicked;

        public event Action onPauseHit;

        public bool ControlFastAccessHelper(int token, int level, object valueValue)
        {
            return default;
        }

        public bool GenericAudioButtonFastAccessHelper(int token, int level, object valueValue)
        {
            return default;
        }

        public void SetInteractable(bool value0)
        {
        }

        public PauseButton()
        {
        }

        /// <summary>The button over the HUD SWF's clip of it; a pause hit also hides the HUD's elements.</summary>
        public PauseButton(MovieClip clip, HideHUDElement hideHUDElements) : this()
        {
            if (clip != null)
                AddChild(clip);
            onPauseHit += () => hideHUDElements?.Invoke();
        }

        /// <summary>Lays the button out again for the stage's size.</summary>
        public void Resize()
        {
        }
    }
}
