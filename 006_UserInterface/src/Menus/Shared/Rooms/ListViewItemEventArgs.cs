/*
 * Declares no members, so an instance carries no data beyond its own identity.
 */
namespace UserInterface.Menus.Shared.Rooms
{
    public class ListViewItemEventArgs
    {
    }
}
