/*
 * Two orientation values for a grid: horizontal and vertical.
 */
namespace SharedComponents.UserInterface.Container
{
    public enum GridOrientation
    {
        horizontal,
        vertical
    };
}
