namespace UserInterface.Menus.TeamStats
{
    public class TeamLogoBig
    {
    }
}
