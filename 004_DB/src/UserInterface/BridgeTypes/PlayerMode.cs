/*
 * Names a player's mode, each with an explicit fixed integer value.
 */
namespace UserInterface.BridgeTypes
{
    public enum PlayerMode
    {
        Pitching  = 0,
        Batting   = 1,
        None      = 2,
        Attacking = 3
    }
}
