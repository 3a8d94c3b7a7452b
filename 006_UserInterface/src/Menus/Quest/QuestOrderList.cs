/*
 * Fills a fixed set of goal pool items from a list of goals. Reward amounts come either from
 * global game data or from each goal, and season point amounts are added when a season exists. The
 * items' claim and back events are fanned into two list-level events: items are hooked on the
 * first subscription and unhooked when the last subscriber leaves. Element_GoalClaimed and
 * Element_BackPressed relay an item's event to those subscribers.
 */
using System.Collections.Generic;
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core;

namespace UserInterface.Menus.Quest
{
    public class QuestOrderList : MovieClip
    {
        public GoalsPoolItem poolItem0;
        public GoalsPoolItem poolItem1;
        public GoalsPoolItem poolItem2;
        public GoalsPoolItem poolItem3;
        public GoalsPoolItem poolItem4;
        public GoalsPoolItem poolItem5;
        public GoalsPoolItem poolItem6;
        public GoalsPoolItem poolItem7;
        /// <summary>
        /// SetList, OnDestroy and the event accessors walk this list, not the poolItem fields, so
        /// its contents decide which items are filled, hooked and destroyed.
        /// </summary>
        public List<GoalsPoolItem> questItemList;
        /// <summary>
        /// When false, reward amounts come from global game data; when true, they come from each
        /// goal.
        /// </summary>
        public bool ShowBothRewardsOnSpecialGoal;
        private GoalClaimedDelegate goalClaimed;
        private BackPressedDelegate backPressed;

        /// <summary>
        /// Works in two passes: every item is first cleared with a null goal, then the first
        /// list.Count items are filled in order. Example: 3 goals and 8 items fill items 0 to 2 and
        /// leave 3 to 7 cleared. Goals beyond the item count are skipped.
        /// </summary>
        public void SetList(List<GoalData> list)
        {
            int index = 0;
            int count = list.Count;
            questItemList.ForEach(delegate (GoalsPoolItem element)
            {
                element.Init(null, string.Empty);
            });
            questItemList.ForEach(delegate (GoalsPoolItem element)
            {
                if (index < count)
                {
                    element.Init(list[index], ((GameData)Game.Instance).containerType.ToString());
                    element.SetClaimRewardButtonText(Language.Get("INTERFACE_PROFILE")["claim"]);
                    element.SetClaimedText(Language.Get("INTERFACE_MYTEAM")["claimed"]);
                    if (!ShowBothRewardsOnSpecialGoal)
                    {
                        GameData gameData = (GameData)Game.Instance;
                        // With global rewards, FIRST without a special event gives hard currency
                        // and the soft currency display, with coins and event tokens at 0. SECOND
                        // gives coins and event tokens and zeroes hard currency and the soft
                        // display. A SPECIAL event zeroes hard currency, the soft display and
                        // event tokens.
                        element.SetHardCurrencyQuantity((gameData.currentGoalToShow == GoalCatalogIndex.SECOND || gameData.currentEventType == CalendarEvents.EventGoalTypes.SPECIAL) ? 0 : gameData.addHardCurrency);
                        element.DisplaySoftCoins((gameData.currentGoalToShow != GoalCatalogIndex.SECOND && gameData.currentEventType != CalendarEvents.EventGoalTypes.SPECIAL) ? gameData.AddSoftCurrency : 0);
                        element.SetSoftCoinsQuantity((gameData.currentGoalToShow == GoalCatalogIndex.FIRST) ? 0 : gameData.addCoins);
                        element.DisplayEventTokens((gameData.currentGoalToShow != GoalCatalogIndex.FIRST && gameData.currentEventType != CalendarEvents.EventGoalTypes.SPECIAL) ? gameData.AddEventCurrency : 0);
                    }
                    else
                    {
                        element.SetHardCurrencyQuantity(list[index].addHardCurrency);
                        element.DisplaySoftCoins(list[index].AddSoftCurrency);
                        element.SetSoftCoinsQuantity(list[index].addCoins);
                        element.DisplayEventTokens(list[index].AddEventCurrency);
                    }
                    element.UIReference = this;
                    // Season amounts are set only when the catalog has seasons; otherwise both are
                    // cleared.
                    if (MainBridge.Instance.workerSeasonTicket.Catalog.Seasons.Length != 0)
                    {
                        string[] rewardIdParts = MainBridge.Instance.workerSeasonTicket.Catalog.CurrentSeason.ProgressiveRewardId.Split(new char[]
                        {
                        '_'
                        });
                        // The text after the last underscore of the progressive reward id becomes
                        // the denominator. int.Parse throws if that text is not a whole number.
                        string rewardIdTail = rewardIdParts[rewardIdParts.Length - 1];
                        int.Parse(rewardIdTail);
                        // Single season points go to goals whose id is strictly between NORMAL and
                        // SKIP while the season is active. The "PROGRESS/tail" text goes to TROPHY
                        // or SPECIAL goals only; for example, progress 2 and tail "5" give "2/5".
                        element.SetSeasonSPQuantity((MainBridge.Instance.workerSeasonTicket.Catalog.CurrentSeason.IsActive && element.goalIntId > SeasonGoalType.NORMAL && element.goalIntId < SeasonGoalType.SKIP) ? MainBridge.Instance.workerSeasonTicket.currentSeason.REWARD : 0);
                        element.SetMultipleSeasonSPQuantity((MainBridge.Instance.workerSeasonTicket.Catalog.CurrentSeason.IsActive && (element.goalIntId == SeasonGoalType.TROPHY || element.goalIntId == SeasonGoalType.SPECIAL)) ? (MainBridge.Instance.workerSeasonTicket.Catalog.RepeatableProgressiveReward.PROGRESS.ToString() + "/" + rewardIdTail) : string.Empty);
                    }
                    else
                    {
                        element.SetSeasonSPQuantity(0);
                        element.SetMultipleSeasonSPQuantity(string.Empty);
                    }
                    index++;
                }
            });
        }

        /// <summary>
        /// Items are hooked only when this subscription leaves value as the sole subscriber. Later
        /// handlers, or the same handler added twice, do not hook the items again, and removal
        /// unhooks them once no subscriber remains.
        /// </summary>
        public event GoalClaimedDelegate GoalClaimed
        {
            add
            {
                goalClaimed = (GoalClaimedDelegate)global::System.Delegate.Combine(goalClaimed, value);
                int i = 0;
                int count = questItemList.Count;
                while (goalClaimed == value && i < count)
                {
                    questItemList[i].GoalClaimed += Element_GoalClaimed;
                    i++;
                }
            }
            remove
            {
                goalClaimed = (GoalClaimedDelegate)global::System.Delegate.Remove(goalClaimed, value);
                int i = 0;
                int count = questItemList.Count;
                while (goalClaimed == null && i < count)
                {
                    questItemList[i].GoalClaimed -= Element_GoalClaimed;
                    i++;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as GoalClaimed, for back presses.
        /// </summary>
        public event BackPressedDelegate BackPressed
        {
            add
            {
                backPressed = (BackPressedDelegate)global::System.Delegate.Combine(backPressed, value);
                int i = 0;
                int count = questItemList.Count;
                while (backPressed == value && i < count)
                {
                    questItemList[i].BackPressed += Element_BackPressed;
                    i++;
                }
            }
            remove
            {
                backPressed = (BackPressedDelegate)global::System.Delegate.Remove(backPressed, value);
                int i = 0;
                int count = questItemList.Count;
                while (backPressed == null && i < count)
                {
                    questItemList[i].BackPressed -= Element_BackPressed;
                    i++;
                }
            }
        }

        /// <summary>
        /// Relays an item's back press to the list's subscribers, if there are any.
        /// </summary>
        private void Element_BackPressed()
        {
            if (backPressed != null)
            {
                backPressed();
            }
        }

        private void Element_GoalClaimed(int id)
        {
            if (goalClaimed != null)
            {
                goalClaimed(id);
            }
        }

        /// <summary>
        /// Destroys every item in questItemList.
        /// </summary>
        public void OnDestroy()
        {
            questItemList.ForEach(delegate (GoalsPoolItem element)
            {
                element.Destroy();
            });
        }

        public delegate void BackPressedDelegate();

        public delegate void GoalClaimedDelegate(int id);
    }
}
