namespace UserInterface.Menus.Quest
{
    public class CalendarEvents
    {
        public static object EventGoalTypes { get; set; }
    }
}
