namespace UserInterface.Menus.Quest
{
    public class DailyGoals
    {
    }
}
