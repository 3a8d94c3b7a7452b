/*
 * Adds NextInvoke to the partial CareerStarLevel class, taking a string and two integers.
 */
namespace UserInterface.Menus.Career
{
    partial class CareerStarLevel
    {
        public void NextInvoke(string value0, int num, int num2)
        {
        }
    }
}
