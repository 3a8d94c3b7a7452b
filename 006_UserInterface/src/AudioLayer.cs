/*
 * Lists three audio layers. They have no explicit numbers, so INGAME is 0, SYSTEM 1 and UI_TOUCH
 * 2.
 */
namespace UserInterface
{
    public enum AudioLayer
    {
        INGAME,
        SYSTEM,
        UI_TOUCH,
    }
}
