namespace UserInterface.Menus.Main
{
    public class AppVersion
    {
        public static object GetLatest()
        {
            return default;
        }

        public static bool NeedsUpdate { get; set; }
    }
}
