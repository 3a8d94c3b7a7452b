using DB;
using System;

namespace UserInterface.Menus
{
    public class MainBridge
    {
        public event Action DailyRewardWasUnlocked;

        public static event Action EventStatusChanged;

        public static event Action GoalsChanged;

        public event Action<EventMilestoneType> RisingStarAthleteEvolved;

        public static event Action RoyalEventStatusChanged;

        public static void DispatchGoalsChanged()
        {
        }

        public static void LaunchPopup(object cPopupInitParams)
        {
        }

        public static void RegisterLoginGift()
        {
        }

        public object AlertBridgeObject { get; set; }

        public static object CurrentEventStatus { get; set; }

        public static MainBridge Instance { get; set; }

        public static object PromoStatus { get; set; }

        public static object RoyalEvent { get; set; }

        public object composer { get; set; }

        public object composerGoal { get; set; }

        public object workerSeasonTicket { get; set; }
    }
}
