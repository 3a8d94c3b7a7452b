namespace UserInterface.Menus.Quest
{
    public class GoalServiceManager
    {
        public object Catalog { get; set; }

        public static GoalServiceManager Instance { get; set; }
    }
}
