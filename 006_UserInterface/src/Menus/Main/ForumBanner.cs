/*
 * A forum banner that offers only an instance Hide call.
 */
namespace UserInterface.Menus.Main
{
    public class ForumBanner
    {
        public void Hide()
        {
        }
    }
}
