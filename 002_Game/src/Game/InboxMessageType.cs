/*
 * Categories of inbox message, with Undefined as the default zero value.
 */
namespace Game
{
    
    public enum InboxMessageType
    {
        Undefined,
        ClanGift,
        TournamentResult,
        NewsFeed
    }
}
