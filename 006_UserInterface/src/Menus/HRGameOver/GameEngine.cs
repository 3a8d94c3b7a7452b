using Game;

namespace UserInterface.Menus.HRGameOver
{
    public class GameEngine
    {
        /// <summary>The player's profile the game runs with (none until one is loaded).</summary>
        public BBRPlayerProfileData BBRPlayerProfileData { get; set; }
    }
}
