/*
 * Offers one static, parameterless Reload method that is called without an instance.
 */
namespace UserInterface.Core.Navigation
{
    public class DBTransmutation
    {
        public static void Reload()
        {
        }
    }
}
