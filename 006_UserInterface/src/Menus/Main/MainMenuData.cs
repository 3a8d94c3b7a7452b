/*
 * Reached through GetInstance, it sets up event data and keeps the event menu's goals in a list
 * that starts empty rather than null.
 */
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

        public System.Collections.Generic.List<GoalData> eventMenuGoals { get; set; } = new System.Collections.Generic.List<GoalData>();
    }
}
