/*
 * Offers a static Show method and a static TitleText string shared across the whole program.
 */
namespace UserInterface.Core.Navigation
{
    public class Header
    {
        public static void Show()
        {
        }

        public static string TitleText { get; set; }
    }
}
