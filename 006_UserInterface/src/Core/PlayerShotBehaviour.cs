namespace UserInterface.Core
{
    public class PlayerShotBehaviour
    {
        /// <summary>The joint tags of the two player shots (keys of GameContext.playerShot_JointTag).</summary>
        public static string PlayerShot1 { get; set; } = "PlayerShot1";

        public static string PlayerShot2 { get; set; } = "PlayerShot2";
    }
}
