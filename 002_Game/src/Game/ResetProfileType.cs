/*
 * Parts of a profile that can be reset, from a full reset to single currencies, age or XP.
 */
namespace Game
{
    public enum ResetProfileType
    {
        c_full,
        c_hardCurrency,
        c_softCurrency,
        c_age,
        c_playerXP,
        c_otherCurrency
    }
}
