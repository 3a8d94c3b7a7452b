/*
 * Two catalog positions: FIRST is 0 and SECOND is 1.
 */
namespace UserInterface.Menus.Quest
{
    public enum GoalCatalogIndex
    {
        FIRST,
        SECOND,
    }
}
