namespace UserInterface.Menus.Quest
{
    public class DailyGoals
    {
        public object firstGoal { get; set; }

        public object secondGoal { get; set; }
    }
}
