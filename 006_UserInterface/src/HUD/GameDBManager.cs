/*
 * An enum with one member, IMAGE_EXTENSION, whose value is zero.
 */
namespace UserInterface.HUD
{
    public enum GameDBManager
    {
        IMAGE_EXTENSION,
    }
}
