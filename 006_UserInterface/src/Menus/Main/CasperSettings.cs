namespace UserInterface.Menus.Main
{
    public class CasperSettings
    {
        public static object GetDataCollectionPopUpVersion()
        {
            return default;
        }

        public static object GetGameCode()
        {
            return default;
        }
    }
}
