/*
 * Gives CareerFTUEMenu a way to assign a component by name, and a StartListenOnClick flag.
 */
namespace UserInterface.Menus.FTUE
{
    partial class CareerFTUEMenu
    {
        public void AssignComponent(string value0, object value1)
        {
        }

        public bool StartListenOnClick { get; set; }
    }
}
