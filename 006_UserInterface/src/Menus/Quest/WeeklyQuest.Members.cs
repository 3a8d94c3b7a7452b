/*
 * Gives WeeklyQuest on-screen, list and goal-update steps, and holds a
 * QuestOrderList.GoalClaimedDelegate callback that is null until set.
 */
namespace UserInterface.Menus.Quest
{
    partial class WeeklyQuest
    {
        public void ForceSendOnScreen()
        {
        }

        public void ShowList()
        {
        }

        public void UpdateHallQuestGoals()
        {
        }

        public QuestOrderList.GoalClaimedDelegate QuestOrderListGoalClaimed { get; set; }
    }
}
