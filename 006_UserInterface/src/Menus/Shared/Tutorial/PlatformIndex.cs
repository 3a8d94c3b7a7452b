/*
 * Has one member, PLAYER_1, equal to 0. Engine.GetGamepad casts it to that int index.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    public enum PlatformIndex
    {
        PLAYER_1,
    }
}
