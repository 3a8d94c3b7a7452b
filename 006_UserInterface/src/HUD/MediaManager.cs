using System;

namespace UserInterface.HUD
{
    /// <summary>The media the royal HUD loads: its textures from the web (no web here: nothing is fetched).</summary>
    public class MediaManager
    {
        public static MediaManager Instance { get; set; } = new MediaManager();

        public MediaManager.TextureManagerData TextureManager { get; set; } = new MediaManager.TextureManagerData();

        public class TextureManagerData
        {
            /// <summary>Fetches the texture at path and hands it to onFetched; nothing answers here, so it is not called.</summary>
            public void FetchFromWeb(string path, Action<object> onFetched)
            {
            }
        }
    }
}
