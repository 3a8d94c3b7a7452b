using Ixtarex.Casper.Interaction;

namespace UserInterface.Menus.Shared.Settings
{
    partial class AudioSliderBar
    {
        public void AddListeners()
        {
        }

        public object GetPercent(float percent)
        {
            return default;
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

        public ScrollBar Bar { get; set; }

        public AudioSliderBar.SoundControllerData SoundController { get; set; }

        public AudioSliderBar.VolumenControllerData VolumenController { get; set; }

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
