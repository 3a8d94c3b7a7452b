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

        public object eventMenuGoals { get; set; }
    }
}
