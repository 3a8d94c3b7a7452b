/*
 * Exposes a static builder, CoreStartDarkScreen, that takes a single float and returns an object.
 */
namespace UserInterface.Menus.BallisticBashRoyal
{
    public class MessageBuilder
    {
        public static object CoreStartDarkScreen(float value0)
        {
            return default;
        }
    }
}
