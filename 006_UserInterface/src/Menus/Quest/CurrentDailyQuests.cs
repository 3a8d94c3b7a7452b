namespace UserInterface.Menus.Quest
{
    public class CurrentDailyQuests
    {
        public static UserInterface.Menus.Quest.CurrentDailyQuests Instance { get; set; }

        public object rewards { get; set; }

        public object rewardsIconPaths { get; set; }
    }
}
