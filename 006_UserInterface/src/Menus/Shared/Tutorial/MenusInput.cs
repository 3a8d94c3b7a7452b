/*
 * Stores the menus' gamepad index in one static int, which is 0 until assigned. Engine.GetGamepad
 * reads it.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    public class MenusInput
    {
        public static int GamepadIndex { get; set; }
    }
}
