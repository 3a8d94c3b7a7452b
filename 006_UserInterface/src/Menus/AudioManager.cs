/*
 * Audio calls: a static PlayAudio, and StartAudio on the static Instance with AudioIDs, a layer
 * and a string.
 */
using DB;

namespace UserInterface.Menus
{
    public class AudioManager
    {
        public static void PlayAudio(object customizationBuzzerSelect)
        {
        }

        public void StartAudio(AudioID[] value0, AudioLayer uI_TOUCH, string value2)
        {
        }

        public static UserInterface.Menus.AudioManager Instance { get; set; }
    }
}
