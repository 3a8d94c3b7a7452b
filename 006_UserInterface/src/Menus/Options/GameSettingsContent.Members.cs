using UserInterface.Menus.Shared.Settings;

namespace UserInterface.Menus.Options
{
    partial class GameSettingsContent
    {
        public float ScrollToVPercent { get { return VScrollPercent; } set { VScrollPercent = value; } }

        /// <summary>How far down the content is scrolled, 0 (top) to 1 (bottom).</summary>
        public float VScrollPercent { get; set; }

        public SettingsAutoControlButton btnSettingsControlAuto { get; set; }

        public SettingsManualControlButton btnSettingsControlManual { get; set; }

        public AudioSliderBar btnVoiceChatVolumen { get; set; }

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
