using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Settings
{
    partial class AudioSliderBar
    {
        /// <summary>The slider's title frame.</summary>
        public class SliderFrame : MovieClip
        {
            public Textfield txtTitleText;
        }

        /// <summary>The holder of the slider bar (mirrored for right-to-left languages).</summary>
        public class SliderContainer : MovieClip
        {
            public SliderBar container;
        }

        /// <summary>The horizontal bar the volume is set on, with its value text.</summary>
        public class SliderBar : ScrollBar
        {
            public Textfield txtValue;

            public SliderBar() : base(Direction.Horizontal, (Config)null)
            {
            }
        }

        public void AddListeners()
        {
        }

        /// <summary>A level as the fraction of the bar's range it fills.</summary>
        public float GetPercent(float percent)
        {
            return Bar.Maximum == Bar.Minimum ? 0f : (percent - Bar.Minimum) / (Bar.Maximum - Bar.Minimum);
        }

        public void Increase()
        {
        }

        public void Reduce()
        {
        }

        public void RemoveListeners()
        {
        }

        /// <summary>The bar the volume is set on (the container's slider bar).</summary>
        public ScrollBar Bar { get { return container?.container; } }

        public AudioSliderBar.SoundControllerData SoundController { get; set; } = new AudioSliderBar.SoundControllerData();

        public AudioSliderBar.VolumenControllerData VolumenController { get; set; } = new AudioSliderBar.VolumenControllerData();

        public class SoundControllerData
        {
            public void SetLanguage(object value0)
            {
            }
        }

        public class VolumenControllerData
        {
            public void SetLanguage(object value0)
            {
            }

            public object Text { get; set; }
        }
    }
}
