/*
 * Holds a static AcceptInput flag, which starts false until it is set.
 */
namespace UserInterface.Menus.Main
{
    public class UIInputManager
    {
        public static bool AcceptInput { get; set; }
    }
}
