using System;
using UserInterface.Menus;

namespace UserInterface
{
    /// <summary>
    /// What the quest menus read through MainBridge.Instance (first pass, typed from their calls).
    /// </summary>
    public partial class MainBridgeComponent
    {
        public event Action DailyRewardWasUnlocked;

        public MainBridge.AlertBridgeObjectData AlertBridgeObject { get; set; }

        public MainBridge.ComposerData composer { get; set; }

        public MainBridge.ComposerGoalData composerGoal { get; set; }

        public MainBridge.WorkerSeasonTicketData workerSeasonTicket { get; set; }
    }
}
