/*
 * Menu destinations to redirect to, with None as the zero value.
 */
namespace Game
{
    public enum PNMenuRedirections
    {
        None,
        MainMenu,
        Inbox,
        BlackMarket
    }
}
