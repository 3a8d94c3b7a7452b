/*
 * Connects the main and quest menus to shared state through static events, static status values
 * and a static MainBridgeComponent instance. DispatchGoalsChanged sends one goals change out
 * twice, first to GoalsChanged subscribers and then to the component. Nested types model alerts,
 * composer session status, club and daily goal lists, promo states, the royal event's time left,
 * and season-ticket catalog data.
 */
using DB;
using System;
using System.Collections.Generic;

namespace UserInterface.Menus
{
    public class MainBridge
    {
        /// <summary>
        /// These events are static, so every handler and its target stay referenced until the
        /// handler is removed with -=.
        /// </summary>
        public static event Action EventStatusChanged;

        public static event Action GoalsChanged;

        public static event Action RoyalEventStatusChanged;

        /// <summary>Raises the static GoalsChanged (the main menu's) and the bridge component's (the quest menu's).</summary>
        public static void DispatchGoalsChanged()
        {
            // The null-conditional call skips the event when nobody has subscribed; handlers run
            // in subscription order, and one that throws stops the later handlers and the
            // component call below.
            GoalsChanged?.Invoke();
            // If Instance is null, only the static event fires and nothing throws.
            Instance?.NotifyGoalsChanged();
        }

        public static void LaunchPopup(object cPopupInitParams)
        {
        }

        public static void RegisterLoginGift()
        {
        }

        /// <summary>
        /// Assigning CurrentEventStatus raises no event, and EventStatusChanged can only be invoked
        /// from inside MainBridge.
        /// </summary>
        public static object CurrentEventStatus { get; set; }

        /// <summary>
        /// DispatchGoalsChanged reads Instance on every call, so replacing it redirects all later
        /// goal notifications.
        /// </summary>
        public static MainBridgeComponent Instance { get; set; }

        public static MainBridge.PromoStatusType PromoStatus { get; set; }

        public static MainBridge.RoyalEventType RoyalEvent { get; set; }

        public class AlertBridgeObjectData
        {
            /// <summary>
            /// An instance event, unlike the static ones above, so each AlertBridgeObjectData keeps
            /// its own subscribers.
            /// </summary>
            public event Action OnDailyLoginStatusChanged;
        }

        public class ComposerData
        {
            public UserInterface.Menus.Quest.ComposerBridge.Status SessionStatus { get; set; }
        }

        public class ComposerGoalData
        {
            public void RequestClubGoals(object value0)
            {
            }

            /// <summary>
            /// GoalManager has no initializer and is null until it is set.
            /// </summary>
            public MainBridge.ComposerGoalData.GoalManagerData GoalManager { get; set; }

            public class GoalManagerData
            {
                /// <summary>
                /// ClubGoals and DailyGoals start as empty lists, so they can be enumerated without
                /// a null check until they are replaced.
                /// </summary>
                public List<GoalData> ClubGoals { get; set; } = new List<GoalData>();

                public List<GoalData> DailyGoals { get; set; } = new List<GoalData>();
            }
        }

        public class PromoStatusType
        {
            public object CENTURY { get; set; }

            public object PLAY_OFF { get; set; }
        }

        public class RoyalEventType
        {
            public object TimeLeft()
            {
                return default;
            }
        }

        public class WorkerSeasonTicketData
        {
            public MainBridge.WorkerSeasonTicketData.CatalogData Catalog { get; set; }

            /// <summary>
            /// Catalog.CurrentSeason and this currentSeason differ only in case and are different
            /// types: the first holds IsActive and ProgressiveRewardId, while this one holds only
            /// REWARD.
            /// </summary>
            public MainBridge.WorkerSeasonTicketData.CurrentSeasonData currentSeason { get; set; }

            public class CatalogData
            {
                public MainBridge.WorkerSeasonTicketData.CatalogData.CurrentSeasonData CurrentSeason { get; set; }

                public MainBridge.WorkerSeasonTicketData.CatalogData.RepeatableProgressiveRewardData RepeatableProgressiveReward { get; set; }

                public MainBridge.WorkerSeasonTicketData.CatalogData.SeasonsData Seasons { get; set; }

                public class CurrentSeasonData
                {
                    public bool IsActive { get; set; }

                    public MainBridge.WorkerSeasonTicketData.CatalogData.CurrentSeasonData.ProgressiveRewardIdData ProgressiveRewardId { get; set; }

                    public class ProgressiveRewardIdData
                    {
                        /// <summary>
                        /// Has the same shape as string.Split, taking a char array and returning
                        /// string[].
                        /// </summary>
                        public string[] Split(char[] value0)
                        {
                            return default;
                        }
                    }
                }

                public class RepeatableProgressiveRewardData
                {
                    public int PROGRESS { get; set; }
                }

                public class SeasonsData
                {
                    public int Length { get; set; }
                }
            }

            public class CurrentSeasonData
            {
                public int REWARD { get; set; }
            }
        }
    }
}
