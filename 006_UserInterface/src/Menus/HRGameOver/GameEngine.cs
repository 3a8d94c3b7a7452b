namespace UserInterface.Menus.HRGameOver
{
    public class GameEngine
    {
    }
}
