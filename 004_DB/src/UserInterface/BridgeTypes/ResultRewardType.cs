/*
 * Tells whether a results reward counts toward rank or toward XP.
 */
namespace UserInterface.BridgeTypes
{
    public enum ResultRewardType{
        Rank,
        XP
    }
}
