/*
 * Lets the partial LeftMenuBackground play an animation by label string.
 */
namespace UserInterface.Menus.Main
{
    partial class LeftMenuBackground
    {
        public void PlayAnimation(string sUB_TO_TOP_END)
        {
        }
    }
}
