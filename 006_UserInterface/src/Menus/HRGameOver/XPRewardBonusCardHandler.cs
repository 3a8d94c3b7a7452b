using System;

namespace UserInterface.Menus.HRGameOver
{
    public class XPRewardBonusCardHandler
    {
        public void GetXPCard(Services.BonusCard.OutGameReward.OutGameRewardBonusType hOME_RUN_XP, Action<object> onGoBack)
        {
        }

        public static XPRewardBonusCardHandler Instance { get; set; }
    }
}
