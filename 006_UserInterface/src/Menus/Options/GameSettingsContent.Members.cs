using UserInterface.Menus.Shared.Settings;

namespace UserInterface.Menus.Options
{
    partial class GameSettingsContent
    {
        public object ScrollToVPercent { get; set; }

        public object VScrollPercent { get; set; }

        public SettingsAutoControlButton btnSettingsControlAuto { get; set; }

        public SettingsManualControlButton btnSettingsControlManual { get; set; }

        public AudioSliderBar btnVoiceChatVolumen { get; set; }
    }
}
