/*
 * Constructed from a single bool; the type declares no other members.
 */
namespace UserInterface.Menus.Main
{
    public class CareerDayTips
    {
        public CareerDayTips(bool value0)
        {
        }
    }
}
