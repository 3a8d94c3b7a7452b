/*
 * Settings slider that shows a title and the rounded value of its inner scroll container and plays
 * touch and release sounds. It mirrors its arrows and container for right-to-left languages. The
 * constructor caches the value and title text fields from nested clips. The update and completion
 * handlers refresh that text, and completion also plays the release sounds and disables the bar at
 * 0 or 100.
 */
using System;
using System.Linq;
using DB;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Fonts;
using SharedComponents;

namespace UserInterface.Menus.Shared.Settings
{
    public partial class AudioSliderBar : MovieClip
    {
        public SliderFrame frame;
        public SliderContainer container;
        public SliderLeftArrow leftArrow;
        public SliderRightArrow rightArrow;

        private readonly Textfield _txtValue;

        private readonly Textfield _txtTitle;

        public System.Collections.Generic.List<AudioID> touchAudiosID;
        public System.Collections.Generic.List<AudioID> releaseAudiosID;
        
        public AudioSliderBar()
        {
            // Reads nested child clips during construction, so the container, its inner container
            // and the frame must already exist here.
            _txtValue = container.container.txtValue;
            _txtValue.embedFonts = true;
            
            _txtTitle = frame.txtTitleText;
            _txtTitle.embedFonts = true;
        }

        public void SetTitle(string value)
        {
            _txtTitle.text = value;
        }

        public void SetValue()
        {
            // Math.Round rounds halves to even, so 46.5 shows "46" and 62.4 shows "62"; "N0"
            // prints no decimals.
            _txtValue.text = Math.Round(container.container.value).ToString("N0");
        }

        public void PlayReleaseAudio()
        {
            // Returns silently when no release sounds are configured.
            if(releaseAudiosID == null || releaseAudiosID.Count <= 0) return;
            
            // The ids are copied into AudioSettings.AlwaysOnAudios, and that list's array is what
            // StartAudio receives.
            AudioSettings settings = new AudioSettings();
            foreach (AudioID it in this.releaseAudiosID)
                settings.AlwaysOnAudios.Add(it);
            AudioManager.Instance.StartAudio((AudioID[]) settings.AlwaysOnAudios.ToArray(), AudioLayer.UI_TOUCH, "release");
        }

        private bool _flipped;
        public void SetLanguage()
        {
            _flipped = FontInterface.GetLanguageRight();
            if (_flipped)
            {
                // The right arrow takes the left arrow's old rotation and the left arrow turns by
                // 180, so with a left arrow at 0 they end at 0 and -180.
                rightArrow.rotation = leftArrow.rotation;
                leftArrow.rotation -= 180;
                // Places the container at 250 and mirrors it with a negative horizontal scale.
                container.x = 360 - 110;
                container.scaleX = -1f;
                // Rewrites the value text after mirroring the container.
                SetValue();
            }
        }

        private void OnTouchBegin(object sender, TouchEventArgs touchEvent)
        {
            AudioSettings settings = new AudioSettings();
            foreach (AudioID it in this.touchAudiosID)
                settings.AlwaysOnAudios.Add(it);
            // Touch sounds play on the UI_TOUCH layer tagged "touch", as release sounds are tagged
            // "release".
            AudioManager.Instance.StartAudio((AudioID[]) settings.AlwaysOnAudios.ToArray(), AudioLayer.UI_TOUCH, "touch");
        }

        private void OnUpdate(ScrollBar scrollBar)
        {
            SetValue();
        }

        private void OnCompleted(ScrollBar scrollBar)
        {
            // Only exact end values disable the bar, so 99.6 leaves it enabled.
            scrollBar.disabled = scrollBar.value == 0 || scrollBar.value == 100;
            SetValue();
            PlayReleaseAudio();
        }
    }
}
