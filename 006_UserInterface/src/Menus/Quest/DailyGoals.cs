namespace UserInterface.Menus.Quest
{
    /// <summary>The daily goals badge's frame labels: the first and the second goal.</summary>
    public class DailyGoals
    {
        public string firstGoal { get; set; }

        public string secondGoal { get; set; }
    }
}
