using UserInterface.Menus.Shared;

namespace UserInterface.Menus.MatchOptions
{
    public class TweenPlus
    {
        public static void InitTweenRecursive(MenuTitle textUnit, string value1, int value2, int value3, object linear, object setEnabled, object value6)
        {
        }
    }
}
