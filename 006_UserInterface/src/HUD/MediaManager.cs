namespace UserInterface.HUD
{
    public class MediaManager
    {
        public static MediaManager Instance { get; set; }

        public object TextureManager { get; set; }
    }
}
