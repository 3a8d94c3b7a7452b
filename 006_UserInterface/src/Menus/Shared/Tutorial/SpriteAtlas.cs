/*
 * Declares no members, so an instance carries nothing beyond its own identity.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    public class SpriteAtlas
    {
    }
}
