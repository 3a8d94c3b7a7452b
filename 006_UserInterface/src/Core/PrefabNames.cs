/*
 * Lists three prefab names. They have no explicit numbers, so their values are 0, 1 and 2 in
 * declared order.
 */
namespace UserInterface.Core
{
    public enum PrefabNames
    {
        BLACK_SCREEN_TRANSITION,
        HR_GAME_OVER_MENU,
        PRO_ROSTER_MENU,
    }
}
