namespace UserInterface.Menus.Main
{
    public class MainMenuData
    {
        public static MainMenuData GetInstance()
        {
            return default;
        }

        public void SetupEventsData()
        {
        }

        public MainMenuData.EventMenuGoalsData eventMenuGoals { get; set; }

        public class EventMenuGoalsData
        {
            public object Count { get; set; }
        }
    }
}
