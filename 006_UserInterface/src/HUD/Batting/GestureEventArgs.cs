namespace UserInterface.HUD.Batting
{
    public class GestureEventArgs
    {
        public object SwipeDirection { get; set; }
    }
}
