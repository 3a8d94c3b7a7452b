/*
 * Names the bat modes in declared order: BATTING is 0, NONE is 1 and PITCHING is 2. So
 * default(BatMode) is BATTING, not NONE.
 */
namespace UserInterface.HUD
{
    public enum BatMode
    {
        BATTING,
        NONE,
        PITCHING,
    }
}
