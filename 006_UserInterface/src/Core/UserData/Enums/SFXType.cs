/*
 * Lists sound-effect types. LIST_SCROLL is the only one, with value 0.
 */
namespace UserInterface.Core.UserData.Enums
{
    public enum SFXType
    {
        LIST_SCROLL,
    }
}
