namespace UserInterface.Menus.Main
{
    public class CasperEngine
    {
        public static object GetPlatformServices()
        {
            return default;
        }

        public static object AudioManager { get; set; }

        public static object CasperSharedCore { get; set; }
    }
}
