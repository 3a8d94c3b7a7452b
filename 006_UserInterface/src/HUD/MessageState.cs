namespace UserInterface.HUD
{
    public class MessageState
    {
        public static object Hidden { get; set; }

        public static object Uninitialized { get; set; }
    }
}
