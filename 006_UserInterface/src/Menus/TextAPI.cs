using UserInterface.Menus.Shared;

namespace UserInterface.Menus
{
    public class TextAPI
    {
        public static void SetTextForComponent(MenuTitle _menuTitle, string value1)
        {
        }
    }
}
