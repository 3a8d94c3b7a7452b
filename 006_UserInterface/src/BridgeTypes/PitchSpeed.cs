/*
 * Declares PitchSpeed with no members, so it carries no state or behaviour of its own.
 */
namespace UserInterface.BridgeTypes
{
    public class PitchSpeed
    {
    }
}
