/*
 * Declares the in-match settings section. It has four AudioToggleButton controls (haptic,
 * subtitles, voice chat, emotes), four AudioSliderBar controls (effects, music, voice, voice
 * chat), a back button and a title. SetUp takes a BBRPlayerProfileData and a MainBridgeComponent,
 * and the section also holds a MainBridgeComponent field. Volume changes come through handlers
 * that take a ScrollBar. AddListeners and RemoveListeners are plain public methods here, not
 * overrides.
 */
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Settings;
namespace UserInterface.Menus.Pause
{
    using Interaction = Ixtarex.Casper.Interaction;
    using Game;
    using Ixtarex.Engine.Library;
    using Ixtarex.Engine.UI.Flash.Text;

    public class PauseSettings : BaseSection
    {
        public AudioToggleButton btnHaptic;
        public AudioToggleButton btnSubtitles;
        public AudioToggleButton btnVoiceChat;
        public AudioToggleButton btnEmotes;
        public AudioSliderBar fxslider;
        public AudioSliderBar musicslider;
        public AudioSliderBar voiceslider;
        public AudioSliderBar voiceChatSlider;
        public MatchOptionsBackButton btnBack;
        public Textfield txtTitle;
        public PauseMenu.PauseSections ReturnOption;
        private MainBridgeComponent mainBridge;
        /// <summary>
        /// A mutable int field despite its constant-style name. It has no initializer, so it holds
        /// 0 until something assigns it.
        /// </summary>
        private int SLIDER_CHANGE_AMOUNT;

        public PauseSettings()
        { }

        public void SetLanguage()
        { }

        public void RemoveListeners()
        { }

        public void AddListeners()
        { }

        public void SetUpButtonActions()
        { }

        public void SetUp(BBRPlayerProfileData playerProfile, MainBridgeComponent mainBridge)
        { }

        private void OnVoiceChatData(int voice)
        { }

        private void IncreaseSlider(object obj)
        { }

        private void ReduceSlider(object obj)
        { }

        /// <summary>
        /// Takes three levels (fx, music, voice), matching UpdateAudioValues' three parameters;
        /// OnVoiceChatData carries the voice-chat level on its own.
        /// </summary>
        private void OnData(int fx, int music, int voice)
        { }

        /// <summary>
        /// ChangeVolume and ChangeVolumeSave share the ScrollBar parameter, and
        /// ChangeVoiceChatVolume takes the same type.
        /// </summary>
        private void ChangeVolume(Interaction.ScrollBar scrollBar)
        { }

        private void ChangeVolumeSave(Interaction.ScrollBar scrollBar)
        { }

        private void UpdateAudioValues(int fxvalue, int musicValue, int voicesValue)
        { }

        private void ToogleHaptic(object obj)
        { }

        private void ToggleSubtitles(object obj)
        { }

        private void ChangeVoiceChatVolume(Interaction.ScrollBar scrollBar)
        { }

        private void ToggleVoiceChat(object obj)
        { }

        private void ToggleEmotes(object obj)
        { }

        private void IncreaseVoiceChatSlider(object obj)
        { }

        private void ReduceVoiceChatSlider(object obj)
        { }
    }
}
