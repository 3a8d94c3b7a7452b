namespace UserInterface.Menus.Main
{
    public class AudioCacheManager
    {
        public static object LoadAudio(string value0)
        {
            return default;
        }
    }
}
