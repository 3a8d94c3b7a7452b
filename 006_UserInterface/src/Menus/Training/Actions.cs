/*
 * Holds one static training action that takes a single object argument.
 */
namespace UserInterface.Menus.Training
{
    public class Actions
    {
        public static void CloseFirstInPipelineThenOpenShop(object value0)
        {
        }
    }
}
