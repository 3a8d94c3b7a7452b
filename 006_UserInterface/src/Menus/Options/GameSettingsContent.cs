/*
 * Settings page content, hosted by GameSettingsPane, that groups the audio sliders, the gameplay
 * toggles and the automatic and manual control buttons. Its Height setter keeps a fixed bottom
 * margin. It shows the data-collection divider and toggle only when the base accepts the reduced
 * height unchanged.
 */
using Ixtarex.EventDispatching;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using SharedComponents.UserInterface.Control;
using UserInterface;
using UserInterface.Menus.Shared.Settings;
using UserInterface.Core;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.Collections;
using Ixtarex.Engine.Math.Geom;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;
using Event = Ixtarex.EventDispatching.Event;

namespace UserInterface.Menus.Options
{
    public partial class GameSettingsContent : MovieClip
    {
        public Textfield txtAudio;
        public Textfield txtGameplay;
        public Textfield txtControls;
        public Textfield txtCaptionAuto;
        public Textfield txtCaptionManual;
        public MovieClip dividerLeft;
        public MovieClip dividerRight;
        public MovieClip dividerDataCollection;
        public AudioToggleButton btnHaptic;
        public AudioToggleButton btnSubtitles;
        public AudioToggleButton btnEmotes;
        public AudioToggleButton btnVoiceChat;
        public AudioToggleButton btnDataCollection;
        public AudioSliderBar fxslider;
        public AudioSliderBar musicslider;
        public AudioSliderBar voiceslider;
        public AudioSliderBar voiceChatSlider;
        public SettingsAutoControlButton buttonControlAuto;
        public SettingsManualControlButton buttonControlManual;

        /// <summary>
        /// Packed 24-bit colour values for inactive and active caption text.
        /// </summary>
        private const uint COLOR_TEXT_INACTIVE = 10401023u;
        private const uint COLOR_TEXT_ACTIVE = 16777215u;
        /// <summary>
        /// Subtracted from every height set on this clip, leaving that much empty space below the
        /// content.
        /// </summary>
        private const int BOTTOM_PADDING = 50;

        /// <summary>
        /// Only the setter is overridden, so reading Height uses the base getter; after setting
        /// 650, that getter was given 600.
        /// </summary>
        public override float Height
        {
            set
            {
                // Worked example: setting Height to 650 passes 600 to the base; if the base then
                // reports 600, both controls below become visible, otherwise both are hidden.
                base.Height = value - BOTTOM_PADDING;
                // The divider and the data-collection toggle are shown only when the height read
                // back from the base is the one it was given.
                dividerDataCollection.visible = value - BOTTOM_PADDING == base.Height;
                btnDataCollection.visible = value - BOTTOM_PADDING == base.Height;
            }
        }

        [Ixtarex.Aspects.Translate]
        internal void setManualControlsCaptionColors(bool isManualControls)
        {         
        }
    }
}
