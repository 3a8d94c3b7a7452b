namespace UserInterface.Menus.Quest
{
    /// <summary>The daily login rewards of the week: the quantity and the icon of each day.</summary>
    public class CurrentDailyQuests
    {
        public static UserInterface.Menus.Quest.CurrentDailyQuests Instance { get; set; } = new CurrentDailyQuests();

        public int[] rewards { get; set; } = new int[7];

        public string[] rewardsIconPaths { get; set; } = new string[7];
    }
}
