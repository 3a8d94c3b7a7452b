/*
 * Tells the map whether to play its opening or its closing animation.
 */
namespace UserInterface.BridgeTypes
{
    public enum MapAnimation
    {
        Open,
        Close,
    }
}
