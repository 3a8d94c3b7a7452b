using System;
using UserInterface.Menus;

namespace UserInterface
{
    /// <summary>
    /// What the quest menus read through MainBridge.Instance (first pass, typed from their calls).
    /// </summary>
    public partial class MainBridgeComponent
    {
        /// <summary>The quest menu's name for RewardsUnlocked.</summary>
        public event Action DailyRewardWasUnlocked
        {
            add { RewardsUnlocked += new DailyRewardsChanged(value); }
            remove { RewardsUnlocked -= new DailyRewardsChanged(value); }
        }

        public MainBridge.AlertBridgeObjectData AlertBridgeObject { get; set; }

        public MainBridge.ComposerData composer { get; set; }

        public MainBridge.ComposerGoalData composerGoal { get; set; }

        public MainBridge.WorkerSeasonTicketData workerSeasonTicket { get; set; }
    }
}
