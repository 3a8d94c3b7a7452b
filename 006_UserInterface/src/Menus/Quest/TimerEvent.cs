namespace UserInterface.Menus.Quest
{
    /// <summary>The name of a timer's tick event (Flash's TimerEvent.TIMER).</summary>
    public static class TimerEvent
    {
        public const string TIMER = "timer";
    }
}
