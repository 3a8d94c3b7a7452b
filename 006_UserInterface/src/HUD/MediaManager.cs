namespace UserInterface.HUD
{
    public class MediaManager
    {
        public static MediaManager Instance { get; set; }

        public MediaManager.TextureManagerData TextureManager { get; set; }

        public class TextureManagerData
        {
            public object FetchFromWeb(object stadiumCardPath, object value1)
            {
                return default;
            }
        }
    }
}
