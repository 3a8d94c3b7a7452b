namespace UserInterface.Menus.HRGameOver
{
    public class LeagueManager
    {
    }
}
