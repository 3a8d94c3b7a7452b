using System;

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
    }
}
