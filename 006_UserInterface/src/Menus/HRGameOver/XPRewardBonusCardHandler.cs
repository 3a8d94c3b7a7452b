/*
 * Gets an XP card for a reward bonus type and takes a go-back callback. Instance starts as one
 * shared handler but is settable, so callers can replace it.
 */
using System;
using UserInterface.Services.BonusCard.OutGameReward;

namespace UserInterface.Menus.HRGameOver
{
    public class XPRewardBonusCardHandler
    {
        public void GetXPCard(OutGameRewardBonusType hOME_RUN_XP, Action<object> onGoBack)
        {
        }

        public static UserInterface.Menus.HRGameOver.XPRewardBonusCardHandler Instance { get; set; } = new XPRewardBonusCardHandler();
    }
}
