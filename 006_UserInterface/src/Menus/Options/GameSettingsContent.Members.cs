using UserInterface.Menus.Shared.Settings;

namespace UserInterface.Menus.Options
{
    partial class GameSettingsContent
    {
        public float ScrollToVPercent { get { return VScrollPercent; } set { VScrollPercent = value; } }

        /// <summary>How far down the content is scrolled, 0 (top) to 1 (bottom).</summary>
        public float VScrollPercent { get; set; }

        /// <summary>The settings section's names for the content's control buttons and voice-chat slider.</summary>
        public SettingsAutoControlButton btnSettingsControlAuto { get { return buttonControlAuto; } }

        public SettingsManualControlButton btnSettingsControlManual { get { return buttonControlManual; } }

        public AudioSliderBar btnVoiceChatVolumen { get { return voiceChatSlider; } }

        /// <summary>The body listens to nothing itself: its sliders and toggles are set up by GameSettings.</summary>
        public bool Listening { get; private set; }

        public void AddListeners()
        {
            Listening = true;
        }

        public void RemoveListeners()
        {
            Listening = false;
        }
    }
}
