namespace UserInterface.Menus.Quest
{
    public class CalendarEvents
    {
        /// <summary>The kind of the running event's goals.</summary>
        public enum EventGoalTypes
        {
            NORMAL,
            SPECIAL,
        }
    }
}
