/*
 * Declares MovieClipAspects with no members, so it adds no state or behaviour.
 */
namespace UserInterface.HUD.Batting
{
    public class MovieClipAspects
    {
    }
}
