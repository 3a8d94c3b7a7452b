/*
 * Derives from EventArgs and nests its own SwipeDirection. That enum is a distinct type from
 * Events.SwipeDirection despite having identical members, so converting between the two needs a
 * cast.
 */
namespace UserInterface.HUD.Batting
{
    public class GestureEventArgs : System.EventArgs
    {
        public enum SwipeDirection { Left, Right, Up, Down }
    }
}
