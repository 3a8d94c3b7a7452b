/*
 * Declares Display3DAspects with no members, so it adds no state or behaviour.
 */
namespace UserInterface.HUD.Batting
{
    public class Display3DAspects
    {
    }
}
