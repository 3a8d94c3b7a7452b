/*
 * Adds NextInvoke to the partial CareerInfoText class, taking a string and two objects.
 */
namespace UserInterface.Menus.Career
{
    partial class CareerInfoText
    {
        public void NextInvoke(string value0, object value1, object nONE)
        {
        }
    }
}
