namespace UserInterface.Menus.Quest
{
    public enum TimerEvent
    {
        TIMER,
    }
}
