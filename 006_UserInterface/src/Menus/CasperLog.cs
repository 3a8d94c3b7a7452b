/*
 * Declares a static Normal logging call that takes one message string.
 */
namespace UserInterface.Menus
{
    public class CasperLog
    {
        public static void Normal(string value0)
        {
        }
    }
}
