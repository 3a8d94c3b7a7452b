namespace UserInterface.HUD
{
    public class TournamentSystem
    {
    }
}
