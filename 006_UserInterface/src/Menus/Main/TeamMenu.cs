/*
 * Constructed from a single untyped value; the type declares no other members.
 */
namespace UserInterface.Menus.Main
{
    public class TeamMenu
    {
        public TeamMenu(object value0)
        {
        }
    }
}
