namespace UserInterface.Menus.HRGameOver
{
    public class GameStateManager
    {
    }
}
