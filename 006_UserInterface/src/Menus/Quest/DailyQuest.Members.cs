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

        public object DailyGoals { get; set; }

        public object QuestProgresBarDailyGoals { get; set; }
    }
}
