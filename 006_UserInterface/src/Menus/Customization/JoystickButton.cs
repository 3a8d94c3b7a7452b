/*
 * Lists the joystick buttons: down, right and up.
 */
namespace UserInterface.Menus.Customization
{
    public enum JoystickButton
    {
        BUTTON_DOWN,
        BUTTON_RIGHT,
        BUTTON_UP,
    }
}
