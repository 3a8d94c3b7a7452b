/*
 * Wraps one float, position, which BatStick fills from a touch's local x.
 */
namespace UserInterface.HUD.Batting
{
    public class ControlsPosition
    {
        public float position { get; set; }
    }
}
