namespace UserInterface.Menus.HRGameOver
{
    public class LeaderBoardManager
    {
    }
}
