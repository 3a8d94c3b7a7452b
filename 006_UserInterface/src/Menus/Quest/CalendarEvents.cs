namespace UserInterface.Menus.Quest
{
    public class CalendarEvents
    {
        public static CalendarEvents.EventGoalTypesType EventGoalTypes { get; set; }

        public class EventGoalTypesType
        {
            public object SPECIAL { get; set; }
        }
    }
}
