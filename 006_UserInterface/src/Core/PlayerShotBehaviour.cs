namespace UserInterface.Core
{
    public class PlayerShotBehaviour
    {
        public static object PlayerShot1 { get; set; }

        public static object PlayerShot2 { get; set; }
    }
}
