/*
 * A countdown built from a delay, an int and a value, with a static COUNTDOWN_DELAY.
 */
namespace UserInterface.Menus.BallisticBashRoyal
{
    public class BBRcountdown
    {
        public BBRcountdown(object cOUNTDOWN_DELAY, int value1, object value2)
        {
        }

        public static object COUNTDOWN_DELAY { get; set; }
    }
}
