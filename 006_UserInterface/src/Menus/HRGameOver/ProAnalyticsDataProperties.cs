/*
 * Names the one analytics property, REMATCH.
 */
namespace UserInterface.Menus.HRGameOver
{
    public enum ProAnalyticsDataProperties
    {
        REMATCH,
    }
}
