/*
 * Holds an AlwaysOnAudios wrapper, null until set, with Add for AudioID values and ToArray. Add
 * has an empty body, and ToArray always returns null.
 */
using DB;

namespace UserInterface.Menus.Shared.Settings
{
    public class AudioSettings
    {
        public AudioSettings.AlwaysOnAudiosData AlwaysOnAudios { get; set; }

        public class AlwaysOnAudiosData
        {
            public void Add(AudioID it)
            {
            }

            public object ToArray()
            {
                return default;
            }
        }
    }
}
