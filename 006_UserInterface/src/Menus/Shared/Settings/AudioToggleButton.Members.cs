using System;

namespace UserInterface.Menus.Shared.Settings
{
    partial class AudioToggleButton
    {
        public void AddListeners()
        {
        }

        public void RemoveListeners()
        {
        }

        public void SetAudioValue(object haptic)
        {
        }

        public AudioToggleButton.BtnOnClickData BtnOnClick { get; set; }

        public bool Value { get; set; }

        public class BtnOnClickData
        {
            public void addEventListener(object sTOP_PLAY, Action<object> toogleHaptic)
            {
            }
        }
    }
}
