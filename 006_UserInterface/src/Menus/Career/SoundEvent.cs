/*
 * Lists two sound event ids: a general UI button sound and a management button sound.
 */
namespace UserInterface.Menus.Career
{
    public enum SoundEvent
    {
        SOUND_UI_BUTTON_GENERAL,
        UI_BUTTON_MANAGEMENT,
    }
}
