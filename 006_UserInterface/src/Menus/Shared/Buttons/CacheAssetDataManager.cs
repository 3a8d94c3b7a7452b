namespace UserInterface.Menus.Shared.Buttons
{
    public class CacheAssetDataManager
    {
        public object CreateMovieClip(string value0, int value1)
        {
            return default;
        }

        public static UserInterface.Menus.Shared.Buttons.CacheAssetDataManager Instance { get; set; }
    }
}
