/*
 * Lists out-of-game reward bonus kinds; HOME_RUN_XP, the only value, is 0.
 */
namespace UserInterface.Services.BonusCard.OutGameReward
{
    public enum OutGameRewardBonusType
    {
        HOME_RUN_XP,
    }
}
