/*
 * OK aliases Success; both are 0, so they compare equal.
 */
namespace DBMeta
{
    public enum GearUpgradeResult
    {
        Success,
        NoUpgradeAvailable,
        NotEnoughCoins,
        NotEnoughDuplicates,
        OK = Success,
    }
}
