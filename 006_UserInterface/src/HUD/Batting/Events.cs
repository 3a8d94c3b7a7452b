namespace UserInterface.HUD.Batting
{
    public class Events
    {
        public static object SwipeDirection { get; set; }
    }
}
