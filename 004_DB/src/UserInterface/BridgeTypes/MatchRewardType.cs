/*
 * Names the currency reward kinds that a match result can grant.
 */
namespace UserInterface.BridgeTypes
{
    public enum MatchRewardType
    {
        SoftCurrency1,
        SoftCurrency2,
        SoftCurrency3,
        HardCurrency3,
        HardCurrency4,
    }
}
