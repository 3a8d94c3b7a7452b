/*
 * Provides a static Post that takes a string key and one object argument.
 */
namespace UserInterface.Menus.Options
{
    public class CasperObserverManager
    {
        public static void Post(string value0, object initSeasonInParams)
        {
        }
    }
}
