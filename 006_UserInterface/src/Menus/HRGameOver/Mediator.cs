/*
 * Static calls to dispatch a notice, or to send one with a flag and a value.
 */
namespace UserInterface.Menus.HRGameOver
{
    public class Mediator
    {
        public static void Dispatch(object aD_ON_CLOSED)
        {
        }

        public static void Send(object oPEN_HR_RESULTS_MENU, bool value1, object value2)
        {
        }
    }
}
