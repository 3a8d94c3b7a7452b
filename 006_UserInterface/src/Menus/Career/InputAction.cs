/*
 * Lists the menu back, cancel and pause buttons as input actions.
 */
namespace UserInterface.Menus.Career
{
    public enum InputAction
    {
        BUTTON_MENU_BACK,
        BUTTON_MENU_CANCEL,
        BUTTON_MENU_PAUSE,
    }
}
