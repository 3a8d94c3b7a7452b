/*
 * Names data locations; RAGDOLL_PENALTIES_GAME_ID is its only value and is numbered 0.
 */
namespace UserInterface.Menus.Main
{
    public enum DataLocations
    {
        RAGDOLL_PENALTIES_GAME_ID,
    }
}
