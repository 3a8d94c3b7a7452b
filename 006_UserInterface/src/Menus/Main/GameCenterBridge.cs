/*
 * A static Instance exposes untyped Coins and HRCredits balances and a call to stop the game.
 */
namespace UserInterface.Menus.Main
{
    public class GameCenterBridge
    {
        public void StopGame()
        {
        }

        public object Coins { get; set; }

        public object HRCredits { get; set; }

        public static UserInterface.Menus.Main.GameCenterBridge Instance { get; set; }
    }
}
