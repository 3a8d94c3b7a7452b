/*
 * Gives DailyQuest Init and updateDailyGoals steps, a DailyGoals object created with each
 * instance, and an untyped progress-bar slot.
 */
namespace UserInterface.Menus.Quest
{
    partial class DailyQuest
    {
        public void Init()
        {
        }

        public void updateDailyGoals()
        {
        }

        public DailyGoals DailyGoals { get; set; } = new DailyGoals();

        public object QuestProgresBarDailyGoals { get; set; }
    }
}
