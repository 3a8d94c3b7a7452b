using UserInterface.Menus.Options;

namespace UserInterface.Utilities
{
    public class GameMenu
    {
        public static void ExtractWrapper(LoadingMenu loadingMenu)
        {
        }
    }
}
