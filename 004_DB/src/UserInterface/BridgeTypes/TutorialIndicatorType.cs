/*
 * Where a tutorial indicator points, or None for no indicator.
 */
namespace UserInterface.BridgeTypes
{
    public enum TutorialIndicatorType
    {
        None,
        Up,
        Down,
        Left,
        Right,
    }
}
