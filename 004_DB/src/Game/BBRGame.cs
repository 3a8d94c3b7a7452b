namespace Game
{
    /// <summary>The running baseball game as the HUD parts ask it: whether its tutorial is on.</summary>
    public class BBRGame
    {
        public static BBRGame instance { get; } = new BBRGame();

        /// <summary>Whether the game runs its tutorial (off until the tutorial starts).</summary>
        public bool Tutorial { get; set; }
    }
}
