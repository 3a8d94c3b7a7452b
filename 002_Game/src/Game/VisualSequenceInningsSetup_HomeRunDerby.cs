/*
 * Uses the innings setup sequence for Home Run Derby unchanged.
 */
namespace Game
{
    public class VisualSequenceInningsSetup_HomeRunDerby : VisualSequenceInningsSetup
    {
    }
}
