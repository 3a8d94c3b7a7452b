using UserInterface.Menus.Options;

namespace UserInterface.Menus
{
    public class TransformContainer
    {
        public static void Call(string value0, SettingsMenu value1, int token, int level, object valueValue)
        {
        }
    }
}
