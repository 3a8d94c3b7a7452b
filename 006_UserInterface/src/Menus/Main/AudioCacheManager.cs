/*
 * Maps a string key to an AudioClip through the static LoadAudio.
 */
namespace UserInterface.Menus.Main
{
    public class AudioCacheManager
    {
        public static AudioClip LoadAudio(string value0)
        {
            return default;
        }
    }
}
