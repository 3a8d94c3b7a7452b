/*
 * Nests SwipeDirection, valued Left 0, Right 1, Up 2 and Down 3, the type BatStick.SetSwipe takes.
 */
namespace UserInterface.HUD.Batting
{
    public class Events
    {
        public enum SwipeDirection { Left, Right, Up, Down }
    }
}
