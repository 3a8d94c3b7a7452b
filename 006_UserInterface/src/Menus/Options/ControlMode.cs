/*
 * Four control modes, numbered 0 to 3: AUTO and MANUAL, each with a PADLESS variant.
 */
namespace UserInterface.Menus.Options
{
    public enum ControlMode
    {
        AUTO,
        AUTO_PADLESS,
        MANUAL,
        MANUAL_PADLESS,
    }
}
