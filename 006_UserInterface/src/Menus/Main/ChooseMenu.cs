/*
 * Constructed from a single bool; the type declares no other members.
 */
namespace UserInterface.Menus.Main
{
    public class ChooseMenu
    {
        public ChooseMenu(bool value0)
        {
        }
    }
}
