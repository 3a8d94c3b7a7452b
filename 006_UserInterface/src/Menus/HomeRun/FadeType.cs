/*
 * Holds one static, settable object, Loader.
 */
namespace UserInterface.Menus.HomeRun
{
    public class FadeType
    {
        public static object Loader { get; set; }
    }
}
