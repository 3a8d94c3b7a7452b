/*
 * The first member is 0 and the second is 1, set by declaration order, so reordering them changes
 * any cast or stored values.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    public enum PlatformGroups
    {
        AMAZON,
        WINDOWS,
    }
}
